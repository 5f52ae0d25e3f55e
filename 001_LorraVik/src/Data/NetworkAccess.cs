using System;
using System.Net;
using System.Collections.ObjectModel;
using LorraVik.Models;
using System.Runtime.Serialization.Json;

namespace LorraVik.Data
{
    public class NetworkAccess
    {
        public static void GetProducts()
        {
            // Each call makes a new WebClient with its own handler, so repeated presses start
            // separate downloads.
            WebClient proxy = new WebClient();

            // Create the URL that is being reached out to.
            Uri call = new Uri("http://localhost:8080/RestData.svc/Products");

            // Subscribing to the completion event.
            proxy.OpenReadCompleted +=
        new OpenReadCompletedEventHandler(OpenReadCompletedProducts);

            // Calling for the network provider to go retrieve the data
            // Asynchronously
            proxy.OpenReadAsync(call);
        }

        // This will get called when OpenReadAsync returns.
        // Data should have arrived, translate into the list of Products
        static void OpenReadCompletedProducts(object sender, OpenReadCompletedEventArgs e)
        {
            DataContractJsonSerializer serializer = null;
            try
            {
                serializer = new DataContractJsonSerializer(typeof(ObservableCollection<Product>));

                // e.Result throws if the request failed. This runs after the button's try block
                // has returned, so the error must be shown here. The response stream is closed
                // once it is read, which releases the connection.
                using (System.IO.Stream stream = e.Result)
                {
                    Database.Instance.Products = serializer.ReadObject(stream) as ObservableCollection<Product>;
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

    }
}
