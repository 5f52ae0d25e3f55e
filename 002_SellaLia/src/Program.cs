using System;
using System.ServiceModel.Web;
using System.Threading;

namespace SellaLia
{
    /// <summary>
    /// Hosts RestData in this process, in place of IIS.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            Uri address = new Uri("http://localhost:8080/RestData.svc");

            // WebServiceHost adds the webHttp endpoint itself, so no config file is needed.
            WebServiceHost host = new WebServiceHost(typeof(RestData), address);
            host.Open();
            Console.WriteLine("RestData listens at " + address);

            // Serves until the process is ended, with or without console input.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
