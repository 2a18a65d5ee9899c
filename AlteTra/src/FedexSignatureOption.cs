/*
 * Serializable struct pairing an eFedexSignatureOption value with its description text; copies are
 * independent of the original.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexSignatureOption
    {
        [DataMember]
        public eFedexSignatureOption eFedexSignatureOption { set; get; }
        [DataMember]
        public string strFedexSignatureOptionDescription { set; get; }
    }
}
