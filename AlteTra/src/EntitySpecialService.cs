/*
 * Carries a shipment's special-service choices as a data contract: one boolean flag per service,
 * plus an insurance amount and a cash-on-delivery amount.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public class EntitySpecialService
    {
        
        [DataMemberAttribute]
        public bool blnResidential { get; set; }

        [DataMemberAttribute]
        public bool blnShipperRelease { get; set; }

        [DataMemberAttribute]
        public bool blnCarbonNeutral { get; set; }

        [DataMemberAttribute]
        public bool blnSaturdayDelivery { get; set; }

        [DataMemberAttribute]
        public bool blnLargePackage { get; set; }

        [DataMemberAttribute]
        public bool blnDeliveryConfirmation { get; set; }

        [DataMemberAttribute]
        public bool blnInsurance { get; set; }

        [DataMemberAttribute]
        public bool blnCOD { get; set; }

        /// <summary>
        /// The two amounts are stored apart from blnInsurance and blnCOD. Nothing in this class
        /// ties an amount to its flag, so an amount can be set while its flag is false, and both
        /// are serialized as given.
        /// </summary>
        [DataMemberAttribute]
        public double dblInsuranceAmount { get; set; }

        [DataMemberAttribute]
        public double dblCODAmount { get; set; }

        [DataMemberAttribute]
        public bool blnInsideDelivery { get; set; }

        [DataMemberAttribute]
        public bool blnLiftGate { get; set; }
    }
}
