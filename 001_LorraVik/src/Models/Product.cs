/*
 * Product record with an id and a name. It is marked for DataContract JSON reading, and its public
 * parameterless constructor and read-write properties let XmlSerializer handle it too. Each setter
 * raises PropertyChanged so that bound UI updates.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LorraVik.Models
{
    [DataContract]
    public class Product : INotifyPropertyChanged
    {
        int productId;
        string name;

        public Product()
        { }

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
                NotifyPropertyChanged("ProductId");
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
                NotifyPropertyChanged("Name");
            }
        }



        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // The handler is copied to a local first, so a subscriber removed between the check
            // and the call cannot cause a null invocation.
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
