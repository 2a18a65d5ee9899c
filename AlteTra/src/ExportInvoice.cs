/*
 * Data contract for one export invoice line, carrying an integer Id together with shipping,
 * handling, item, description, quantity, origin country, unit, declared, licence, expiry, Eccno,
 * weight, total, harmonized code and preference fields.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public class ExportInvoice
    {
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// Every member after Id is a string, so quantities, weights and totals travel as text, and
        /// any parsing or formatting of them happens outside this class.
        /// </summary>
        [DataMember]
        public string ShippingNo { get; set; }
        [DataMember]
        public string Handlingid { get; set; }
        [DataMember]
        public string Itemno { get; set; }
        [DataMember]
        public string Desc { get; set; }
        [DataMember]
        public string Qty { get; set; }
        [DataMember]
        public string Orgcountry { get; set; }
        [DataMember]
        public string Uom { get; set; }
        [DataMember]
        public string Declare { get; set; }
        [DataMember]
        public string Licence { get; set; }
        [DataMember]
        public string Expdate { get; set; }
        [DataMember]
        public string Eccno { get; set; }
        [DataMember]
        public string Weight { get; set; }
        [DataMember]
        public string Total { get; set; }
        [DataMember]
        public string HarmonizedCode { get; set; }
        [DataMember]
        public string PreferenceCriteria { get; set; }
    }
}
