using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    /// <summary>
    /// strReferenceType is free text; this class does not check it against the codes listed below.
    /// </summary>
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityReference
    {
        /// <summary>
        /// The value for the reference.
        /// </summary>
        [DataMember()]
        public string strReferenceValue { get; set; }

        /// <summary>
        /// Type of Reference. BL,CO,DD,DP,IN,MB,TN,PO,5
        /// </summary>
        [DataMember()]
        public string strReferenceType { get; set; }

    }
}
