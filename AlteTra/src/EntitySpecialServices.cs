/*
 * Maps an XML configuration of special services onto objects for XmlSerializer. The root
 * EntitySpecialServices element becomes EntitySpecialServices1, which holds repeated
 * SpecialService elements, one Groups element and a Miscs list. Each SpecialService, and each
 * Integration nested under it, describes a control through attributes and through child
 * DDLBinding, GridBinding and AutoPostBack elements, so both levels share the same binding types.
 * XML names are matched case-sensitively against the strings in the Xml attributes, not against
 * the property names. A missing attribute leaves a string null and a bool false, and a missing
 * single element leaves its property null.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace AlteTra
{
    #region Classes
    /// <summary>
    /// One entry of an Integrations list. It repeats most SpecialService attributes and adds
    /// CarrierCode, PackingMode, OverrideDescription and an ExcludeServices child element.
    /// </summary>
    [XmlRoot( ElementName = "Integration" )]
    public class Integration
    {
        [XmlAttribute( AttributeName = "Code" )]
        public string Code { set; get; }

        [XmlAttribute( AttributeName = "PackingMode" )]
        public string PackingMode { set; get; }

        [XmlAttribute( AttributeName = "ControlType" )]
        public string ControlType { set; get; }

        [XmlAttribute( AttributeName = "OverrideDescription" )]
        public string OverrideDescription { set; get; }

        [XmlAttribute( AttributeName = "CarrierCode" )]
        public string CarrierCode { set; get; }

        [XmlElement( ElementName = "DDLBinding" )]
        public DDLBinding DDLBinding { set; get; }

        [XmlAttribute( AttributeName = "SQLQuery" )]
        public string SQLQuery { set; get; }

        [XmlElement( ElementName = "GridBinding" )]
        public GridBinding GridBinding { set; get; }
        /// <summary>
        /// ExcludeServices has a single CarrierService property, so it reads one CarrierService
        /// child rather than a list.
        /// </summary>
        [XmlElement( ElementName = "ExcludeServices" )]
        public ExcludeServices ExcludeServices { set; get; }

        [XmlAttribute( AttributeName = "IsAutoPostback" )]
        public bool IsAutoPostback { set; get; }

        [XmlElement( ElementName = "AutoPostBack" )]
        public AutoPostBack AutoPostBack { set; get; }

        [XmlAttribute( AttributeName = "Disabled" )]
        public bool Disabled { get; set; }

        [XmlAttribute( AttributeName = "LocalServiceCode" )]
        public string LocalServiceCode { get; set; }

        [XmlAttribute( AttributeName = "Value" )]
        public string Value { set; get; }

        /// <summary>
        /// The attribute name is spelled Shippinglevel with a lower-case l. Because XML names are
        /// case-sensitive, an attribute written ShippingLevel would not bind here and the property
        /// would stay null.
        /// </summary>
        [XmlAttribute( AttributeName = "Shippinglevel" )]
        public string Shippinglevel { get; set; }
    }

    [XmlRoot( ElementName = "CarrierService" )]
    public class CarrierService
    {
        [XmlAttribute( AttributeName = "Code" )]
        public string Code { get; set; }
    }

    /// <summary>
    /// Wraps exactly one CarrierService element, read through its Code attribute.
    /// </summary>
    [XmlRoot( ElementName = "ExcludeServices" )]
    public class ExcludeServices
    {
        [XmlElement( ElementName = "CarrierService" )]
        public CarrierService CarrierService { get; set; }
    }

    /// <summary>
    /// PostBackControl is a List marked XmlElement, so each PostBackControl child of AutoPostBack
    /// becomes a list item directly, with no extra wrapper element.
    /// </summary>
    [XmlRoot( ElementName = "AutoPostBack" )]
    public class AutoPostBack
    {
        [XmlElement( ElementName = "PostBackControl" )]
        public List<PostBackControl> PostBackControl { set; get; }
    }

    [XmlRoot( ElementName = "PostBackControl" )]
    public class PostBackControl
    {
        [XmlAttribute( AttributeName = "ControlCode" )]
        public string ControlCode { set; get; }

        [XmlAttribute( AttributeName = "ActionCode" )]
        public string ActionCode { set; get; }
    }

    /// <summary>
    /// Integration elements sit directly under Integrations, one list item per element. The nesting
    /// runs SpecialService, then Integrations, then Integration.
    /// </summary>
    [XmlRoot( ElementName = "Integrations" )]
    public class Integrations
    {
        [XmlElement( ElementName = "Integration" )]
        public List<Integration> Integration { set; get; }
    }
    #endregion

    #region Classes
    /// <summary>
    /// Describes one special service through Code, Description, ControlType, GroupCode and other
    /// attributes, optional DDLBinding, GridBinding and AutoPostBack children, and an Integrations
    /// element holding its per-integration entries.
    /// </summary>
    [XmlRoot( ElementName = "SpecialService" )]
    public class SpecialService
    {
        [XmlElement( ElementName = "Integrations" )]
        public Integrations Integrations { set; get; }

        [XmlAttribute( AttributeName = "Code" )]
        public string Code { set; get; }

        [XmlAttribute( AttributeName = "Description" )]
        public string Description { set; get; }

        [XmlAttribute( AttributeName = "ControlType" )]
        public string ControlType { set; get; }

        [XmlAttribute( AttributeName = "GroupCode" )]
        public string GroupCode { set; get; }

        [XmlElement( ElementName = "DDLBinding" )]
        public DDLBinding DDLBinding { set; get; }

        [XmlAttribute( AttributeName = "SQLQuery" )]
        public string SQLQuery { set; get; }

        [XmlElement( ElementName = "GridBinding" )]
        public GridBinding GridBinding { set; get; }

        [XmlAttribute( AttributeName = "Value" )]
        public string Value { get; set; }

        [XmlAttribute( AttributeName = "IsAutoPostback" )]
        public bool IsAutoPostback { set; get; }

        [XmlElement( ElementName = "AutoPostBack" )]
        public AutoPostBack AutoPostBack { set; get; }

        [XmlAttribute( AttributeName = "Disabled" )]
        public bool Disabled { get; set; }

        [XmlAttribute( AttributeName = "LocalServiceCode" )]
        public string LocalServiceCode { get; set; }

        [XmlAttribute( AttributeName = "Shippinglevel" )]
        public string Shippinglevel { get; set; }
    }
    #endregion

    #region Classes
    /// <summary>
    /// Names the TextField and ValueField for a drop-down binding. Both are plain attribute
    /// strings, and nothing here checks them against any data.
    /// </summary>
    [XmlRoot( ElementName = "DDLBinding" )]
    public class DDLBinding
    {
        [XmlAttribute( AttributeName = "TextField" )]
        public string TextField { set; get; }

        [XmlAttribute( AttributeName = "ValueField" )]
        public string ValueField { set; get; }
    }

    /// <summary>
    /// One grid column binding: ColumnName, ControlType, SQLQuery and ParentCode as attributes, an
    /// optional nested DDLBinding, and a list of BindingValue children.
    /// </summary>
    [XmlRoot( ElementName = "Binding" )]
    public class Binding
    {
        [XmlAttribute( AttributeName = "ColumnName" )]
        public string ColumnName { set; get; }

        [XmlAttribute( AttributeName = "ControlType" )]
        public string ControlType { set; get; }

        [XmlElement( ElementName = "DDLBinding" )]
        public DDLBinding DDLBinding { set; get; }

        [XmlAttribute( AttributeName = "SQLQuery" )]
        public string SQLQuery { set; get; }

        /// <summary>
        /// Each BindingValue element under a Binding is read in document order as one ID and Value
        /// pair.
        /// </summary>
        [XmlElement( ElementName = "BindingValue" )]
        public List<BindingValue> BindingValue { get; set; }

        [XmlAttribute( AttributeName = "ParentCode" )]
        public string ParentCode { set; get; }
    }

    [XmlRoot( ElementName = "BindingValue" )]
    public class BindingValue
    {
        [XmlAttribute( AttributeName = "ID" )]
        public string ID { set; get; }

        [XmlAttribute( AttributeName = "Value" )]
        public string Value { set; get; }
    }

    /// <summary>
    /// Binding elements appear directly under GridBinding, and each is read as one list item in
    /// document order.
    /// </summary>
    [XmlRoot( ElementName = "GridBinding" )]
    public class GridBinding
    {
        [XmlElement( ElementName = "Binding" )]
        public List<Binding> Binding { set; get; }
    }

    [XmlRoot( ElementName = "Group" )]
    public class Group
    {
        [XmlAttribute( AttributeName = "Code" )]
        public string Code { set; get; }

        [XmlAttribute( AttributeName = "Name" )]
        public string Name { set; get; }

    }

    /// <summary>
    /// Groups holds a single Group property rather than a list, so each Groups element yields one
    /// Code and Name pair.
    /// </summary>
    [XmlRoot( ElementName = "Groups" )]
    public class Groups
    {
        [XmlElement( ElementName = "Group" )]
        public Group Group { set; get; }
    }

    /// <summary>
    /// Misc children are read in order into the list, each carrying an ID and Value attribute pair.
    /// </summary>
    [XmlRoot( ElementName = "Miscs" )]
    public class Miscs
    {
        [XmlElement( ElementName = "Misc" )]
        public List<Misc> Misc { set; get; }
    }

    [XmlRoot( ElementName = "Misc" )]
    public class Misc
    {
        [XmlAttribute( AttributeName = "ID" )]
        public string ID { set; get; }

        [XmlAttribute( AttributeName = "Value" )]
        public string Value { set; get; }

    }
    #endregion

    /// <summary>
    /// The class name ends in 1, but XmlRoot maps it to the EntitySpecialServices element. A
    /// document with a different root name fails to deserialize, and SpecialService elements sit
    /// directly under that root with no wrapper.
    /// </summary>
    [XmlRoot( ElementName = "EntitySpecialServices" )]
    public class EntitySpecialServices1
    {
        [XmlElement( ElementName = "SpecialService" )]
        public List<SpecialService> SpecialService { get; set; }

        [XmlElement( ElementName = "Groups" )]
        public Groups Groups { set; get; }

        [XmlElement( ElementName = "Miscs" )]
        public Miscs Miscs { get; set; }

    }
}
