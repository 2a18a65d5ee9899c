/*
 * Holds one order line item as strings, covering book and journal details, quantity and status.
 */
using System.Security.Cryptography;

namespace ProcessShipperMiddleWare.Models
{
    public class OrderItemResult
    {



        public string order_number { get; set; }
        /// <summary>
        /// The shipment builder uses this value as the line item's item number, reading null as
        /// empty.
        /// </summary>
        public string order_address_id { get; set; }
        public string BookTitle { get; set; }
        public string ISBN { get; set; }
        public string Edition { get; set; }
        public string TitleType { get; set; }
        public string BindingType { get; set; }
        public string JournalTitle { get; set; }
        public string Acronym { get; set; }
        public string Volume { get; set; }
        public string Issue { get; set; }
        public string IssueType { get; set; }
        public string IssueMonth { get; set; }
        public string IssueYear { get; set; }
        /// <summary>
        /// Stored as text, not a number: null or empty reads as 0, and any other value must parse
        /// as a 32-bit integer.
        /// </summary>
        public string Quantity { get; set; }
        public string Status { get; set; }



    }
}
