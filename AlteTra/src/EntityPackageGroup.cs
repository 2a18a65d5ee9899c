/*
 * One group of packages inside a container, held in EntityContainer.lstPackageGroup, with its own
 * line items in lstLineItem.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityPackageGroup
    {
        [DataMember()]
        public string strPackageGroupID { get; set; }

        /// <summary>
        /// Totals and per-package values sit side by side, and nothing here derives one from the
        /// other, so a change to the package count leaves the totals as they were.
        /// </summary>
        [DataMember()]
        public Int32 intTotalQuantity { get; set; }

        [DataMember()]
        public double dblTotalWeight { get; set; }

        [DataMember()]
        public Int32 intTotalNumberOfPackages { get; set; }

        [DataMember()]
        public Int32 intTotalPerPackageItemQuantity { get; set; }

        [DataMember()]
        public double dblPerPackageWeight { get; set; }

        [DataMember()]
        public PackageGroupType objPackageGroupType { get; set; }

        [DataMember()]
        public List<EntityLineItem> lstLineItem { get; set; }


    }
}
