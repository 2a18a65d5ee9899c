using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    /// <summary>
    /// Three independent flags plus an amount. Nothing here ties dblQuotedFreightValue to any flag,
    /// so the value is sent whatever the flags say.
    /// </summary>
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityQuotedFreight
    {

        /// <summary>
        /// TRUE, FALSE
        /// </summary>
        [DataMember()]
        public bool blnQuotedFreightStatus { get; set; }

        /// <summary>
        /// TRUE, FALSE
        /// </summary>
        [DataMember()]
        public bool blnAddToFreightStatus { get; set; }

        /// <summary>
        /// TRUE, FALSE
        /// </summary>
        [DataMember()]
        public bool blnAddHandlingCharges { get; set; }

        /// <summary>
        /// Quoted value in Double.
        /// </summary>
        [DataMember()]
        public double dblQuotedFreightValue { get; set; }
    }
}
