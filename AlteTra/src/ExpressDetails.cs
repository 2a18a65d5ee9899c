/*
 * Gathers a shipment's tracking identifiers, billing weight, base, surcharge and net charges,
 * barcode data, a notification, postage figures, dates and routing details into one object. Each
 * decimal amount is paired with a separate string holding its currency or units, and nothing here
 * checks that the pair agrees. TransactionDateTime and PostmarkDate are kept as strings, so any
 * date parsing is left to callers.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    public class ExpressDetails
    {
        [DataMember]
        public string TrackingNumber { set; get; }

        [DataMember]
        public string TrackingFormId { set; get; }

        [DataMember]
        public decimal BillingWeightValue { set; get; }

        [DataMember]
        public string BillingWeightUnits { set; get; }

        /// <summary>
        /// BaseChargeAmount, TotalSurchargesAmount and NetChargeAmount are independent fields. None
        /// of them is computed from the others here, so the net charge need not equal the base
        /// charge plus surcharges.
        /// </summary>
        [DataMember]
        public decimal BaseChargeAmount { set; get; }

        [DataMember]
        public string BaseChargeCurrency { set; get; }

        [DataMember]
        public decimal TotalSurchargesAmount { set; get; }

        [DataMember]
        public string TotalSurchargesCurrency { set; get; }

        [DataMember]
        public string SurchargeType { set; get; }

        [DataMember]
        public decimal SurchargeAmount { set; get; }

        [DataMember]
        public string SurchargeAmountCurrency { set; get; }

        [DataMember]
        public decimal NetChargeAmount { set; get; }

        [DataMember]
        public string NetChargeCurrency { set; get; }

        [DataMember]
        public string BarcodesType { set; get; }

        [DataMember]
        public string BarcodesValue { set; get; }

        [DataMember]
        public string BinaryBarcodesType { set; get; }

        [DataMember]
        public string NotificationSeverity { set; get; }

        [DataMember]
        public string NotificationCode { set; get; }

        [DataMember]
        public string NotificationMessage { set; get; }

        [DataMember]
        public string NotificationSource { set; get; }

        [DataMember]
        public string ShipmentIdentificationNumber { set; get; }

        [DataMember]
        public string TransportationCharges { set; get; }

        /// <summary>
        /// This is the only property without a DataMember attribute, and the class itself carries
        /// no DataContract attribute either.
        /// </summary>
        public RoutingDetails objRoutingDetails { set; get; }

        [DataMember]
        public decimal PostageBalance { set; get; }

        [DataMember]
        public decimal FinalPostage { set; get; }

        [DataMember]
        public string TransactionDateTime { set; get; }

        [DataMember]
        public string PostmarkDate { set; get; }
    }
}
