using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    /// <summary>
    /// Entity to store package item details.
    /// </summary>
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityLineItem
    {


        /// <summary>
        /// Lot Number for the item on Lot tracked Items (LBM)
        /// </summary>
        [DataMember()]
        public string strLotID { get; set; }

        [DataMember()]
        public string strItemNumber { get; set; }

        /// <summary>
        /// This is Int64, while intTotalItemQuantity and intOrderedQuantity are Int32. Assigning it
        /// to either needs an explicit cast, and values above 2,147,483,647 do not fit.
        /// </summary>
        [DataMember()]
        public Int64 intItemQuantityPerPackage { get; set; }

        [DataMember()]
        public string strDeliveryDocNumber { get; set; }

        /// <summary>
        /// Separate from strISBN further down. Each is serialized on its own, so a sender may fill
        /// either one.
        /// </summary>
        [DataMember()]
        public string ISBN { get; set; }

        [DataMember()]
        public string strItemReference { get; set; }

        [DataMember()]
        public Int32 intTotalItemQuantity { get; set; }

        /// <summary>
        /// Gets or sets the item description.
        /// </summary>
        /// <value>The item description.</value>
        [DataMember()]
        public string strItemDescription { get; set; }

        /// <summary>
        /// This number is a value that designates how many items we are looking to sell, invoiced units, and indicates the total number of order units within the code.
        /// </summary>
        [DataMember()]
        public Int32 intOrderedQuantity { get; set; }
        /// <summary>
        /// Warehouse Number field that can be passed to order query to get restrict to particular warehouse inventory.
        /// </summary>
        [DataMember()]
        public string strWarehouseID { get; set; }


        /// <summary>
        /// The location of an item in the warehouse is listed in the attribute Location.
        /// </summary>
        [DataMember()]
        public string strLocationID { get; set; }
        /// <summary>
        /// The line key of an Order can be found in this field
        /// </summary>
        [DataMember()]
        public string strLineKey { get; set; }
        /// <summary>
        /// Indicates the type of distribution required. DCI-Direct Cross Import, CI-Cross Import, DC-Distribution Center, INLAND-Inland Transfer, WS -WholeSale, VALUE-Value Added Services.
        /// </summary>
        [DataMember()]
        public eDistributionType DistributionType { get; set; }

        /// <summary>
        /// flag to indicate if the lineitem is hazardous material
        /// </summary>
        [DataMember()]
        public bool blnHazardousMaterial { get; set; }

        /// <summary>
        /// Not tied to blnHazardousMaterial: the flag can be true while this list is null or empty,
        /// and the reverse can also happen.
        /// </summary>
        [DataMember()]
        public List<EntityHazardousCommodities> HazardousCommodities { get; set; }

        [DataMember()]
        public List<EntityLineItemLot> lstLineItemLot { get; set; }

        /// <summary>
        /// Available and used serial numbers are independent lists. Nothing here stops a number
        /// from appearing in both, or twice in one list.
        /// </summary>
        [DataMember()]
        public List<EntityLineItemSerialNumber> lstAvailableSerialNumbers { get; set; }

        [DataMember()]
        public List<EntityLineItemSerialNumber> lstUsedSerialNumbers { get; set; }

        /// <summary>
        /// The line item carries no weight unit of its own.
        /// </summary>
        [DataMember()]
        public double dblPieceWeight { get; set; }

        [DataMember()]
        public string strOrderedUnitOfMeasure { get; set; }

        [DataMember()]
        public List<string> lstBinNumber { get; set; }

        /// <summary>
        /// A plain list of lot numbers that sits alongside the single strLotID and the structured
        /// lstLineItemLot. The three are not kept in step here.
        /// </summary>
        [DataMember()]
        public List<string> lstLotNumber { get; set; }

        /// <summary>
        /// Distinct from objInternationalDetails.dblDeclaredValue; neither is derived from the
        /// other here.
        /// </summary>
        [DataMember()]
        public double dblPieceValue { get; set; }

        /// <summary>
        /// This entity retains the international trade clearance requirements.
        /// </summary>
        [DataMember()]
        public EntityLineItemInternationalDetails objInternationalDetails { get; set; }

        [DataMember()]
        public string strLineItemNMFC { get; set; }

        [DataMember()]
        public string strLineItemSub { get; set; }

        [DataMember()]
        public string strLineItemClass { get; set; }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        [DataMember()]
        public double dblHeight { get; set; }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>The length.</value>
        [DataMember()]
        public double dblLength { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        [DataMember()]
        public double dblWidth { get; set; }

        /// <summary>
        /// Gets or sets the string FSC.
        /// </summary>
        /// <value>The string FSC.</value>
        [DataMember()]
        public string strFSC { get; set; }

        /// <summary>
        /// Gets or sets the string ISBN.
        /// </summary>
        /// <value>The string ISBN.</value>
        [DataMember()]
        public string strISBN { get; set; }


        /// <summary>
        /// Gets or sets the string job number.
        /// </summary>
        /// <value>The string job number.</value>
        [DataMember()]
        public string strJobNumber { get; set; }

        /// <summary>
        /// Gets or sets the string po number.
        /// </summary>
        /// <value>The string po number.</value>
        [DataMember()]
        public string strPoNumber { get; set; }

        /// <summary>
        /// Gets or sets the int balance quantity.
        /// </summary>
        /// <value>The int balance quantity.</value>
        [DataMember()]
        public Int32 intBalanceQuantity { get; set; }

    }
}
