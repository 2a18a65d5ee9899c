/*
 * Holds one package measurement with its unit for data-contract serialization, and adds a
 * read-only inch conversion that has no DataMember attribute and so is not serialized.
 */
using System;

namespace AlteTra
{
    /// <summary>
    /// A single package measurement together with its unit.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class PackageDimension
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eDimensionUnit DimensionUnit { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DimensionValue { get; set; }


        /// <summary>
        /// To converting dimension unit to Inch from Centimeter
        /// </summary>
        public double ConvertDimensionToInchFromCentimeters
        {
            get
            {
                if (this.DimensionUnit == eDimensionUnit.CM)
                {                
                    // Divides by 2.54 centimetres per inch, so 25.4 CM gives 10.
                    return	this.DimensionValue / 2.54;
                }
                else if (this.DimensionUnit == eDimensionUnit.IN)
                {
                    return this.DimensionValue;
                }
                else
                {
                    // Any other unit value is returned unconverted, so the result is inches only
                    // for CM and IN.
                    return this.DimensionValue;
                }
            }
        }

    }
}
