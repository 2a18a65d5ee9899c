/*
 * Stores a weight as a value plus its unit and exposes it in pounds, kilograms and ounces through
 * get-only properties recomputed on each read. Those three lack DataMember, so only WeightUnit and
 * WeightValue serialize.
 */
namespace AlteTra
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class PackageWeight
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eWeightUnit WeightUnit { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double WeightValue { get; set; }

        /// <summary>
        /// KG is multiplied by 2.2 and OZ divided by 16, so 10 kg gives 22 and 32 oz gives 2. Any
        /// unit not matched returns WeightValue unchanged.
        /// </summary>
        public double WeightInLb
        {
            get
            {
                if (this.WeightUnit == eWeightUnit.KG)
                    return this.WeightValue * 2.2;
                else if (this.WeightUnit == eWeightUnit.OZ)
                    return this.WeightValue / 16;
                else if (this.WeightUnit == eWeightUnit.LBS)
                    return this.WeightValue;
                else
                    return this.WeightValue;
            }

        }

        /// <summary>
        /// LBS is divided by 2.2 and OZ by 35.27, so 22 lb gives 10 and 70.54 oz gives 2.
        /// </summary>
        public double WeightInKg
        {
            get
            {
                if (this.WeightUnit == eWeightUnit.LBS)
                    return this.WeightValue / 2.2;
                else if (this.WeightUnit == eWeightUnit.OZ)
                    return this.WeightValue / 35.27;
                else if (this.WeightUnit == eWeightUnit.KG)
                    return this.WeightValue;
                else
                    return this.WeightValue;
            }
        }

        /// <summary>
        /// LBS is multiplied by 16 and KG by 35.27, so 2 lb gives 32 and 2 kg gives 70.54.
        /// </summary>
        public double WeightInOz
        {
            get
            {
                if (this.WeightUnit == eWeightUnit.LBS)
                    return this.WeightValue * 16;
                else if (this.WeightUnit == eWeightUnit.KG)
                    return this.WeightValue * 35.27;
                else if (this.WeightUnit == eWeightUnit.OZ)
                    return this.WeightValue;
                else
                    return this.WeightValue;
            }
        }


    }
}
