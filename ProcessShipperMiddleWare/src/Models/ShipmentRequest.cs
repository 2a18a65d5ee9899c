using System;

namespace ProcessShipperMiddleWare.Models
{
    /// <summary>
    /// Unified request model for shipment data.
    ///
    /// Field mapping to database columns:
    ///   OrderNumber         -> MIVATRA_ORDER_SHIPMENT.ORDER_NUMBER  &amp;  MIVATRA_ORDER_SHIPMENT_LISTITEM.ORDER_NUMBER
    ///   OrderListItemId     -> MIVATRA_ORDER_SHIPMENT_LISTITEM.ORDER_LISTITEM_ID
    ///   ShipmentDate        -> MIVATRA_SHIPPING.SHIPMENT_DATE
    ///   ShipmentJson        -> MIVATRA_ORDER_SHIPMENT.SHIPMENT_JSON
    ///   TrackingNumber      -> MIVATRA_ORDER_SHIPMENT.TRACKINGNUMBER / MIVATRA_ORDER_SHIPMENT_LISTITEM.TRACKING_NUMBER  &amp;  MIVATRA_SHIPPING_PACKAGE.TRACKING_NUMBER
    ///   CarrierId           -> MIVATRA_SHIPPING.CARRIER_ID
    ///   TotalOrderQuantity  -> MIVATRA_SHIPPING.TOTAL_ORDER_QUANTITY  &amp;  MIVATRA_SHIPPING_PACKAGE.ORDER_QUANTITY
    ///   TotalShipmentWeight -> MIVATRA_SHIPPING.TOTAL_SHIPMENT_WEIGHT  &amp;  MIVATRA_SHIPPING_PACKAGE.SHIPMENT_WEIGHT
    ///   TotalShipmentCost   -> MIVATRA_SHIPPING.TOTAL_SHIPMENT_COST  &amp;  MIVATRA_SHIPPING_PACKAGE.SHIPMENT_COST
    ///   TotalShipmentPackages -> MIVATRA_SHIPPING.TOTAL_SHIPMENT_PACKAGES
    ///   PackageSize              -> MIVATRA_SHIPPING_PACKAGE.PACKAGE_SIZE
    ///   ShippingChargesPublished -> MIVATRA_SHIPPING_PACKAGE.SHIPPING_CHARGES_PUBLISHED
    ///   DateAdded / DateUpdated  -> MIVATRA_SHIPPING.DATE_ADDED/DATE_UPDATED  &amp;  MIVATRA_SHIPPING_PACKAGE.DATE_ADDED/DATE_UPDATED
    /// </summary>
    public class ShipmentRequest
    {
        // MIVATRA_ORDER_SHIPMENT
        public string OrderNumber { get; set; }
        public string OrderListItemId { get; set; }
        /// <summary>
        /// Not read by the repository. The header's shipment number is always a new GUID.
        /// </summary>
        public string ShipmentNumber { get; set; }
        /// <summary>
        /// Not read by the repository. The header status is always written as 1 and the process
        /// flag as 0.
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// Written to MIVATRA_SHIPPING.SHIPMENT_DATE. The header row's SHIPMENT_DATE uses the
        /// server clock, not this value.
        /// </summary>
        public DateTime ShipmentDate { get; set; }
        public string ShipmentJson { get; set; }
        public int Process { get; set; }
        public string TrackingNumber { get; set; }

        // MIVATRA_SHIPPING
        public int CarrierId { get; set; }
        public int TotalOrderQuantity { get; set; }
        public decimal TotalShipmentWeight { get; set; }
        public decimal TotalShipmentCost { get; set; }
        /// <summary>
        /// Written only to the package row, not to MIVATRA_SHIPPING.
        /// </summary>
        public decimal ShippingChargesPublished { get; set; }
        public int TotalShipmentPackages { get; set; }

        // MIVATRA_SHIPPING_PACKAGE
        public string PackageSize { get; set; }

        /// <summary>
        /// Set from the MIVATRA_SHIPPING_ID returned by InsertMivatraShipping.
        /// Not part of the inbound request payload.
        /// </summary>
        public int MIVATRAShippingId { get; set; }

        /// <summary>
        /// Taken from the request as-is for both shipping and package rows. The repository does not
        /// default them to the current time.
        /// </summary>
        public DateTime DateAdded { get; set; }
        public DateTime DateUpdated { get; set; }
    }
}
