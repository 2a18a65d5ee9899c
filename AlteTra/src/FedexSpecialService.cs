/*
 * Defines plain serializable records for shipment options, line items, customs paperwork and
 * key-value pairs, all under one data-contract namespace. FedexSpecialService gathers per-shipment
 * choices as independent flags, enums, strings and nested detail objects. InternationalEntity and
 * InvoiceCopy carry overlapping customs fields under different names, casing and types.
 * InterfaceLineItemDetails holds one EntityLineItemInternationalDetails and InternationalEntity
 * holds a list of them. No type here validates or links its fields, so every consistency rule
 * falls to the code that fills them. DataMember has no Name, so each property name is its element
 * name, and renaming one changes the wire format.
 */
using System;
using System.Collections.Generic;

namespace AlteTra
{
    /// <summary>
    /// Options for one shipment. Reference members such as the detail objects, the lists and
    /// HoldAtLocation start null, and bools start false. An untouched instance therefore sets
    /// nothing, and readers must null-check before descending into nested objects.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class FedexSpecialService
    {
        /// <summary>
        /// Object type as SpecialServiceTypes
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<eFedexSpecialServiceType> SpecialServiceType { get; set; }

        /// <summary>
        /// list of EmailNotification entity
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<EmailNotification> lstEmailNotification { get; set; }

        /// <summary>
        /// Null unless assigned. Like the other detail objects below, it is set separately from the
        /// SpecialServiceType list, and nothing here keeps the two consistent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DangerousGoods DangerousGoods { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlcoholDetails AlcoholDetails { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public InternationalTrafficInArmsRegulations InternationalTrafficInArmsRegulations { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public InternationalControlledExportService InternationalControlledExportService { get; set; }

        /// <summary>
        /// The property is named BatteryDetail while its type is BatteryDetails, so the singular
        /// form is the element name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BatteryDetails BatteryDetail { get; set; }

        /// <summary>
        /// Set separately from CODDetails and from the flat COD fields further down; nothing here
        /// creates CODDetails when the flag is true or clears it when false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool COD { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CODDetails CODDetails { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PendingShipment { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FreightGuarantee { get; set; }

        /// <summary>
        /// An address rather than a flag; null when none was assigned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityAddress HoldAtLocation { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaturdayPickUp { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FutureDayShipment { get; set; }

        /// <summary>
        /// This bool shares its name with the element type of lstEmailNotification; C# resolves the
        /// name by context, and the flag and the list are not linked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailNotification { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaturdayDelivery { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResidentDelivery { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SignatureFlag { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InsidePickup { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DryIce { get; set; }

        /// <summary>
        /// Kept as a string with no unit member beside it and independent of the DryIce flag, so it
        /// may hold text while DryIce is false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DryIceWeight { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InsideDelivery { get; set; }

        /// <summary>
        /// The six EmailToShipper and EmailToRecipent flags are independent bools, so a delivery or
        /// exception flag can be true while its base flag is false. The Recipent spelling is the
        /// element name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailToShipper { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailToShipperDelivery { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailToShipperException { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailToRecipent { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailToRecipentDelivery { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailToRecipentException { get; set; }

        /// <summary>
        /// An enum member left unset, or missing from incoming data, holds the enum's zero value;
        /// the same holds for SignatureOption, CODCollectionType and HomeDeliveryType.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eFedexReturnShipmentIndicator ReturnShipmentIndicator { get; set; }

        /// <summary>
        /// This enum, strSignatureOption below and SignatureFlag above are three separate members.
        /// None is computed from another, so code that sets one must also set any others its
        /// readers use.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eFedexSignatureOption SignatureOption { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strSignatureOption { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public eFedexCODCollectionType CODCollectionType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CODAddShippingHandling { get; set; }

        /// <summary>
        /// Currency code as free text; no format or length is checked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CODFundsCodeCurrencyCode { get; set; }

        /// <summary>
        /// A string, whereas InterfaceLineItemDetails holds a long for its handling unit, so
        /// matching the two needs a conversion.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HandlingUnitID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public eFedexHomeDeliveryType HomeDeliveryType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HomeDeliveryPhone { get; set; }

        /// <summary>
        /// A string rather than DateTime, so no date format is checked when it is set or
        /// serialized.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HomeDeliveryDate { get; set; }

        /// <summary>
        /// A string; any arithmetic on it needs parsing by the caller.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalCustomsValue { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BookingConfirmationNo { get; set; }

        /// <summary>
        /// Capitalized differently from InvoiceCopy.PaperlessInvoice, and XML element names are
        /// case-sensitive, so the two serialize as different elements.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PaperLessInvoice { get; set; }
    }

    /// <summary>
    /// A struct: assigning or passing it copies both members, and a default instance holds the
    /// enum's zero value and a null description.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public struct FedexWeight
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eFedexWeight eFedexWeight { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strFedexWeightDescription { get; set; }
    }

