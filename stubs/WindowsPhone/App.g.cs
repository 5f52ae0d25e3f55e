// Stand-in for what the phone SDK generates from App.xaml.
using System;
using Microsoft.Phone.Controls;

namespace LorraVik
{
    public partial class App
    {
        private void InitializeComponent()
        {
            PhoneApplicationFrame frame = new PhoneApplicationFrame();
            frame.Source = new Uri("/MainPage.xaml", UriKind.Relative);
            RootVisual = frame;
        }
    }
}
