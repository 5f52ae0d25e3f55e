/*
 * Exposes two HTTP GET operations through WCF's web programming model: one puts a query-string
 * name into a greeting, and the other builds a list of eight fixed products and returns it as
 * JSON. RestData implements the IRestData contract, and WCF sends each request to a method by
 * matching its UriTemplate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using SellaLia.Models;

namespace SellaLia
{
    [ServiceContract]
    public interface IRestData
    {
        /// <summary>
        /// The name query parameter binds to the name argument; if a request omits it, name is
        /// null, and string concatenation then treats it as empty.
        /// </summary>
        [WebGet(UriTemplate = "/Test?name={name}", BodyStyle = WebMessageBodyStyle.Bare)]
        [OperationContract]
        string TestRest(string name);

        /// <summary>
        /// Bare body style sends the list as a plain JSON array rather than wrapping it in an
        /// object named after the operation.
        /// </summary>
        [WebGet(UriTemplate = "/Products", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        List<Product> GetProducts();
    }

    public class RestData : IRestData
    {
        public string TestRest(string name)
        {
            return "Hello World, " + name + " from a simple REST Service";
        }

        public List<Product> GetProducts()
        {
            try
            {
                List<Product> entities = new List<Product>();

                // The loop runs i from 1 to 8, so the ids are 1 through 8 and each one matches a
                // named case, which means the default branch is never reached.
                for (int i = 1; i < 9; i++)
                {
                    Product entity = new Product();
                    entity.ProductId = i;
                    switch (i)
                    {
                        case 1:
                            entity.Name = "Cherry";
                            break;
                        case 2:
                            entity.Name = "Apple";
                            break;
                        case 3:
                            entity.Name = "Orange";
                            break;
                        case 4:
                            entity.Name = "Lemon";
                            break;
                        case 5:
                            entity.Name = "Lime";
                            break;
                        case 6:
                            entity.Name = "Strawberry";
                            break;
                        case 7:
                            entity.Name = "Grape";
                            break;
                        case 8:
                            entity.Name = "Peach";
                            break;
                        default:
                            break;
                    }

                    entities.Add(entity);
                }

                return entities;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

        }
    }
}
