/*
 * Value-type pairing of an eFedexDangerousGoods value with the description string shown for it;
 * both are serialized.
 */
using System.Runtime.Serialization;
namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexDangerousGoods
    {
        [DataMember]
        public eFedexDangerousGoods eFedexDangerousGoods { set; get; }
        [DataMember]
        public string strFedexDangerousGoodsDescription { set; get; }
    }
}
