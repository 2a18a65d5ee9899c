/*
 * Gathers every value a shipment carries into one data contract: party addresses, container and
 * line-item lists, carrier-specific enum choices, customs and label text, amounts, flags, and the
 * rating and response status lists. Apart from the constructor the class has no logic, so its
 * rules come from DataContractSerializer. Only [DataMember] properties are written, each under its
 * property name and in alphabetical order, and any member missing from an incoming message keeps
 * its type default. Renaming a property or changing the namespace therefore changes the wire
 * format every peer must match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace AlteTra
{ 
  [DataContract(Namespace="http://www.ralvovo.example/")]
  public class EntityShipment
  {
    /// <summary>
    /// Implicit numbering gives MANUAL = 0, ODBC = 1 and Pull = 2. Because 0 is MANUAL, any
    /// TransactionType property that is unset or missing from a message reads as MANUAL. Inserting
    /// a member before Pull would shift its number for code that stores the integer.
    /// </summary>
    public enum TransactionType
    {
      MANUAL = 0,
      ODBC,
      Pull
    };

    /// <summary>
    /// TruckLoad = 0, LTL = 1, SmallParcel = 2 and Generic = 3, so an unset eShipmentType property
    /// reads as TruckLoad. This nested enum is a different type from the namespace-level
    /// eShipmentType that ShipmentType uses.
    /// </summary>
    public enum ShipmentTypes
    {
      TruckLoad = 0,
      LTL,
      SmallParcel,
      Generic
    }

    /// <summary>
    /// Each reference-typed member below starts null on a new instance, because only
    /// lstEntityResponseStatus is created in the constructor.
    /// </summary>
    [DataMember]
    public ServiceSecurityInfo objSecurityInfo { get; set; }

    [DataMember]
    public EntityAddress objShipTo { get; set; }

    [DataMember]
    public EntityAddress objThirdParty { get; set; }

    [DataMember]
    public EntityConsolidation objConsolidation { get; set; }

    [DataMember]
    public EntityAddress objShipFrom { get; set; }

    [DataMember]
    public EntityAddress objShipOrigin { get; set; }

    [DataMember]
    public EntityAddress objShipper { get; set; }

    [DataMember]
    public EntityAddress objBillTo { get; set; }

    [DataMember]
    public EntityAddress objBroker { get; set; }

    [DataMember]
    public EntityAddress objImporterOfRecord { get; set; }

    [DataMember]
    public EntityAddress offShoreReturn { get; set; }

    [DataMember]
    public EntityAddress objOrderedBy { get; set; }

    [DataMember]
    public EntityAddress objBillingAddress { get; set; }

    /// <summary>
    /// lstContainer and lstEntityContainer share an element type but are separate members. Filling
    /// one leaves the other null.
    /// </summary>
    [DataMember]
    public List<EntityContainer> lstContainer { get; set; }

    [DataMember]
    public InternationalEntity objInternationalEntity { get; set; }

    [DataMember]
    public List<EntityAddress> lstShipTo { get; set; }

    [DataMember]
    public List<EntityMiscellaneous> lstMiscellaneous { get; set; }

    [DataMember]
    public FedexSpecialService objFedexSpecialService { get; set; }

    [DataMember]
    public UPSSpecialService objUPSSpecialService { get; set; }

    [DataMember]
    public USPSSpecialService objUSPSSpecialservice { get; set; }

    [DataMember]
    public eCarrierType CarrierType { get; set; }

    /// <summary>
    /// Typed with the namespace-level eShipmentType enum. The property named eShipmentType further
    /// down is a different member of type ShipmentTypes, and the two are serialized and set
    /// independently.
    /// </summary>
    [DataMember]
    public eShipmentType ShipmentType { get; set; }

    [DataMember]
    public eFedexServiceTypes FedexServiceTypes { get; set; }

    [DataMember]
    public eUSPSMailClass USPSMailClass { get; set; }

    [DataMember]
    public eUPSServiceCodes UPSServiceCodes { get; set; }

    [DataMember]
    public eFedexPackageType FedexPackageType { get; set; }

    [DataMember]
    public eUPSPackageType UPSPackageType { get; set; }

    [DataMember]
    public eUSPSPackageType USPSPackageType { get; set; }

    [DataMember]
    public eFedexCodeCollectionType CodeCollectionType { get; set; }

    [DataMember]
    public eUPSShipmentChargeType ShipmentChargeCode { get; set; }

    [DataMember]
    public eFedexDropoffType DropoffType { get; set; }

    [DataMember]
    public eFedexPaymentType FedexPaymentType { get; set; }

    [DataMember]
    public eFedexShippingDocumentImageType ShippingDocumentImageType { get; set; }
    
    [DataMember]
    public string strShippingDocumentImageType { get; set; }

    [DataMember]
    public eFedexLabelFormatType LabelFormatType { get; set; }

    [DataMember]
    public eFedexLabelStockType LabelStockType { get; set; }

    /// <summary>
    /// DataMember for USPS confirming service
    /// </summary>
    [DataMember]
    public eUSPSEntryFacility EntryFacility { get; set; }

    [DataMember]
    public eUSPSSortType SortType { get; set; }

    [DataMember]
    public eUSPSImageFormat ImageFormat { get; set; }

    [DataMember]
    public eUSPSLabelType LabelType { get; set; }

    [DataMember]
    public eFedexLabelPrintingOrientationType LabelPrintingOrientationType { get; set; }

    /// <summary>
    /// eTransactionType and strTransctionType both hold a TransactionType and are serialized
    /// separately. Both default to MANUAL, and setting one does not change the other.
    /// </summary>
    [DataMember]
    public TransactionType eTransactionType { get; set; }

    [DataMember]
    public List<EntityResponseStatus> lstEntityResponseStatus { get; set; }

    /// <summary>
    /// Despite the obj prefix this is a list, and it stays null until a caller assigns one.
    /// </summary>
    [DataMember]
    public List<PSRates> objPSRates { get; set; }

    [DataMember]
    public EntityAddress objEntityAddress { get; set; }

    [DataMember]
    public List<ExpressDetails> objExpressDetails { get; set; }

    /// <summary>
    /// A list of lists. The outer list and each inner list can be null after deserialization, so
    /// readers have to check both levels before iterating.
    /// </summary>
    [DataMember]
    public List< List<ExpressDetails>> objChildShipmentDetails { get; set; }

    [DataMember]
    public List<RoutingDetails> objRoutingDetails { get; set; }

    /// <summary>
    /// Height, width and length each hold their own PackageDimension instance. They are null until
    /// assigned.
    /// </summary>
    [DataMember]
    public PackageDimension objPackageHight { get; set; }

    [DataMember]
    public PackageDimension objPackageWidth { get; set; }

    [DataMember]
    public PackageDimension objPackageLength { get; set; }

    [DataMember]
    public eFedexDutiesPaymentPayer DutiesPaymentPayer { get; set; }

    [DataMember]
    public eUSPSLabelSubType LabelSubtype { get; set; }

    [DataMember]
    public eUSPSMailpieceShape MailpieceShape { get; set; }

    [DataMember]
    public eUSPSIntegratedFormType IntegratedFormType { get; set; }

    [DataMember]
    public eUSPSContentsType CustomsContentsType { get; set; }

    [DataMember]
    public eUSPSNonDeliveryOption CustomsNonDeliveryOption { get; set; }

    [DataMember]
    public eServiceRequest ServiceRequest { get; set; }

    [DataMember]
    public eUSPSRestrictionType CustomsRestrictionType { get; set; }

    [DataMember]
    public eFedexTrackingIdType FedexTrackingIdType { get; set; }

    [DataMember]
    public eUPSLabelFormatCode UPSLabelFormatCode { get; set; }

    /// <summary>
    /// An array rather than a List like the other collections here, so adding items means replacing
    /// the whole array.
    /// </summary>
    [DataMember]
    public CustomItems[] objCustomItems { get; set; }

    [DataMember]
    public string strMasterReply { get; set; }

    [DataMember]
    public string strPackageType { get; set; }

    [DataMember]
    public string strPackageTypeCode { get; set; }

    /// <summary>
    /// Held as a string, so this class does no numeric check or parsing on the customs weight.
    /// </summary>
    [DataMember]
    public string strCustomsWeightValue { get; set; }

    [DataMember]
    public string strCustomsContentsExplanation { get; set; }

    [DataMember]
    public string strCustomsSendersCustomsReference { get; set; }

    [DataMember]
    public string strCustomsImportersCustomsReference { get; set; }

    [DataMember]
    public string strCustomsLicenseNumber { get; set; }

    [DataMember]
    public string strCustomsCertificateNumber { get; set; }

    [DataMember]
    public string strCustomsInvoiceNumber { get; set; }

    [DataMember]
    public string strCustomsEelPfc { get; set; }

    [DataMember]
    public string strLabelStockSizeHeight { get; set; }

    [DataMember]
    public string strLabelStockSizeWidth { get; set; }

    [DataMember]
    public string strService { get; set; }

    [DataMember]
    public string strMeasurementDescription { get; set; }

    [DataMember]
    public string strMeasurementCode { get; set; }

    [DataMember]
    public string strDeliveryDocNumber { get; set; }

    [DataMember]
    public string strAdditionalIdentifier { get; set; }

    [DataMember]
    public string strCurrentPackageID { get; set; }

    [DataMember]
    public string strImageResolution { get; set; }

    [DataMember]
    public string strDescription { get; set; }

    [DataMember]
    public string strCompanyID { get; set; }

    [DataMember]
    public string strCommodityDescription { get; set; }

    [DataMember]
    public string strCountryOfManufacture { get; set; }

    /// <summary>
    /// A non-nullable DateTime defaults to DateTime.MinValue. An unset ship date can therefore only
    /// be detected by comparing with that value.
    /// </summary>
    [DataMember]
    public DateTime dtShipDate { get; set; }

    [DataMember]
    public string strServiceCode { get; set; }

    [DataMember]
    public string strCurrency { get; set; }

    [DataMember]
    public string strCustomerRefernceValue { get; set; }

    [DataMember]
    public string strInvoiceNumber { get; set; }

    [DataMember]
    public string strPONumber { get; set; }

    [DataMember]
    public string strShipmentGroup { get; set; }

    [DataMember]
    public string strRequesterID { get; set; }

    [DataMember]
    public string strPartnerCustomerID { get; set; }
    
    [DataMember]
    public string strPartnerTransactionID { get; set; }

    /// <summary>
    /// These decimals default to 0, so an amount of 0 cannot be told apart from one that was never
    /// supplied.
    /// </summary>
    [DataMember]
    public decimal dcmCODAmount { get; set; }

    [DataMember]
    public decimal dcmCustomsValueAmount { get; set; }

    [DataMember]
    public decimal dcmUnitPriceAmount { get; set; }

    /// <summary>
    /// Booleans default to false, and false is also what any flag missing from an incoming message
    /// becomes.
    /// </summary>
    [DataMember]
    public bool blnMachinable { get; set; }

    [DataMember]
    public bool blnVariableHandlingCharges { get; set; }

    [DataMember]
    public bool UsePSDatabase { get; set; }

    [DataMember]
    public bool ShipmentRating { get; set; }

    [DataMember]
    public bool blnSameValueForAllPackages { get; set; }

    [DataMember]
    public bool PackingOn { get; set; }

    /// <summary>
    /// PackageNumber, intNumberOfPieces, ParentPieces and ShippingReTryCount are plain ints that
    /// default to 0. The class only stores them and never increments or checks them.
    /// </summary>
    [DataMember]
    public int PackageNumber { get; set; }

    [DataMember]
    public int intNumberOfPieces { get; set; }

    [DataMember]
    public string strPSConnectionString { get; set; }

    [DataMember]
    public string strPlantID { get; set; }

    [DataMember]
    public string strMessage { get; set; }

    [DataMember]
    public EntityCarrier objCarrier { get; set; }

    [DataMember]
    public List<EntityReport> lstReport { get; set; }

    [DataMember]
    public string strWebServiceRequest { get; set; }

    [DataMember]
    public string strWebServiceResponse { get; set; }

    [DataMember]
    public List<EntityKeyValues> lstCarrierServices { get; set; }

    [DataMember]
    public EntityShipMethod objShipMethod { get; set; }

    [DataMember]
    public EntityToolKit ToolKit { get; set; }

    [DataMember]
    public EntityShipmentDetails objDetails { get; set; }

    [DataMember]
    public EntityPrinterConfig objPrinterConfig { get; set; }

    [DataMember]
    public EntityHttpRequest objHttpRequest { get; set; }

    [DataMember]
    public EntityQuotedFreight objQuotedFreight { get; set; }

    /// <summary>
    /// For Email tracking
    /// </summary>
    [DataMember]
    public SessionObject Session { get; set; }

    [DataMember]
    public bool blnIsFedExFreightShipment {get;set;}

    [DataMember]
    public bool blnIsSmartPostShipment { get; set; }

    [DataMember]
    public bool IsBatchShipment { get; set; }

    /// <summary>
    /// For Batch Void Shipment
    /// </summary>
    [DataMember]
    public bool IsBatchVoid { get; set; }

    [DataMember]
    public string strShipStatus { get; set; }

    /// <summary>
    /// A 64-bit id, so it serializes as a long and not an int.
    /// </summary>
    [DataMember]
    public long lngBODMsgId { get; set; }

    [DataMember]
    public List<InterfaceLineItemDetails> lstInterfaceLineItemDetails { get; set; }

    [DataMember]
    public string LogonID { get; set; }

    [DataMember]
    public bool blnFreightPricing { get; set; }

    [DataMember]
    public string ShipmentIdentificationNumber { get; set; }

    [DataMember]
    public EntityCarrierConfiguration objEntityCarrierConfiguration { get; set; }

    [DataMember]
    public eCallType eCallType { get; set; }

    [DataMember]
    public EntityCloseCarrier objEntityCloseCarrier { get; set; }

    /// <summary>
    /// Named objSpecialService like the EntitySpecialService member of EntityShipMethod, but of
    /// type EntitySpecialServices1. The two are unrelated members.
    /// </summary>
    [DataMember]
    public EntitySpecialServices1 objSpecialService { get; set; }

    [DataMember]
    public List<RatingResponse> lstRatingResponse { get; set; }

    /// <summary>
    /// Information for Sync Loggers
    /// </summary>
    [DataMember]
    public EntitySyncData syncData {get;set;}

    [DataMember]
    public string strQuoteID { get; set; }

    [DataMember]
    public string strOrderNumber { get; set; }

    [DataMember]
    public string strPackageSeqNumber { get; set; }

    [DataMember]
    /// <summary>
    /// Interface Name provided from the ToolKit call.
    /// </summary>
    public string strInterface { get; set; }

    [DataMember]
    /// <summary>
    /// Supports logging in Interface or Audit
    /// </summary>
    public string strExpenseCode { get; set; }

    [DataMember]
    /// <summary>
    /// FormNumber
    /// </summary>
    public string strFormNumber { get; set; }

    [DataMember]
    /// <summary>
    /// CSR code while rating
    /// </summary>
    public string strCSR { get; set; }

    [DataMember]
    public decimal decTotalNetWeight { get; set; }

    [DataMember]
    public string strShipmentNumber { get; set; }

    [DataMember]
    public string strBOLNumber { get; set; }

    /// <summary>
    /// A second TransactionType member next to eTransactionType; see the note there.
    /// </summary>
    [DataMember]
    public TransactionType strTransctionType { get; set; }

    /// <summary>
    /// Uses the nested ShipmentTypes enum, where 0 is TruckLoad, and is independent of the
    /// ShipmentType property.
    /// </summary>
    [DataMember]
    public ShipmentTypes eShipmentType { get; set; }

    [DataMember]
    public string strShippingInstructions { get; set; }

    /// <summary>
    /// strMasterTrackingNumber and MasterTrackingNumber are distinct string members, each
    /// serialized under its own name.
    /// </summary>
    [DataMember]
    public string strMasterTrackingNumber { get; set; }

    [DataMember]
    public string strDeliverByDate { get; set; }

    /// <summary>
    /// Same element type as lstContainer but a separate list.
    /// </summary>
    [DataMember]
    public List<EntityContainer> lstEntityContainer { get; set; }

    [DataMember]
    public EntityAddress objOrigin { get; set; }

    [DataMember]
    public bool blnReturnLabelShipment { get; set; }

    [DataMember]
    public List<EntityAccessorial> lstobjAccessorials { get; set; }

    /// <summary>
    /// For UI and WS both
    /// </summary>
    [DataMember]
    public List<EntityKeyValues> lstKeyValues { get; set; }

    [DataMember]
    public List<SpecialServiceType> EntityListKeyValue { get; set; }

    [DataMember]
    public List<EntityAddress> lstDropPoints { get; set; }

    [DataMember]
    public int ParentPieces { get; set; }

    [DataMember]
    public string strDefaultShipToPhoneNumber { get; set; }

    [DataMember]
    public string strDeliveryDate { get; set; }

    [DataMember]
    public decimal decEstimatedPrice { get; set; }
    
    [DataMember]
    public bool blnSaveTokenSession { get; set; }

    [DataMember]
    public bool blnSaveCollectionNumber { get; set; }

    /// <summary>
    /// For Roadmaps Latest Service
    /// </summary>
    [DataMember]
    public bool IsInternational { get; set; }

    /// <summary>
    /// Separate from strMasterTrackingNumber; a value written to one is not copied to the other.
    /// </summary>
    [DataMember]
    public string MasterTrackingNumber { get; set; }

    [DataMember]
    public bool blnAddLogs { get; set; }

    /// <summary>
    /// Only stores the count; nothing in this class changes it.
    /// </summary>
    [DataMember]
    public int ShippingReTryCount { get; set; }

    [DataMember]
    public bool blnHandlingChargesOverride { get; set; }

    [DataMember]
    public bool blnOverrideCustomerPricing { get; set; }

    [DataMember]
    public InvoiceCopy objInternationalShippingDetails { get; set; }

    [DataMember]
    public List<ExportInvoice> objInternationalItemDetails { get; set; }

    /// <summary>
    /// Only lstEntityResponseStatus is created here, so objects built with new can append status
    /// entries without a null check. DataContractSerializer does not run constructors when
    /// deserializing, so on a received instance this list is null if the message omitted it.
    /// </summary>
    public EntityShipment()
    {
      this.lstEntityResponseStatus = new List<EntityResponseStatus>();
    }
  }
}
