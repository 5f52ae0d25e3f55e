/*
 * Page whose four buttons drive the product data: fetch it from the web service, show the shared
 * collection in the list box, and save or load it through isolated storage. Each handler wraps its
 * call in try/catch and shows any exception's message in a MessageBox.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using LorraVik.Data;

namespace LorraVik
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();
        }

        // Tests the Network Access Class
        private void btnRetreiveWcfData_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // GetProducts only starts an asynchronous request, so this catch sees only errors
                // from starting it. Download and parse errors are reported by the completion
                // handler.
                NetworkAccess.GetProducts();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnViewProducts_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Products stays null until a download or a load from storage succeeds.
                if (null != Database.Instance.Products)
                {
                    // Each row shows the product's Name property, not the text of the object
                    // itself.
                    listBox1.DisplayMemberPath = "Name";
                    listBox1.ItemsSource = Database.Instance.Products;
                }
                else
                {
                    MessageBox.Show("The Product Table is Empty");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSaveTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                FileAccess.SaveProducts();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnLoadTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                FileAccess.LoadProducts();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
       

    }
}
