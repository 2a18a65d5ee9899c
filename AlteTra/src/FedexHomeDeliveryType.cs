/*
 * Pairs an eFedexHomeDeliveryType value with its description string in a serializable struct that
 * is copied on assignment.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexHomeDeliveryType
    {
        [DataMember]
        public eFedexHomeDeliveryType eFedexHomeDeliveryType { set; get; }
        [DataMember]
        public string strFedexHomeDeliveryTypeDescription { set; get; }
    }
}
