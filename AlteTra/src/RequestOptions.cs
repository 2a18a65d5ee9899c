/*
 * A struct pairing an eRequestOptions value with a description string; assignment copies both, and
 * an unset instance holds the enum's zero value.
 */
namespace AlteTra
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public struct RequestOptions
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eRequestOptions eRequestOptions { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strRequestOptionDescription { get; set; }
    }
}
