using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    /// <summary>
    /// Entity to store lot details.
    /// </summary>
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityLineItemLot
    {

        /// <summary>
        /// Gets or sets the lot ID.
        /// </summary>
        /// <value>The lot ID.</value>
        [DataMember()]
        public string strLotID { get; set; }

        /// <summary>
        /// Gets or sets the warehouse ID.
        /// </summary>
        /// <value>The warehouse ID.</value>
        [DataMember()]
        public string strWarehouseID { get; set; }

        /// <summary>
        /// Gets or sets the available quantity.
        /// </summary>
        /// <value>The available quantity.</value>
        [DataMember()]
        public Int64 intAvailableQuantity { get; set; }

        /// <summary>
        /// Gets or sets the used quantity.
        /// </summary>
        /// <value>The used quantity.</value>
        [DataMember()]
        public Int64 intUsedQuantity { get; set; }
    }
}
