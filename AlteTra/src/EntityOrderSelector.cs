using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityOrderSelector
    {

        public EntityOrderSelector()
        {
            // This only runs for objects built in code. DataContractSerializer skips constructors,
            // so a deserialized selector has a null list unless the sender included one.
            lstEntityResponseStatus = new List<EntityResponseStatus>();
        }

        /// <summary>
        /// Gets or sets the entity response status.
        /// </summary>
        /// <value>The entity response status.</value>
        [DataMember()]
        public List<EntityResponseStatus> lstEntityResponseStatus { get; set; }

        /// <summary>
        /// Gets or sets the tool kit.
        /// </summary>
        /// <value>The tool kit.</value>
        [DataMember()]
        public EntityToolKit ToolKit { get; set; }

        /// <summary>
        /// Gets or sets the obj details.
        /// </summary>
        /// <value>The obj details.</value>
        [DataMember()]
        public EntityShipmentDetails objDetails { get; set; }

        [DataMember()]
        public string strDeliveryDocNumber { get; set; }
        [DataMember()]
        public string strInvoiceNumber { get; set; }

        [DataMember()]
        public string strShipViaCode { get; set; }

        [DataMember()]
        public string strShipToCode { get; set; }

        [DataMember()]
        public string strShipToCity { get; set; }

        [DataMember()]
        public string strShipToState { get; set; }

        [DataMember()]
        public DateTime dtCreatedDate { get; set; }

        /// <summary>
        /// Unset dates are DateTime.MinValue, and nothing here checks that dtStartDate is not after
        /// dtEndDate.
        /// </summary>
        [DataMember()]
        public DateTime dtStartDate { get; set; }

        [DataMember()]
        public DateTime dtEndDate { get; set; }

    }
}
