/*
 * Saves the product collection shared through Database.Instance to Products.xml in the app's
 * isolated storage and reads it back. Both directions use XmlSerializer with the same
 * ObservableCollection<Product> type, so a saved file loads back into the same shape. Neither
 * method catches exceptions, so the page's button handlers show them.
 */
using System.Linq;
using LorraVik.Models;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace LorraVik.Data
{
    public class FileAccess
    {
        public static void SaveProducts()
        {
            // With no collection in memory, nothing is written and any earlier Products.xml stays
            // as it was.
            if (null != Database.Instance.Products)
            {
                // Open Isolated Storage for your app
                using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // Create a file.
                    using (IsolatedStorageFileStream stream = store.CreateFile("Products.xml"))
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(ObservableCollection<Product>));
                        ser.Serialize(stream, Database.Instance.Products);
                    }
                }
            }
        }

        /// <summary>
        /// Load Products from the Products.xml file in Isolated storage
        ///  This was saved in the previous method, SaveProducts.
        /// </summary>
        public static void LoadProducts()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // If nothing has been saved yet, Products keeps its current value, which may still
                // be null.
                if (store.FileExists("Products.xml"))
                {
                    // Open the file.
                    using (IsolatedStorageFileStream stream = store.OpenFile("Products.xml", FileMode.Open))
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(ObservableCollection<Product>));
                        // This replaces the whole collection reference, so a list box already
                        // bound to the old collection keeps showing it until View Products binds
                        // again.
                        Database.Instance.Products = ser.Deserialize(stream) as ObservableCollection<Product>;
                    }
                }
            }
        }
    }
}
