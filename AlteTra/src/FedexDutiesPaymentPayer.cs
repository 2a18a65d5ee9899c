/*
 * Pairs an eFedexDutiesPaymentPayer value with its description string. As a struct, an unset
 * instance holds the enum's zero value and a null string.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct FedexDutiesPaymentPayer
    {
        [DataMember]
        public eFedexDutiesPaymentPayer eFedexDutiesPaymentPayer { set; get; }
        [DataMember]
        public string strFedexDutiesPaymentPayerDescription { set; get; }
    }
}
