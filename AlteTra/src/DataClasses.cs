/*
 * Declares the data types that the AlteTra service exchanges: carrier option records, carrier
 * account details, special-service flag sets and a tax identification number. Every type carries
 * [DataContract] with the namespace constant from Utilities, so the DataContractSerializer puts
 * all of them in one XML namespace and serializes only members marked [DataMember]. Each struct
 * pairs one enum value with a description string, so a caller can send a code and its readable
 * text in one element. The classes are plain property bags with no logic, and their members stay
 * false, zero or null until a caller sets them.
 */
using AlteTra;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AlteTra
{   
    /// <summary>
    /// Holds a service name in type and that service's settings as a list of KeyValue entries, so a
    /// service with any number of settings fits one shape.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public class SpecialServiceType
    {
        [DataMember]
        public string type { get; set; }
        /// <summary>
        /// Null until a caller assigns a list, so readers must check before iterating.
        /// </summary>
        [DataMember]
        public List<KeyValue> lstKeyValue { get; set; }        
    }

    /// <summary>
    /// Carries both attributes; when a type has [DataContract], the DataContractSerializer uses the
    /// data contract rather than [Serializable] to decide the wire form.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = Utilities.strNamespace)]
    public class Tin
    {
        [DataMember]
        public string Number { get; set; }
        [DataMember]
        public eTinType TinType { get; set; }
    }

    /// <summary>
    /// As a struct it is copied on assignment and can never be null; an unset instance holds the
    /// enum's zero value and a null description.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct UPSLabelFormatCode
    {
        [DataMember]
        public eUPSLabelFormatCode eUPSLabelFormatCode { get; set; }
        [DataMember]
        public string strUPSLabelFormatCodeDescription { get; set; }
    }

    /// <summary>
    /// Uses the same property names, eServiceLevels and strServiceLevelsDescription, as
    /// UPSServiceLevels even though it holds a package type. Data member names come from property
    /// names, so both types produce elements with the same names.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct UPSPackageType
    {
        [DataMember]
        public eUPSPackageType eServiceLevels { get; set; }
        [DataMember]
        public string strServiceLevelsDescription { get; set; }
    }

    /// <summary>
    /// Pairs a UPS service code with its text; the enum value is what identifies the service, the
    /// string is only for display.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct UPSServiceLevels
    {
        [DataMember]
        public eUPSServiceCodes eServiceLevels { get; set; }
        [DataMember]
        public string strServiceLevelsDescription { get; set; }
    }

    /// <summary>
    /// Groups a carrier account's identifiers and request options in one object that is serialized
    /// whole; every member is a [DataMember], so all eight values go out with the object.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public class ServiceSecurityInfo
    {
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public string AccessLicenseNumber { get; set; }
        [DataMember]
        public string ShipperNumber { get; set; }
        [DataMember]
        public string MeterNumber { get; set; }
        /// <summary>
        /// Sent as the enum member name by the data contract serializer, so renaming a member
        /// changes what clients receive.
        /// </summary>
        [DataMember]
        public eRequestOptions RequestOption { get; set; }
        [DataMember]
        public string ServiceType { get; set; }
        [DataMember]
        public string AccountID { get; set; }
    }

    /// <summary>
    /// Same enum-plus-text shape as the other option structs, here for a UPS shipment charge type.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct UPSShipmentChargeType
    {
        [DataMember]
        public eUPSShipmentChargeType eUPSShipmentChargeType { get; set; }
        [DataMember]
        public string strUPSShipmentChargeTypeDescription { get; set; }
    }

    /// <summary>
    /// Flag set for UPS options. Each bool defaults to false, and the value fields next to the
    /// flags, such as InsuredValue, CODFundsCode, Amount and ReturnServiceType, are independent
    /// properties that nothing in this class ties to their flag.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public class UPSSpecialService
    {
        [DataMember]
        public bool COD { get; set; }
        [DataMember]
        public bool DeliveryConfirmation { get; set; }
        [DataMember]
        public eUPSDeliveryConfirmation DeliveryConfirmationType { get; set; }
        /// <summary>
        /// Decimal, so an unset value is 0 rather than null.
        /// </summary>
        [DataMember]
        public decimal InsuredValue { get; set; }
        [DataMember]
        public eUPSShipCODFundsCode CODFundsCode { get; set; }
        [DataMember]
        public string CODFundsCodeCurrencyCode { get; set; }
        [DataMember]
        public bool CODAddShippingHandling { get; set; }
        [DataMember]
        public bool ShippingRelease { get; set; }
        [DataMember]
        public bool SaturdayDelivery { get; set; }
        [DataMember]
        public bool ResidentialDelivery { get; set; }
        [DataMember]
        public bool LargePackage { get; set; }
        [DataMember]
        public bool CarbonNeutral { get; set; }
        [DataMember]
        public bool AdditionalHandling { get; set; }
        [DataMember]
        public decimal Amount { get; set; }
        [DataMember]
        public bool ReturnService { get; set; }
        [DataMember]
        public string ReturnServiceType { get; set; }
        [DataMember]
        public string ItemDescription { get; set; }
        /// <summary>
        /// Held as a string, unlike the decimal InsuredValue and Amount, so the caller chooses its
        /// formatting.
        /// </summary>
        [DataMember]
        public string DeclaredValue { get; set; }
        /// <summary>
        /// The shipper and recipient notification flags come in groups of three: a general flag,
        /// one for delivery and one for exceptions.
        /// </summary>
        [DataMember]
        public bool EmailToShipper { get; set; }
        [DataMember]
        public bool EmailToShipperDelivery { get; set; }
        [DataMember]
        public bool EmailToShipperException { get; set; }
        [DataMember]
        public bool EmailToRecipent { get; set; }
        [DataMember]
        public bool EmailToRecipentDelivery { get; set; }
        [DataMember]
        public bool EmailToRecipentException { get; set; }
        [DataMember]
        public bool DangerousGoods { get; set; }
        public bool SaturdayPickUp { get; set; }
    }

    /// <summary>
    /// Pairs a USPS contents type with its text, in the same shape as the other option structs.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSContentsType
    {
        [DataMember]
        public eUSPSContentsType eUSPSContentsType { get; set; }
        [DataMember]
        public string strUSPSContentsTypeDescription { get; set; }
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSEntryFacility
    {
        [DataMember]
        public eUSPSEntryFacility eUSPSEntryFacility { get; set; }
        [DataMember]
        public string strUSPSEntryFacilityDescription { get; set; }
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSImageFormat
    {
        [DataMember]
        public eUSPSImageFormat eUSPSImageFormat { get; set; }
        [DataMember]
        public string strUSPSImageFormatDescription { get; set; }
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSIntegratedFormType
    {
        [DataMember]
        public eUSPSIntegratedFormType eUSPSIntegratedFormType { get; set; }
        [DataMember]
        public string strUSPSIntegratedFormTypeDescription { get; set; }
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSLabelSubtype
    {
        [DataMember]
        public eUSPSLabelSubType eUSPSLabelSubtype { get; set; }
        [DataMember]
        public string strUSPSLabelSubtypeDescription { get; set; }
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSLabelType
    {
        [DataMember]
        public eUSPSLabelType eUSPSLabelType { get; set; }
        [DataMember]
        public string strUSPSLabelTypeDescription { get; set; }
    }
    
    /// <summary>
    /// Pairs a USPS mail class with its text.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]    
    public struct USPSMailClass
    {
        [DataMember]
        public eUSPSMailClass eUSPSMailClass { get; set; }
        [DataMember]
        public string strUSPSMailClassDescription { get; set; }
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSMailpieceShape
    {
        [DataMember]
        public eUSPSMailpieceShape eUSPSMailpieceShape { get; set; }
        [DataMember]
        public string strUSPSMailpieceShapeDescription { get; set; }
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSNonDeliveryOption
    {
        [DataMember]
        public eUSPSNonDeliveryOption eUSPSNonDeliveryOption { get; set; }
        [DataMember]
        public string strUSPSNonDeliveryOptionDescription { get; set; }
    }

    /// <summary>
    /// Pairs a USPS package type with its text.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]    
    public struct USPSPackageType
    {
        [DataMember]
        public eUSPSPackageType eUSPSPackageType { get; set; }
        [DataMember]
        public string strUSPSPackageTypeDescription { get; set; }
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSRestrictionType
    {
        [DataMember]
        public eUSPSRestrictionType eUSPSRestrictionType { get; set; }
        [DataMember]
        public string strUSPSRestrictionTypeDescription { get; set; }
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSServiceLevels
    {
        [DataMember]
        public eUSPSServiceLevels eUSPSServiceLevels { get; set; }
        [DataMember]
        public string strUSPSServiceLevelsDescription { get; set; }
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSSortType
    {
        [DataMember]
        public eUSPSSortType eUSPSSortType { get; set; }
        [DataMember]
        public string strUSPSSortTypeDescription { get; set; }
    }

    /// <summary>
    /// Independent bool flags for USPS extra services; nothing here prevents any combination, so
    /// any check that two options fit together is left to the code that reads them.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public class USPSSpecialService
    {
        [DataMember]
        public bool Stealth { get; set; }
        [DataMember]
        public bool NoWeekendDelivery { get; set; }
        [DataMember]
        public bool NoHolidayDelivery { get; set; }
        [DataMember]
        public bool SignatureWavier { get; set; }
        [DataMember]
        public bool ReturnReceipt { get; set; }
        [DataMember]
        public bool CertifiedMail { get; set; }
        [DataMember]
        public bool ElectronicReturnReceipt { get; set; }
        [DataMember]
        public bool InsuredMail { get; set; }
        [DataMember]
        public bool SignatureConfirmation { get; set; }
        [DataMember]
        public bool COD { get; set; }
        [DataMember]
        public bool DeliveryConfirmation { get; set; }
        [DataMember]
        public bool RestrictedDelivery { get; set; }
        [DataMember]
        public bool IncludePostage { get; set; }
        [DataMember]
        public bool ShowReturnAddress { get; set; }
    }

    /// <summary>
    /// Pairs a USPS weight value with its text; the property names use a different casing,
    /// eUspsWeight, so the serialized element names follow that casing.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public struct USPSWeight
    {
        [DataMember]
        public eUSPSWeight eUspsWeight { get; set; }
        [DataMember]
        public string strUspsWeightDescription { get; set; }
    }

    /// <summary>
    /// Holds only the namespace constant used by every contract attribute in this code.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public class Utilities
    {
        /// <summary>
        /// Being const, this value is compiled into every DataContract and the ServiceContract that
        /// use it; changing it changes the XML namespace of all of them, and client and service
        /// must use the same value to read each other's messages.
        /// </summary>
        public const string strNamespace = "http://www.ralvovo.net/";
    }
}
