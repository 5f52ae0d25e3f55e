/*
 * Exercises the phone client end to end. Each test sets the shared Database.Instance.Products
 * table, taps MainPage buttons by label through PhoneHost, then checks what the list box shows or
 * what message boxes wrote to the captured console. PhoneTests belongs to the Service collection,
 * so it runs with the service fixture up; NoServiceTests is outside that collection.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Threading;
using LorraVik;
using LorraVik.Data;
using LorraVik.Models;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives MainPage through its buttons as the phone stand-in's start does; message boxes are
    /// read from the console.
    /// </summary>
    [Collection("Service")]
    public class PhoneTests
    {
        private StringWriter console = new StringWriter();
        private PhoneHost phone = new PhoneHost();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own console capture and
        /// PhoneHost. Redirecting Console.Out here catches MessageBox.Show, which writes to the
        /// console.
        /// </summary>
        public PhoneTests()
        {
            Console.SetOut(console);
        }

        internal static ObservableCollection<Product> Table(params string[] names)
        {
            ObservableCollection<Product> table = new ObservableCollection<Product>();
            foreach (string name in names)
            {
                Product product = new Product();
                product.Name = name;
                table.Add(product);
            }
            return table;
        }

        /// <summary>
        /// Waits, up to a time limit, for the download that completes on another thread.
        /// </summary>
        internal static void WaitFor(Func<bool> done)
        {
            // Polls every 50 ms for up to 20 seconds, then asserts once more, so a condition still
            // false at the deadline fails the test.
            DateTime deadline = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < deadline)
            {
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        [Fact]
        public void GetDataThenView_ListsTheEightNames()
        {
            // Clearing the table first lets the wait below tell when the downloaded table has
            // arrived.
            Database.Instance.Products = null;
            phone.Tap("Get Data");
            WaitFor(() => null != Database.Instance.Products);
            phone.Tap("View");
            Assert.Equal(ServiceFixture.Names, phone.Shown());
        }

        [Fact]
        public void SaveThenLoad_BringsTheSavedNamesBack()
        {
            Database.Instance.Products = Table("Fig", "Kiwi");
            phone.Tap("Save");
            // Replacing the table means View can only show Fig and Kiwi if Load read them back
            // from the saved file.
            Database.Instance.Products = Table("Other");
            phone.Tap("Load");
            phone.Tap("View");
            Assert.Equal(new[] { "Fig", "Kiwi" }, phone.Shown());
        }

        [Fact]
        public void View_WithNoTable_ShowsTheEmptyMessage()
        {
            Database.Instance.Products = null;
            phone.Tap("View");
            Assert.Contains("The Product Table is Empty", console.ToString());
            Assert.Empty(phone.Shown());
        }

        [Fact]
        public void Load_WithNoFile_KeepsTheTable()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                store.DeleteFile("Products.xml");
            }
            ObservableCollection<Product> table = Table("Fig");
            Database.Instance.Products = table;
            phone.Tap("Load");
            Assert.Same(table, Database.Instance.Products);
            // An empty console means Load showed no message and every tapped label matched a
            // button.
            Assert.Equal("", console.ToString());
        }

        [Fact]
        public void Save_WithNoTable_KeepsTheEarlierFile()
        {
            Database.Instance.Products = Table("Fig");
            phone.Tap("Save");
            Database.Instance.Products = null;
            // A Save with no table is expected to leave the file written by the first Save in
            // place.
            phone.Tap("Save");
            phone.Tap("Load");
            phone.Tap("View");
            Assert.Equal(new[] { "Fig" }, phone.Shown());
        }
    }

    /// <summary>
    /// Outside the Service collection, so no service answers.
    /// </summary>
    public class NoServiceTests
    {
        [Fact]
        public void GetData_WithNoService_ShowsAnErrorAndKeepsTheTable()
        {
            StringWriter console = new StringWriter();
            // This class has no constructor, so the capture is set here. The wait ends once the
            // failed download writes its message from another thread.
            Console.SetOut(console);
            ObservableCollection<Product> table = PhoneTests.Table("Fig");
            Database.Instance.Products = table;
            new PhoneHost().Tap("Get Data");
            PhoneTests.WaitFor(() => console.ToString().Length > 0);
            Assert.Same(table, Database.Instance.Products);
        }
    }
}
