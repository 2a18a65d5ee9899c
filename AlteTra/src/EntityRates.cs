/*
 * Charge figures for one container, set on EntityContainer.objRates. Base, markup and total
 * amounts each come in published, discounted and billable forms, alongside an estimate, a fuel
 * surcharge and a COD amount. No arithmetic is done here, so totals are not derived from base and
 * markup within this type.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityRates
    {
        [DataMember()]
        public double dblPublishedMarkupAmount { get; set; }

        [DataMember()]
        public double dblDiscountedMarkupAmount { get; set; }

        [DataMember()]
        public double dblBillableMarkupAmount { get; set; }

        [DataMember()]
        public double dblBasePublishedPrice { get; set; }

        [DataMember()]
        public double dblBaseDiscountedPrice { get; set; }

        [DataMember()]
        public double dblBaseBillablePrice { get; set; }

        [DataMember()]
        public double dblTotalPublishedPrice { get; set; }

        [DataMember()]
        public double dblTotalDiscountedPrice { get; set; }

        [DataMember()]
        public double dblTotalBillablePrice { get; set; }

        [DataMember()]
        public double dblEstimatedPrice { get; set; }

        [DataMember()]
        public double dblFuelSurcharge { get; set; }

        [DataMember()]
        public double dblCODAmount { get; set; }


        /// <summary>
        /// The amounts carry no currency of their own, and this string is the only currency field.
        /// </summary>
        [DataMember()]
        public string CarrierCurrencyCode { get; set; }

    }
}
