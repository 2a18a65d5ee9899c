/*
 * A struct pairing an eServiceRequest value with a description string; it copies on assignment,
 * and a default instance holds the enum's zero value and null.
 */
namespace AlteTra
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public struct ServiceRequest
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eServiceRequest eServiceRequest { get; set; }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strServiceRequestDescription { get; set; }
    }
}
