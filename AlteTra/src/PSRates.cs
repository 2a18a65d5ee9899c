/*
 * Holds one service's rate figures: code, description, four decimal charges, and delivery time,
 * maximum dimensions and maximum weight kept as strings.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    public class PSRates
    {
        [DataMemberAttribute()]
        public string ServiceCode { get; set; }

        [DataMemberAttribute()]
        public string ServiceDescription { get; set; }

        [DataMemberAttribute()]
        public decimal ServiceOptionsCharges { get; set; }

        [DataMemberAttribute()]
        public decimal NegotiatedRateCharges { get; set; }

        [DataMemberAttribute()]
        public decimal TransportationCharges { get; set; }

        /// <summary>
        /// Set on its own; nothing here sums the other three charges into it.
        /// </summary>
        [DataMemberAttribute()]
        public decimal TotalCharges { get; set; }

        [DataMemberAttribute()]
        public string DeliverybyTime { get; set; }

        [DataMemberAttribute()]
        public string MaxDimensions { get; set; }

        [DataMemberAttribute()]
        public string MaxWeight { get; set; }
    }
}
