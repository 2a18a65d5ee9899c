/*
 * Customs data for one line item, reached through EntityLineItem.objInternationalDetails. It holds
 * tariff and export codes, country of origin, declared value, licence code, producer and
 * preference details, and a unit of measure.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityLineItemInternationalDetails
    {


        [DataMember()]
        public string strHarmonizedCode { get; set; }

        [DataMember()]
        public string strCountryOfOrigin { get; set; }

        [DataMember()]
        public string strECCN { get; set; }

        /// <summary>
        /// The declared value is a double, and this type has no currency field of its own.
        /// </summary>
        [DataMember()]
        public double dblDeclaredValue { get; set; }

        [DataMember()]
        public string strScheduleBCode { get; set; }

        [DataMember()]
        public string strLicenceCode { get; set; }

        [DataMember()]
        public string Producer { get; set; }

        [DataMember()]
        public string ProducerID { get; set; }

        [DataMember()]
        public string NetCostMethod { get; set; }

        [DataMember()]
        public string PreferenceCriteria { get; set; }

        /// <summary>
        /// The expiration date is kept as a string, so no date format is checked or parsed here.
        /// </summary>
        [DataMember()]
        public string ExpirationDate { get; set; }
        [DataMember()]
        public string strUnitOfMeasure { get; set; }

    }

}
