/*
 * Maps a carrier configuration XML document onto objects for XmlSerializer.
 * EntityCarrierConfiguration is the root, and each child element fills the property whose
 * XmlElement name matches it exactly. Plain settings are read as strings, ints, bools or a
 * DateTime. Coded choices use DDLObject, which holds a Code attribute and the element's text, and
 * the plant uses Plant with an integer ID attribute. Nothing here checks the values, and an absent
 * element leaves its property at its default: objects null, bools false and numbers zero.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlteTra
{
   /// <summary>
   /// XmlRoot only matters when a Plant is the document root; for the Plant property below, the
   /// element name comes from that property's XmlElement. For example, &lt;Plant
   /// ID="3"&gt;North&lt;/Plant&gt; gives ID 3 and Text "North".
   /// </summary>
   [XmlRoot(ElementName="Plant")]
    public class Plant{
		/// <summary>
		/// Parsed as an int, so a non-numeric or empty ID makes the whole deserialization fail; a
		/// missing attribute just leaves 0.
		/// </summary>
		[XmlAttribute(AttributeName="ID")]
		public int ID { get; set; }
		/// <summary>
		/// Receives the text between the start and end tags, so the ID and its label travel in one
		/// element.
		/// </summary>
		[XmlText]
		public string Text { get; set; }
	}

   /// <summary>
   /// Shared shape for every coded setting below: the Code attribute fills Code and the text
   /// between the tags fills Text. For example, &lt;Environment
   /// Code="T"&gt;Test&lt;/Environment&gt; gives Code "T" and Text "Test".
   /// </summary>
   [XmlRoot(ElementName="DDLObject")]
    public class DDLObject{
		/// <summary>
		/// Kept as a string, so codes are neither checked nor converted while loading.
		/// </summary>
		[XmlAttribute(AttributeName="Code")]
		public string Code { get; set; }
		[XmlText]
		public string Text { get; set; }
	}

   /// <summary>
   /// Deserializing requires the root element to be named EntityCarrierConfiguration in no
   /// namespace; any other root name, or a default namespace on the root, makes XmlSerializer
   /// throw.
   /// </summary>
   [XmlRoot(ElementName = "EntityCarrierConfiguration")]
   public class EntityCarrierConfiguration
   {
      [XmlElement(ElementName = "Culture")]
      public string Culture { get; set; }
      /// <summary>
      /// A missing element leaves 0; a non-integer value makes the load fail.
      /// </summary>
      [XmlElement(ElementName = "CarrierConfigID")]
      public int CarrierConfigID { get; set; }
      /// <summary>
      /// Null when the document has no Plant element, so readers must check it before using ID or
      /// Text.
      /// </summary>
      [XmlElement(ElementName = "Plant")]
      public Plant Plant { get; set; }
      [XmlElement(ElementName = "CarrierName")]
      public string CarrierName { get; set; }
      [XmlElement(ElementName = "IntegrationName")]
      public DDLObject IntegrationName { get; set; }
      [XmlElement(ElementName = "CarrierType")]
      public DDLObject CarrierType { get; set; }
      [XmlElement(ElementName = "IntegrationType")]
      public DDLObject IntegrationType { get; set; }
      [XmlElement(ElementName = "CarrierCode")]
      public string CarrierCode { get; set; }
      [XmlElement(ElementName = "Environment")]
      public DDLObject Environment { get; set; }
      [XmlElement(ElementName = "WebAddress")]
      public string WebAddress { get; set; }
      [XmlElement(ElementName = "LoginToken")]
      public string LoginToken { get; set; }
      [XmlElement(ElementName = "AccountNo")]
      public string AccountNo { get; set; }
      [XmlElement(ElementName = "UserId")]
      public string UserId { get; set; }
      [XmlElement(ElementName = "Password")]
      public string Password { get; set; }
      [XmlElement(ElementName = "SCAC")]
      public string SCAC { get; set; }
      [XmlElement(ElementName = "TokenSession")]
      public string TokenSession { get; set; }
      /// <summary>
      /// Parsed as an XML dateTime: an absent element leaves DateTime.MinValue, while an empty or
      /// malformed value makes the load fail.
      /// </summary>
      [XmlElement(ElementName = "TokenSessionTime")]
      public DateTime TokenSessionTime { get; set; }
      /// <summary>
      /// XmlElement on a list means there is no wrapper element. Each repeated
      /// &lt;CollectionNumber&gt; sibling becomes one entry, so three such elements give a
      /// three-item list in document order.
      /// </summary>
      [XmlElement(ElementName = "CollectionNumber")]
      public List<DDLObject> CollectionNumber { get; set; }
      [XmlElement(ElementName = "RatingMethod")]
      public DDLObject RatingMethod { get; set; }
      [XmlElement(ElementName = "InsuranceCurrencyType")]
      public DDLObject InsuranceCurrencyType { get; set; }
      [XmlElement(ElementName = "LabelOptions")]
      public DDLObject LabelOptions { get; set; }
      [XmlElement(ElementName = "BrokerName")]
      public DDLObject BrokerName { get; set; }
      /// <summary>
      /// Bool elements accept only true, false, 1 or 0, case-sensitively, so "True" makes the load
      /// fail; an absent element leaves false. The same holds for every bool setting here.
      /// </summary>
      [XmlElement(ElementName = "blnUseBillTo")]
      public bool blnUseBillTo { get; set; }
      [XmlElement(ElementName = "WeightType")]
      public DDLObject WeightType { get; set; }
      [XmlElement(ElementName = "DimensionType")]
      public DDLObject DimensionType { get; set; }
      [XmlElement(ElementName = "PostalCodeType")]
      public DDLObject PostalCodeType { get; set; }
      [XmlElement(ElementName = "Rates")]
      public DDLObject Rates { get; set; }
      [XmlElement(ElementName = "PackingMode")]
      public DDLObject PackingMode { get; set; }
      [XmlElement(ElementName = "RateType")]
      public DDLObject RateType { get; set; }
      [XmlElement(ElementName = "blnUseSSL")]
      public bool blnUseSSL { get; set; }
      [XmlElement(ElementName = "RatingType")]
      public DDLObject RatingType { get; set; }
      [XmlElement(ElementName = "blnPrintBOL")]
      public bool blnPrintBOL { get; set; }
      [XmlElement(ElementName = "blnExpressShipper")]
      public bool blnExpressShipper { get; set; }
      [XmlElement(ElementName = "ExpressShipperURL")]
      public string ExpressShipperURL { get; set; }
      /// <summary>
      /// ElementName fixes the XML name, so renaming the property keeps existing documents loading,
      /// while changing ElementName would stop them from matching.
      /// </summary>
      [XmlElement(ElementName = "blnIsCallForEachPacakge")]
      public bool blnIsCallForEachPacakge { get; set; }
      [XmlElement(ElementName = "LicenseNo")]
      public string LicenseNo { get; set; }
      [XmlElement(ElementName = "HighValueReportsToPrint")]
      public string HighValueReportsToPrint { get; set; }
      /// <summary>
      /// The tier, weight-break and surcharge settings are held as strings, so nothing is parsed on
      /// load; readers must convert them and deal with malformed text themselves.
      /// </summary>
      [XmlElement(ElementName = "HundredWeightTier")]
      public string HundredWeightTier { get; set; }
      [XmlElement(ElementName = "WeightBreakGround")]
      public string WeightBreakGround { get; set; }
      [XmlElement(ElementName = "WeightBreakAir")]
      public string WeightBreakAir { get; set; }
      [XmlElement(ElementName = "FuelSurchargeGround")]
      public string FuelSurchargeGround { get; set; }
      [XmlElement(ElementName = "FuelSurchargeAir")]
      public string FuelSurchargeAir { get; set; }
      [XmlElement(ElementName = "ServerPath")]
      public string ServerPath { get; set; }
      /// <summary>
      /// Also a string, so the port is not checked or converted when loading.
      /// </summary>
      [XmlElement(ElementName = "PortNumber")]
      public string PortNumber { get; set; }
      [XmlElement(ElementName = "CostCenter")]
      public string CostCenter { get; set; }
      [XmlElement(ElementName = "MeterNumber")]
      public string MeterNumber { get; set; }
      [XmlElement(ElementName = "PostageAmount")]
      public string PostageAmount { get; set; }
      [XmlElement(ElementName = "OriginalPassPhrase")]
      public string OriginalPassPhrase { get; set; }
      [XmlElement(ElementName = "NewPassPhrase")]
      public string NewPassPhrase { get; set; }
      [XmlElement(ElementName = "LocationID")]
      public string LocationID { get; set; }
      [XmlElement(ElementName = "ServerURL")]
      public string ServerURL { get; set; }
      [XmlElement(ElementName = "DefaultPhoneNumber")]
      public string DefaultPhoneNumber { get; set; }
      [XmlElement(ElementName = "blnPrintCartonLabel")]
      public bool blnPrintCartonLabel { get; set; }
      /// <summary>
      /// Both times are plain strings, and no time format is enforced when loading.
      /// </summary>
      [XmlElement(ElementName = "EarliestTime")]
      public string EarliestTime { get; set; }
      [XmlElement(ElementName = "LatestTime")]
      public string LatestTime { get; set; }
      [XmlElement(ElementName = "blnNegotiatedRatesActive")]
      public bool blnNegotiatedRatesActive { get; set; }
      [XmlElement(ElementName = "blnPaperlessInvoicing")]
      public bool blnPaperlessInvoicing { get; set; }
      [XmlElement(ElementName = "blnPrintCommercialInvoiceForPaperlessInvoicing")]
      public bool blnPrintCommercialInvoiceForPaperlessInvoicing { get; set; }
      [XmlElement(ElementName = "blnManifest")]
      public bool blnManifest { get; set; }
      [XmlElement(ElementName = "blnManifestBatch")]
      public bool blnManifestBatch { get; set; }
      [XmlElement(ElementName = "blnHundredWeight")]
      public bool blnHundredWeight { get; set; }
      [XmlElement(ElementName = "blnSubClass")]
      public bool blnSubClass { get; set; }
      [XmlElement(ElementName = "blnMILabelCN22Indicator")]
      public bool blnMILabelCN22Indicator { get; set; }
      [XmlElement(ElementName = "blnEnableFreightShipment")]
      public bool blnEnableFreightShipment { get; set; }
      [XmlElement(ElementName = "blnPrintFreightLabel")]
      public bool blnPrintFreightLabel { get; set; }
      [XmlElement(ElementName = "blnConsolidationServices")]
      public bool blnConsolidationServices { get; set; }
      [XmlElement(ElementName = "blnThirdPartyEstimate")]
      public bool blnThirdPartyEstimate { get; set; }
      [XmlElement(ElementName = "blnAuthorizedForSmartPost")]
      public bool blnAuthorizedForSmartPost { get; set; }
      [XmlElement(ElementName = "blnCloseCarrier")]
      public bool blnCloseCarrier { get; set; }
      /// <summary>
      /// Like every DDLObject setting, this is null when its element is absent, so reading Code or
      /// Text needs a null check first.
      /// </summary>
      [XmlElement(ElementName = "DefaultFreightClass")]
      public DDLObject DefaultFreightClass { get; set; }
      [XmlElement(ElementName = "ReferenceField1")]
      public DDLObject ReferenceField1 { get; set; }
      [XmlElement(ElementName = "ReferenceField2")]
      public DDLObject ReferenceField2 { get; set; }
      [XmlElement(ElementName = "ReferenceField3")]
      public DDLObject ReferenceField3 { get; set; }
      /// <summary>
      /// Ref3 is an element separate from ReferenceField3; a document holding only one of them
      /// fills only that property.
      /// </summary>
      [XmlElement(ElementName = "Ref3")]
      public DDLObject Ref3 { get; set; }
      [XmlElement(ElementName = "ReferenceField4")]
      public DDLObject ReferenceField4 { get; set; }
      [XmlElement(ElementName = "ReferenceField5")]
      public DDLObject ReferenceField5 { get; set; }
      [XmlElement(ElementName = "WebServiceType")]
      public DDLObject WebServiceType { get; set; }
      [XmlElement(ElementName = "Endorsement")]
      public DDLObject Endorsement { get; set; }
      [XmlElement(ElementName = "SubClassValues")]
      public DDLObject SubClassValues { get; set; }
      [XmlElement(ElementName = "DropOffType")]
      public DDLObject DropOffType { get; set; }
      [XmlElement(ElementName = "AncillaryEndorsements")]
      public DDLObject AncillaryEndorsements { get; set; }
      [XmlElement(ElementName = "Hubs")]
      public DDLObject Hubs { get; set; }
      [XmlElement(ElementName = "InsuranceType")]
      public DDLObject InsuranceType { get; set; }
      [XmlElement(ElementName = "PrinterType")]
      public DDLObject PrinterType { get; set; }
      /// <summary>
      /// An empty &lt;XMLType/&gt; element still yields a DDLObject, but with no Code, which
      /// differs from the element being absent.
      /// </summary>
      [XmlElement(ElementName = "XMLType")]
      public DDLObject XMLType { get; set; }
      [XmlElement(ElementName = "blnDefaultAccount")]
      public bool blnDefaultAccount { get; set; }
      [XmlElement(ElementName = "blnCalcMiniWeightBreak")]
      public bool blnCalcMiniWeightBreak { get; set; }
      [XmlElement(ElementName = "RateSource")]
      public DDLObject RateSource { get; set; }
      [XmlElement(ElementName = "blnNewSplService")]
      public bool blnNewSplService { get; set; }
      [XmlElement(ElementName = "blnCloseforlunch")]
      public bool blnCloseforlunch { get; set; }
      [XmlElement(ElementName = "LabelType")]
      public DDLObject LabelType { get; set; }
      /// <summary>
      /// CustomerId and FOCAccountNo stay strings, so leading zeros or letters survive loading
      /// unchanged.
      /// </summary>
      [XmlElement(ElementName = "CustomerId")]
      public string CustomerId { get; set; }
      [XmlElement(ElementName = "FOCAccountNo")]
      public string FOCAccountNo { get; set; }
      /// <summary>
      /// XmlSerializer ignores unknown elements by default, so an element name in the input that
      /// does not match exactly leaves its property at its default and raises no error.
      /// </summary>
      [XmlElement(ElementName = "blnBlindShipping")]
      public bool blnBlindShipping { get; set; }
   }
}
