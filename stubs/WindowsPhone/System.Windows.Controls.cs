// Stand-in for the phone platform's Button and ListBox: their state and events, no rendering.
using System.Collections;

namespace System.Windows.Controls
{
    public class Button
    {
        public object Content { get; set; }

        public event RoutedEventHandler Click;

        /// <summary>
        /// Raises Click, as a tap on the button does.
        /// </summary>
        internal void OnClick()
        {
            if (null != Click)
            {
                Click(this, new RoutedEventArgs());
            }
        }
    }

    /// <summary>
    /// Shows, for each item of ItemsSource, its property named by DisplayMemberPath (read by
    /// PhoneHost.Shown).
    /// </summary>
    public class ListBox
    {
        public string DisplayMemberPath { get; set; }
        public IEnumerable ItemsSource { get; set; }
    }
}
