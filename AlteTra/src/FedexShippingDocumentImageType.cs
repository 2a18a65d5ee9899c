/*
 * Pairs an eFedexShippingDocumentImageType value with its description string. Both are data
 * members, and an unset instance holds the zero enum value and a null description.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract( Namespace = Utilities.strNamespace )]
    public struct FedexShippingDocumentImageType
    {
        [DataMember]
        public eFedexShippingDocumentImageType eFedexShippingDocumentImageType { set; get; }
        [DataMember]
        public string strFedexShippingDocumentImageTypeDescription { set; get; }
    }
}
