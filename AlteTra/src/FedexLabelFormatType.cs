/*
 * Serializable struct pairing an eFedexLabelFormatType value with its description. An unset
 * instance holds the zero enum value and a null description.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexLabelFormatType
    {
        [DataMember]
        public eFedexLabelFormatType eFedexLabelFormatType { set; get; }
        [DataMember]
        public string strFedexLabelFormatTypeDescription { set; get; }
    }
}
