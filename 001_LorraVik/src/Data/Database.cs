using LorraVik.Models;
using System.Collections.ObjectModel;

namespace LorraVik.Data
{
    /// <summary>
    /// Database is a singleton.
    /// It is a single instance for the entire phone app.
    /// Use this or create a separate class available to all pages.
    /// Create non-static members so later you can test.
    /// </summary>
    sealed class Database
    {
        /// <summary>
        /// Created once on first use of the type; the private constructor keeps this the only
        /// instance.
        /// </summary>
        private static readonly Database _instance = new Database();

        private Database()
        { }

        public static Database Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Null until a download or load assigns it; callers treat null as no table yet.
        /// </summary>
        ObservableCollection<Product> _productTable = null;

        public ObservableCollection<Product> Products
        {
            get { return _productTable; }
            set { _productTable = value; }
        }



    }
}
