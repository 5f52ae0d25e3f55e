/*
 * Defines a product record holding an integer id and a name, with data contract attributes so that
 * both properties are serialized.
 */
using System.Runtime.Serialization;

namespace SellaLia.Models
{
    [DataContract]
    public class Product
    {
        private int productId;
        private string name;

        /// <summary>
        /// Leaves ProductId at 0 and Name null until the setters run.
        /// </summary>
        public Product()
        {

        }

        [DataMember]
        public int ProductId
        {
            get
            {
                return productId;
            }
            set
            {
                productId = value;
            }
        }

        [DataMember]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

    }
}
