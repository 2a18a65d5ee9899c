/*
 * Holds routing results for a shipment: origin and destination locations, delivery, published and
 * commit dates and days, transit-time strings and location codes. Many values come with a bool
 * Specified partner. DataContractSerializer attaches no meaning to that suffix, so both members
 * serialize independently, and only code reading the flag can tell an unset value from a default
 * one.
 */
using System;
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public class RoutingDetails
    {

        [DataMemberAttribute()]
        public string UrsaPrefixCode { get; set; }

        [DataMemberAttribute()]
        public string UrsaSuffixCode { get; set; }

        [DataMemberAttribute()]
        public string OriginLocationId { get; set; }

        /// <summary>
        /// Defaults to 0, which cannot be told apart from a real 0 without
        /// OriginLocationNumberSpecified; the destination pair works the same way.
        /// </summary>
        [DataMemberAttribute()]
        public int OriginLocationNumber { get; set; }

        [DataMemberAttribute()]
        public bool OriginLocationNumberSpecified { get; set; }

        [DataMemberAttribute()]
        public string OriginServiceArea { get; set; }

        [DataMemberAttribute()]
        public string DestinationLocationId { get; set; }

        [DataMemberAttribute()]
        public int DestinationLocationNumber { get; set; }

        [DataMemberAttribute()]
        public bool DestinationLocationNumberSpecified { get; set; }

        [DataMemberAttribute()]
        public string DestinationServiceArea { get; set; }

        [DataMemberAttribute()]
        public string DestinationLocationStateOrProvinceCode { get; set; }

        /// <summary>
        /// A DateTime struct, so an unset value is DateTime.MinValue rather than null; the same
        /// applies to PublishedDeliveryTime and CommitDate, each with its own Specified flag.
        /// </summary>
        [DataMemberAttribute()]
        public System.DateTime DeliveryDate { get; set; }

        [DataMemberAttribute()]
        public bool DeliveryDateSpecified { get; set; }

        /// <summary>
        /// A string with its own flag, so a null value and a false flag are two separate signals
        /// that can disagree.
        /// </summary>
        [DataMemberAttribute()]
        public string DeliveryDay { get; set; }

        [DataMemberAttribute()]
        public bool DeliveryDaySpecified { get; set; }

        [DataMemberAttribute()]
        public System.DateTime PublishedDeliveryTime { get; set; }

        [DataMemberAttribute()]
        public bool PublishedDeliveryTimeSpecified { get; set; }

        [DataMemberAttribute()]
        public System.DateTime CommitDate { get; set; }

        [DataMemberAttribute()]
        public bool CommitDateSpecified { get; set; }

        [DataMemberAttribute()]
        public string CommitDay { get; set; }

        [DataMemberAttribute()]
        public bool CommitDaySpecified { get; set; }

        [DataMemberAttribute()]
        public string TransitTime { get; set; }

        [DataMemberAttribute()]
        public bool TransitTimeSpecified { get; set; }

        [DataMemberAttribute()]
        public string MaximumTransitTime { get; set; }

        [DataMemberAttribute()]
        public bool MaximumTransitTimeSpecified { get; set; }

        [DataMemberAttribute()]
        public string CustomTransitTime { get; set; }

        [DataMemberAttribute()]
        public bool CustomTransitTimeSpecified { get; set; }

        /// <summary>
        /// For this bool the flag matters most: false is both the default and a meaningful value,
        /// so only IneligibleForMoneyBackGuaranteeSpecified distinguishes them.
        /// </summary>
        [DataMemberAttribute()]
        public bool IneligibleForMoneyBackGuarantee { get; set; }

        [DataMemberAttribute()]
        public bool IneligibleForMoneyBackGuaranteeSpecified { get; set; }

        /// <summary>
        /// A single string with no structure imposed here.
        /// </summary>
        [DataMemberAttribute()]
        public string DeliveryEligibilities { get; set; }

        [DataMemberAttribute()]
        public string AstraPlannedServiceLevel { get; set; }

        [DataMemberAttribute()]
        public string AstraDescription { get; set; }

        [DataMemberAttribute()]
        public string PostalCode { get; set; }

        [DataMemberAttribute()]
        public string StateOrProvinceCode { get; set; }

        [DataMemberAttribute()]
        public string CountryCode { get; set; }

        [DataMemberAttribute()]
        public string AirportId { get; set; }

        [DataMemberAttribute()]
        public string ServiceCode { get; set; }

    }
}
