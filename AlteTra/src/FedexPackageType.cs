/*
 * Serializable struct pairing an eFedexPackageType value with the description text kept alongside
 * it.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexPackageType
    {
        [DataMember]
        public eFedexPackageType eFedexPackageType { set; get; }
        [DataMember]
        public string strFedexPackageTypeDescription { set; get; }
    }
}
