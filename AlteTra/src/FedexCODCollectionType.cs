/*
 * Pairs an eFedexCODCollectionType value with its description string. Unlike its neighbours, this
 * type is an internal class rather than a public struct.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    class FedexCODCollectionType
    {
        [DataMember]
        public eFedexCODCollectionType eFedexCODCollectionType { set; get; }
        [DataMember]
        public string strFedexCODCollectionTypeDescription { set; get; }
    }
}