    /// <summary>
    /// Three free-text contact strings; none is required or format-checked.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class InfectiousSubstanceResponsibleContact
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompanyName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PersonName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNumber { get; set; }
    }

    /// <summary>
    /// One shipment line item; numeric fields default to zero and reference fields to null.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class InterfaceLineItemDetails
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long intHandlingUnitID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strItemNumber { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strLineKey { get; set; }

        /// <summary>
        /// A long, so values beyond int range fit; negative values are not rejected here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long intQuantity { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDescription { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOrderedUnitOfMeasure { get; set; }

        /// <summary>
        /// This and the following code fields are free text; no lookup or format check happens
        /// here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strLineItemNMFC { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strLineItemSub { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strLineItemClass { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strHarmonizedCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strJobNumber { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strISBN { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strFSC { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strPoNumber { get; set; }

        /// <summary>
        /// Despite its int prefix this is a double, so fractional weights survive; no weight unit
        /// is stored on the line.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double intWeight { get; set; }

        /// <summary>
        /// Null unless assigned; the same type appears as a list on InternationalEntity.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityLineItemInternationalDetails objInternationalDetails { get; set; }
    }

    /// <summary>
    /// Wraps one string, so on FedexSpecialService a null reference differs from an instance whose
    /// number is null or empty.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class InternationalTrafficInArmsRegulations
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseOrExemptionNumber { get; set; }
    }

    /// <summary>
    /// Customs and duties fields for a shipment, including tax IDs with their types for three
    /// parties and a list of per-line details.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class InternationalEntity
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strTermsOfShipment { get; set; }

        /// <summary>
        /// DataContractSerializer gives a Specified suffix no meaning, so this flag serializes as
        /// its own element and strTermsOfShipment is written regardless. Consumers must check the
        /// flag themselves.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TermsOfShipmentSpecified { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strReasons { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string descriptionOfOthers { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strInvoiceNo { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strPurchaseOrder { get; set; }

        /// <summary>
        /// Discount, insurance and other charges are strings, so sums over them need parsing by the
        /// caller.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDiscount { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strInsurance { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOthers { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strShipFromTaxID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strShipFromTaxIDType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strShipToTaxID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strShipToTaxIDType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDutiesPaymentPayor { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDutiesAccountNumber { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strSoldToTaxID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strSoldToTaxIDType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strITNNumber { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strBookingConfirmationNumber { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strBrokerCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strImporterOfRecordCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string offShoreReturn { get; set; }

        /// <summary>
        /// FedexSpecialService and InvoiceCopy have similarly named bools; each is set
        /// independently, so copying between them is manual.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool blnPaperlessInvoice { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool blnCertificateOfOrigin { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool blnNafta { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool blnFreightInclude { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDutiesZipCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDutiesCountryCode { get; set; }

        /// <summary>
        /// A string here but a nullable long on InvoiceCopy, so copying needs parsing, and text
        /// with no long form cannot carry over.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strB13FillingOption { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strEELPFC { get; set; }

        /// <summary>
        /// No initializer, so the list is null until assigned; calling Add before that throws
        /// NullReferenceException.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<EntityLineItemInternationalDetails> lstEntityLineItemInternationaldetails { get; set; }
    }

    /// <summary>
    /// Four free-text strings; Type is not an enum, so any value is accepted.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class InternationalControlledExportService
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ForeignTradeZoneCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntryNumber { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseOrPermitNumber { get; set; }
    }

    /// <summary>
    /// A flat invoice record whose fields parallel InternationalEntity under shorter, differently
    /// cased names such as Invno, Pono and Dscount; mapping between the two is field by field.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class InvoiceCopy
    {
        /// <summary>
        /// Defaults to 0 when unset or absent from incoming data.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShippingNo { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Handlingid { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Invno { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pono { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Terms { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reason { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dscount { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Freight { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Insurence { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Others { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shipfromtaxid { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shiptotaxid { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Soldtotaxid { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dutypayer { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Freightmode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Cerorgstatus { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dutyaccno { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItnNumber { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BookingConfirmationNo { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrokerCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImporterOfRecordCode { get; set; }

        /// <summary>
        /// Only these two customs flags are bools; the remaining fields are strings apart from Id
        /// and B13fillingOption.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PaperlessInvoice { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Nafta { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Eelpfc { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SoldToInfoCode { get; set; }

        /// <summary>
        /// Nullable, so an unset value is null rather than 0, and DataContractSerializer writes a
        /// null as a nil element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> B13fillingOption { get; set; }

        /// <summary>
        /// Both period bounds are strings; nothing checks that they parse or that From precedes To.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BlanketPeriodFrom { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BlanketPeriodTo { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OffShoreReturn { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DescriptionOfOthers { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToTaxIdtype { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipFromTaxIdtype { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SoldToTaxIdtype { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DutiesZipCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DutiesCountryCode { get; set; }

    }

    /// <summary>
    /// A string pair; nothing enforces unique or non-null keys.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class KeyValue
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value { get; set; }
    }
}
