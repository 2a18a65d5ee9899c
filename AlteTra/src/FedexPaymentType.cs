/*
 * Pairs an eFedexPaymentType value with its description string as two data members of a value
 * type.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexPaymentType
    {
        [DataMember]
        public eFedexPaymentType ePaymentType { set; get; }
        [DataMember]
        public string strPaymentTypeDescription { set; get; }
    }
}
