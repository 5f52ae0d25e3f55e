using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using Xunit;

// Database is one static instance and port 8080 is fixed, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the built SellaLia.exe under mono once for the tests of the Service collection,
    /// and ends it after them.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public const string Address = "http://localhost:8080/RestData.svc";
        public static readonly string[] Names = { "Cherry", "Apple", "Orange", "Lemon", "Lime", "Strawberry", "Grape", "Peach" };
        public static readonly HttpClient Client = new HttpClient();
        private Process service;

        public ServiceFixture()
        {
            // The tests run from tests/bin/<Configuration>/net10.0.
            DirectoryInfo output = new DirectoryInfo(AppContext.BaseDirectory);
            string exe = Path.Combine(output.Parent.Parent.Parent.Parent.FullName, "002_SellaLia", "bin", output.Parent.Name, "net48", "SellaLia.exe");
            service = Process.Start("mono", exe);
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (true)
            {
                try
                {
                    Client.GetStringAsync(Address + "/Test").Wait();
                    return;
                }
                catch (AggregateException) when (DateTime.Now < deadline)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            service.Kill();
            service.WaitForExit();
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
