/*
 * Pairs an eFedexLabelStockType value with its description string in a serializable struct whose
 * default holds the zero enum value.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexLabelStockType
    {
        [DataMember]
        public eFedexLabelStockType eFedexLabelStockType { set; get; }
        [DataMember]
        public string strFedexLabelStockTypeDescription { set; get; }
    }
}
