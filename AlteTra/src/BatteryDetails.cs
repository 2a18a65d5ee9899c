/*
 * Data contract holding Material and Packing strings, each serialized as a member under the
 * declared namespace.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AlteTra
{
   [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class BatteryDetails
    {
        [DataMember]
        public string Material { get; set; }

        [DataMember]
        public string Packing { get; set; }
    }
}
