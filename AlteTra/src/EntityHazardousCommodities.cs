using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    /// <summary>
    /// One hazardous commodity on a line item. Amount and Gross are plain doubles whose unit is
    /// given only by the Units string, so neither number means anything without it. PackagingCount
    /// is a string, not a number, and needs parsing before any arithmetic.
    /// HazardousPackingGroupType defaults to 0 and ORM_D and CargoAirCraft default to false when a
    /// sender leaves them out. Nothing here checks that UNID, HazardClass or ProperShippingName are
    /// filled in, and an omitted string arrives as null.
    /// </summary>
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityHazardousCommodities
    {
        /// <summary>
        /// Gets or sets the unid.
        /// </summary>
        /// <value>The unid.</value>
        [DataMember()]
        public string UNID { get; set; }

        /// <summary>
        /// Gets or sets the hazard class.
        /// </summary>
        /// <value>The hazard class.</value>
        [DataMember()]
        public string HazardClass { get; set; }

        /// <summary>
        /// Gets or sets the proper shipping.
        /// </summary>
        /// <value>The proper shipping.</value>
        [DataMember()]
        public string ProperShippingName { get; set; }

        /// <summary>
        /// Gets or sets the name of the technical.
        /// </summary>
        /// <value>The name of the technical.</value>
        [DataMember()]
        public string TechnicalName { get; set; }

        /// <summary>
        /// Gets or sets the get label text.
        /// </summary>
        /// <value>The get label text.</value>
        [DataMember()]
        public string LabelText { get; set; }

        /// <summary>
        /// Gets or sets the get authorization.
        /// </summary>
        /// <value>The get authorization.</value>
        [DataMember()]
        public string Authorization { get; set; }

        /// <summary>
        /// Gets or sets the customer supplied label text.
        /// </summary>
        /// <value>The customer supplied label text.</value>
        [DataMember()]
        public string CustomerSuppliedLabelText { get; set; }

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>The amount.</value>
        [DataMember()]
        public double Amount { get; set; }

        /// <summary>
        /// Gets or sets the get offeror.
        /// </summary>
        /// <value>The get offeror.</value>
        [DataMember()]
        public string Offeror { get; set; }

        /// <summary>
        /// Gets or sets the gross.
        /// </summary>
        /// <value>The gross.</value>
        [DataMember()]
        public double Gross { get; set; }

        /// <summary>
        /// Gets or sets the units.
        /// </summary>
        /// <value>The units.</value>
        [DataMember()]
        public string Units { get; set; }

        /// <summary>
        /// Gets or sets the packing instructions.
        /// </summary>
        /// <value>The packing instructions.</value>
        [DataMember()]
        public string PackingInstructions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [ORM D].
        /// </summary>
        /// <value><c>true</c> if [ORM D]; otherwise, <c>false</c>.</value>
        [DataMember()]
        public bool ORM_D { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [cargo air craft].
        /// </summary>
        /// <value><c>true</c> if [cargo air craft]; otherwise, <c>false</c>.</value>
        [DataMember()]
        public bool CargoAirCraft { get; set; }

        /// <summary>
        /// Gets or sets the hazardous packing group type.
        /// </summary>
        /// <value>The hazardous packing group type.</value>
        [DataMember()]
        public eHazardousPackingGroupType HazardousPackingGroupType { get; set; }

        /// <summary>
        /// Gets or sets the packaging count.
        /// </summary>
        /// <value>The packaging count.</value>
        [DataMember()]
        public string PackagingCount { get; set; }

        /// <summary>
        /// Gets or sets the packaging unit.
        /// </summary>
        /// <value>The packaging unit.</value>
        [DataMember()]
        public string PackagingUnit { get; set; }
    }
}
