/*
 * Data contract with one ReferenceType string, serialized under the declared contract namespace.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AlteTra
{
   [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class AlcoholDetails
    {
        [DataMember]
        public string ReferenceType { get; set; }
    }
}
