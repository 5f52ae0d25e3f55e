// Stand-in for what the phone SDK generates from MainPage.xaml: the named buttons, with their
// Content and Click handlers, and the list box.
using System.Windows.Controls;

namespace LorraVik
{
    public partial class MainPage
    {
        internal Button btnRetreiveWcfData;
        internal Button btnViewProducts;
        internal ListBox listBox1;
        internal Button btnSaveTable;
        internal Button btnLoadTable;

        private void InitializeComponent()
        {
            btnRetreiveWcfData = new Button();
            btnRetreiveWcfData.Content = "Get Data";
            btnRetreiveWcfData.Click += btnRetreiveWcfData_Click;
            btnViewProducts = new Button();
            btnViewProducts.Content = "View";
            btnViewProducts.Click += btnViewProducts_Click;
            listBox1 = new ListBox();
            btnSaveTable = new Button();
            btnSaveTable.Content = "Save";
            btnSaveTable.Click += btnSaveTable_Click;
            btnLoadTable = new Button();
            btnLoadTable.Content = "Load";
            btnLoadTable.Click += btnLoadTable_Click;
        }
    }
}
