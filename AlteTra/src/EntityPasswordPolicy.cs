/*
 * Password policy settings read from and written to XML by XmlSerializer under an
 * EntityPasswordPolicy root. Each property maps to an upper-case element of the same name. Two
 * flags turn the policy and expiry on, and the other members are integers with no range checks
 * here.
 */
using System;
using System.Xml.Serialization;

namespace AlteTra
{
    [XmlRoot(ElementName = "EntityPasswordPolicy")]
    public class EntityPasswordPolicy
    {
        /// <summary>
        /// An element missing from the XML leaves its property at the default, false or 0, so an
        /// absent element reads as switched off or as zero.
        /// </summary>
        [XmlElement(ElementName = "PWDPOLICYACTIVE")]
        public Boolean PWDPOLICYACTIVE { get; set; }
        [XmlElement(ElementName = "PWDEXPIRE")]
        public Boolean PWDEXPIRE { get; set; }
        [XmlElement(ElementName = "PWDEXPIREAGE")]
        public int PWDEXPIREAGE { get; set; }
        [XmlElement(ElementName = "PWDEXPIRENOTICE")]
        public int PWDEXPIRENOTICE { get; set; }
        [XmlElement(ElementName = "PWDHISTORY")]
        public int PWDHISTORY { get; set; }
        [XmlElement(ElementName = "PWDLOCK")]
        public int PWDLOCK { get; set; }
        [XmlElement(ElementName = "PWDMINLEN")]
        public int PWDMINLEN { get; set; }
        [XmlElement(ElementName = "PWDMAXLEN")]
        public int PWDMAXLEN { get; set; }
        [XmlElement(ElementName = "PWDUPPLEN")]
        public int PWDUPPLEN { get; set; }
        [XmlElement(ElementName = "PWDLOWLEN")]
        public int PWDLOWLEN { get; set; }
        [XmlElement(ElementName = "PWDNUMLEN")]
        public int PWDNUMLEN { get; set; }
        [XmlElement(ElementName = "PWDSPELEN")]
        public int PWDSPELEN { get; set; }
        [XmlElement(ElementName = "PWDUSERID")]
        public int PWDUSERID { get; set; }
        [XmlElement(ElementName = "PWDUSRNAME")]
        public int PWDUSRNAME { get; set; }
    }
}
