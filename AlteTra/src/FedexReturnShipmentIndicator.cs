/*
 * Pairs an eFedexReturnShipmentIndicator value with its description string. The description
 * member's name adds Type, which its enum member's name lacks.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexReturnShipmentIndicator
    {
        [DataMember]
        public eFedexReturnShipmentIndicator eFedexReturnShipmentIndicator { set; get; }
        [DataMember]
        public string strFedexReturnShipmentIndicatorTypeDescription { set; get; }
    }
}
