using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AlteTra
{
    /// <summary>
    /// This entity acts as the container of the other used entities. A collection of tasks were controlled through various properties available for the package.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.entities.example/")]
    public class EntityContainer
    {
        /// <summary>
        /// Only members marked [DataMember] are serialized. DataContractSerializer does not run
        /// constructors, so any list or nested object the sender leaves out stays null, and value
        /// members stay at their type defaults.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string strInterfaceReference3 { get; set; }

        /// <summary>
        /// The identifier of the mother piece of a multi-piece shipment; null when unset.
        /// </summary>
        [DataMember()]
        public string strMotherPieceId { get; set; }

        /// <summary>
        /// ePackagingType has no [DataContract], so its values are written by member name. Renaming
        /// a member such as BAG changes the wire value, and payloads that use the old name fail to
        /// deserialize.
        /// </summary>
        [DataMember()]
        public ePackagingType objPackageType { get; set; }

        [DataMember()]
        public Int32 intCartonCount { get; set; }

        /// <summary>
        /// Null when the sender omits it; check it before reading its members.
        /// </summary>
        [DataMember()]
        public EntityPriorityAlert PriorityAlert { get; set; }

        /// <summary>
        /// This  allows for custom insurance to be applied.
        /// </summary>
        [DataMember()]
        public double dblInsuranceValue { get; set; }

        /// <summary>
        /// The total physical weight of the package. 
        /// </summary>
        [DataMember()]
        public PackageWeight objPackageWeight { get; set; }

        /// <summary>
        /// Add dry ice weight get or set
        /// </summary>
        [DataMember()]
        public PackageWeight objDryIceWeight { get; set; }

        /// <summary>
        /// Specifies the unique ID of an item.
        /// </summary>
        [DataMember()]
        public string strPieceNumber { get; set; }
        /// <summary>
        /// Specifies the pallet number (ID) that has been assigned to the package.
        /// </summary>
        [DataMember()]
        public Int64 intPalletID { get; set; }

        /// <summary>
        /// Specifies the alphanumeric string assigned to the package that can be used in Consolidation function to group multiple packages.
        /// </summary>
        [DataMember()]
        public string strContainerID { get; set; }

        /// <summary>
        /// A brief description of the package contents.
        /// </summary>
        [DataMember()]
        public string strPackaging { get; set; }

        /// <summary>
        /// Total package height.
        /// </summary>
        [DataMember()]
        public PackageDimension objPackageHeight { get; set; }

        /// <summary>
        /// Total package width.
        /// </summary>
        [DataMember()]
        public PackageDimension objPackageWidth { get; set; }

        /// <summary>
        /// Total package length.
        /// </summary>
        [DataMember()]
        public PackageDimension objPackageLength { get; set; }
        /// <summary>
        /// Property used to mention the UPS Packaging Type
        /// </summary>
        [DataMember()]
        public eUPSPackageType upsPackageType { get; set; }

        /// <summary>
        /// Property used to mention the USPS Packaging Type.
        /// </summary>
        [DataMember()]
        public eUSPSPackageType uspsPackageType { get; set; }

        /// <summary>
        /// Property used to mentioned the FedEx Packaging Type
        /// </summary>
        [DataMember()]
        public eFedexPackageType fedexPackageType { get; set; }

        /// <summary>
        /// Property used to mentioned the LTL Packaging Type
        /// </summary>
        [DataMember()]
        public eLTLPackageType ltlPackageType { get; set; }

        /// <summary>
        /// Property used to mentioned the other Packaging Types
        /// </summary>
        [DataMember()]
        public eOTHERPackageType otherPackageType { get; set; }


        /// <summary>
        /// This  sends a handling ID for the packages.
        /// </summary>
        [DataMember()]
        public Int64 intHandlingUnitID { get; set; }
        /// <summary>
        /// String.
        /// </summary>
        [DataMember()]
        public string strAlternatePackageID { get; set; }
        /// <summary>
        /// String.
        /// </summary>
        [DataMember()]
        public string strTrackingNumber { get; set; }
        /// <summary>
        /// String.
        /// </summary>
        [DataMember()]
        public string strDescription { get; set; }

        /// <summary>
        /// Specifies the shipping class of the package.
        /// </summary>
        [DataMember()]
        public string strShippingClass { get; set; }
        /// <summary>
        /// Populated via container service. Indicates the total weight of a package.
        /// </summary>
        [DataMember()]
        public double dblTotalWeight { get; set; }
        /// <summary>
        /// Specifies the length of the packaging.
        /// </summary>
        [DataMember()]
        public double dblLength { get; set; }
        /// <summary>
        /// Specifies the width of the packaging.
        /// </summary>
        [DataMember()]
        public double dblWidth { get; set; }
        /// <summary>
        /// Specifies the height of the packaging.
        /// </summary>
        [DataMember()]
        public double dblHeight { get; set; }

        /// <summary>
        /// Specifies the total quantity of all the items in the package.
        /// </summary>
        [DataMember()]
        public Int32 intTotalQuantity { get; set; }

        /// <summary>
        /// Set by the sender; nothing here derives it from lstPackageGroup.
        /// </summary>
        [DataMember()]
        public Int32 intTotalPackages { get; set; }


        /// <summary>
        /// This nests a package group to the container.
        /// </summary>
        [DataMember()]
        public List<EntityPackageGroup> lstPackageGroup { get; set; }

        /// <summary>
        /// Held as decimal, while EntityRates.dblCODAmount is double. Moving a value between them
        /// needs an explicit cast, and the double side may not hold exact cents.
        /// </summary>
        [DataMember()]
        public decimal dcmCODAmount { get; set; }

        /// <summary>
        /// true/false
        /// </summary>
        [DataMember()]
        public bool blnLargePackage { get; set; }

        /// <summary>
        /// This allows the Container to update the status.
        /// </summary>
        [DataMember()]
        public bool blnUpdateStatus { get; set; }

        /// <summary>
        /// Populated via Container. Indicates the total amount of charge for the physical transport of the package.
        /// </summary>
        [DataMember()]
        public EntityRates objRates { get; set; }

        /// <summary>
        /// References can be sent to keep track of orders.
        /// </summary>
        [DataMember()]
        public List<EntityReference> lstReference { get; set; }


        /// <summary>
        /// Independent of strLineItemNMFC on each line item; neither is copied from the other here.
        /// </summary>
        [DataMember()]
        public string strNMFC { get; set; }

        [DataMember()]
        public string strBoxType { get; set; }

        [DataMember()]
        public ContainerType objContainerType { get; set; }

        [DataMember()]
        public string strContainerReference { get; set; }

        /// <summary>
        /// Separate from objRates; nothing here sums the rates into this cost.
        /// </summary>
        [DataMember()]
        public double dblTotalContainerCost { get; set; }

        /// <summary>
        /// The element name is this property name exactly as spelled, so renaming it breaks
        /// existing payloads.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public eDimensionUnit ePacakgeDimensionUOM { get; set; }

        /// <summary>
        /// Enum form of the weight unit. WeightUOM below is a separate free-text member, and
        /// nothing here keeps the two consistent.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public eWeightUnit ePackageWeightUOM { get; set; }

        [System.Runtime.Serialization.DataMember()]
        public List<EntityReport> lstReport { get; set; }

        /// <summary>
        /// true/false
        /// </summary>
        [DataMember()]
        public Boolean DangerousGood { get; set; }

        /// <summary>
        /// Each carrier packaging enum is its own member and defaults to 0 when unset.
        /// </summary>
        [DataMember()]
        public eFedexFreightPackageType FedexFreightPackageType { get; set; }

        [DataMember()]
        public eFedexFreightShippingClass FedexFreightShippingClass { get; set; }


        /// <summary>
        /// Packaging Type
        /// </summary>
        [DataMember()]
        public string PackingType { get; set; }

        /// <summary>
        /// Packaging UOM
        /// </summary>
        [DataMember()]
        public string WeightUOM { get; set; }

        /// <summary>
        /// Packaging UOM
        /// </summary>
        [DataMember()]
        public string DimensionUOM { get; set; }

        /// <summary>
        /// LTLBOL is [Serializable] rather than a data contract, so DataContractSerializer writes
        /// its fields, not its properties, and the element names differ from the property names.
        /// </summary>
        [DataMember()]
        public List<LTLBOL> lstLtlBol { get; set; }

        /// <summary>
        /// A List does not stop duplicate keys; readers must decide which entry wins.
        /// </summary>
        [DataMember()]
        public List<KeyValue> SpecialServices { get; set; }

        /// <summary>
        /// Every member is a string, including box count, quantity and weight. Any arithmetic needs
        /// parsing first, and empty or non-numeric text has to be handled.
        /// </summary>
        [Serializable]
        public class LTLBOL
        {
            /// <summary>
            /// Gets or sets the string class.
            /// </summary>
            /// <value>The string class.</value>
            public string strClass { get; set; }

            /// <summary>
            /// Gets or sets the string box count.
            /// </summary>
            /// <value>The string box count.</value>
            public string strBoxCount { get; set; }

            /// <summary>
            /// Gets or sets the type of the string pack.
            /// </summary>
            /// <value>The type of the string pack.</value>
            public string strPackType { get; set; }

            /// <summary>
            /// Gets or sets the string qunatity.
            /// </summary>
            /// <value>The string qunatity.</value>
            public string strQunatity { get; set; }

            /// <summary>
            /// Gets or sets the string weight.
            /// </summary>
            /// <value>The string weight.</value>
            public string strWeight { get; set; }

            /// <summary>
            /// Gets or sets the string description.
            /// </summary>
            /// <value>The string description.</value>
            public string strDescription { get; set; }

            /// <summary>
            /// Gets or sets the string temp description.
            /// </summary>
            /// <value>The string temp description.</value>
            public string strTempDescription { get; set; }

            /// <summary>
            /// Gets or sets the string NMFC.
            /// </summary>
            /// <value>The string NMFC.</value>
            public string strNMFC { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether BLN hazardous.
            /// </summary>
            /// <value><c>true</c> if BLN hazardous; otherwise, <c>false</c>.</value>
            public bool blnHazardous { get; set; }

            /// <summary>
            /// Gets or sets the string handling unit ID.
            /// </summary>
            /// <value>The string handling unit ID.</value>
            public string strHandlingUnitID { get; set; }
        }

        /// <summary>
        /// Enum used to set what packaging type the package is
        /// </summary>
        public enum ePackagingType : byte
        {
            /// <summary>
            /// Set the package as a package
            /// </summary>
            Package = 0,
            /// <summary>
            /// Set the package as a pallet
            /// </summary>
            Pallet = 1,
            /// <summary>
            /// Set the package as a carton
            /// </summary>
            Carton = 2,
            /// <summary>
            /// Set the package as a bag
            /// </summary>
            BAG = 3,
            /// <summary>
            /// Set the package as a box
            /// </summary>
            BOX = 4
        }
    }
}
