/*
 * Pairs an eFedexShipmentSpecialServiceType value with its description string in a serializable
 * struct that is copied on assignment.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexShipmentSpecialServiceType
    {
        [DataMember]
        public eFedexShipmentSpecialServiceType eShipmentSpecialServiceType { set; get; }
        [DataMember]
        public string strShipmentSpecialServiceTypeDescription { set; get; }
    }
}
