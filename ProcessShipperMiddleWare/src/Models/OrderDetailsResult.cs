/*
 * Carries one order's header record as string properties: recipient name and organization, seven
 * label lines, city, state, ZIP and country, contact details, and shipping and payment fields.
 */
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace ProcessShipperMiddleWare.Models
{
    /// <summary>
    /// Every property is a string that may be null. The shipment builder copies NAME, ORGANIZATION,
    /// the label lines, CITY, STATE, ZIP, COUNTRY and PHONE into the ship-to and bill-to addresses.
    /// </summary>
    public class OrderDetailsResult
    {
        public string NAME { get; set; }
        public string ORDER_NUMBER { get; set; }
        public string LABEL_LINE_1 { get; set; }
        public string LABEL_LINE_2 { get; set; }
        /// <summary>
        /// LABEL_LINE_3 through LABEL_LINE_7 end up joined by spaces in a single address line.
        /// </summary>
        public string LABEL_LINE_3 { get; set; }
        public string LABEL_LINE_4 { get; set; }
        public string LABEL_LINE_5 { get; set; }
        public string LABEL_LINE_6 { get; set; }
        public string LABEL_LINE_7 { get; set; }
        public string DISTRIBUTION_ADDRESS_ID { get; set; }
        public string EMAIL { get; set; }
        public string PHONE { get; set; }
        public string STATE { get; set; }
        public string ZIP { get; set; }
        public string COUNTRY { get; set; }
        public string FAX { get; set; }
        public string POSTAL_LINE_1 { get; set; }
        public string CITY { get; set; }
        public string ORGANIZATION { get; set; }
        public string PURCHASE_ORDER_NUMBER { get; set; }
        public string DESCRIPTION { get; set; }
        public string SHIPPING_METHOD { get; set; }
        public string THIRD_PARTY_ACCT_NBR { get; set; }
        public string PAY_TYPE { get; set; }
        public string ShipViaCode { get; set; }
        public string SHIPPING_TERM { get; set; }
        public string TECHNIQUE_PROCESS_SHIPPER_CODE { get; set; }


    }
}
