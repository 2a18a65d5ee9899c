/*
 * Holds one carrier quote: identifiers, service name and code, prices and charges as doubles,
 * transit time as text, and an order number. The price fields are stored as given; nothing here
 * derives TotalPrice from the published or discounted price and the surcharges.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class RatingResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuoteID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarrierCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SCAC { get; set; }

        /// <summary>
        /// Doubles, unlike the decimals in PSRates, so sums of these can carry binary rounding
        /// error.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PublishedPrice { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DiscountedPrice { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalPrice { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransitTime { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AccessorialCharge { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FuelCharge { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderNumber { get; set; }

        /// <summary>
        /// Serialized under this spelling; renaming it changes the element name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StanderedService { get; set; }
    }
}
