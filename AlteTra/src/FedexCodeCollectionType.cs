/*
 * Pairs an eFedexCodeCollectionType value with its description. As a struct it is copied on
 * assignment, so editing a copy leaves the original unchanged.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexCodeCollectionType
    {
         [DataMember]
        public eFedexCodeCollectionType eCodCollectionType { set; get; }
        [DataMember]
        public string strCodCollectionTypeDescription { set; get; }
    }
}
