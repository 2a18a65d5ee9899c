/*
 * Value-type pairing of an eFedexDropoffType value with its description text, serialized as two
 * data members.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexDropoffType
    {
        [DataMember]
        public eFedexDropoffType eDropoffType { set; get; }
        [DataMember]
        public string strDropoffTypeDescription { set; get; }
    }
}
