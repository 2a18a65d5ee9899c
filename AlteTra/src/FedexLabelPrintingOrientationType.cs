/*
 * Pairs an eFedexLabelPrintingOrientationType value with its description string. Both are data
 * members, and the struct is copied whenever it is assigned or passed.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexLabelPrintingOrientationType
    {
        [DataMember]
        public eFedexLabelPrintingOrientationType eFedexLabelPrintingOrientationType { set; get; }
        [DataMember]
        public string strFedexLabelPrintingOrientationTypeDescription { set; get; }
    }
}
