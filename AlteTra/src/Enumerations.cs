/*
 * Defines the enumerations shared across the shipping code, each exposed as a data contract type
 * under one common namespace. Every member carries [EnumMember] with no Value, so the data
 * contract serializer writes and reads it by its member name. Every member also carries a
 * [Description] string, which is separate from both that name and the member's implicit integer.
 * The integers start at 0 and follow declaration order. Renaming a member changes its wire form,
 * and reordering members changes the integers, while the Description strings stay fixed in either
 * case.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace AlteTra
{
    /// <summary>
    /// DEFAULT is the zero value, so an unset field of this type reads as DEFAULT. Its code is
    /// "01", and I, II and III follow as integers 1 to 3 with codes "02" to "04", so each code is
    /// the integer plus one.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eHazardousPackingGroupType
    {
        [EnumMember, Description("01")]
        DEFAULT,
        [EnumMember, Description("02")]
        I,
        [EnumMember, Description("03")]
        II,
        [EnumMember, Description("04")]
        III,
    }

    /// <summary>
    /// Has the same members and codes as eOTHERPackageType below, but it is a separate type. Moving
    /// a value between the two needs an explicit cast, which maps by integer, so it lands on the
    /// same-named member only while both keep this order.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eLTLPackageType
    {
        [EnumMember, Description("01")]
        Pallet,
        [EnumMember, Description("02")]
        Skid,
        [EnumMember, Description("03")]
        Carton,
        [EnumMember, Description("04")]
        Other,
    }

    /// <summary>
    /// Keep member order matched with eLTLPackageType if values are cast between them, because the
    /// cast goes by integer and not by name.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eOTHERPackageType
    {
        [EnumMember, Description("01")]
        Pallet,
        [EnumMember, Description("02")]
        Skid,
        [EnumMember, Description("03")]
        Carton,
        [EnumMember, Description("04")]
        Other,
    }

    /// <summary>
    /// The first eight members use codes "01" to "08" in order. After that, codes are letters or
    /// out of sequence; for example, Pallet is integer 9 with code "30". So the integer cannot be
    /// derived from the code.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum ePackageGroupType
    {
        [EnumMember, Description("01")] BAG,
        [EnumMember, Description("02")] BOX,
        [EnumMember, Description("03")] CARTON,
        [EnumMember, Description("04")] CRATE,
        [EnumMember, Description("05")] DRUM,
        [EnumMember, Description("06")] PALLET,
        [EnumMember, Description("07")] ROLL,
        [EnumMember, Description("08")] TUBE,
        [EnumMember, Description("CP")] Package,
        /// <summary>
        /// Differs from PALLET only in letter case and has its own code ("30" against "06"). Both
        /// serialize by their exact names, but matching names case-insensitively cannot separate
        /// them.
        /// </summary>
        [EnumMember, Description("30")] Pallet,
        [EnumMember, Description("10")] UPS_10_KG_Box,
        [EnumMember, Description("25")] UPS_25_KG_Box,
        [EnumMember, Description("26")] UPS_Express_Box_Small,
        [EnumMember, Description("27")] UPS_Express_Box_Mediam,
        [EnumMember, Description("28")] UPS_Express_Box_Large,
        [EnumMember, Description("EE")] UPS_Letter,
        [EnumMember, Description("PK")] UPS_PAK,
        [EnumMember, Description("TB")] UPS_Tube
    }

    /// <summary>
    /// Shipper is the zero value and therefore the default; codes "01" to "05" follow declaration
    /// order.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum ePaymentTerms
    {
        [EnumMember, Description("01")]
        Shipper,
        [EnumMember, Description("02")]
        Recipient,
        [EnumMember, Description("03")]
        ThirdParty,
        [EnumMember, Description("04")]
        Consignee,
        [EnumMember, Description("05")]
        FreightCollect
    }

    /// <summary>
    /// Regular is the zero value, so an AccountType field left unset reads as Regular.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum AccountType
    {
        [EnumMember, Description("01")]
        Regular,
        [EnumMember, Description("02")]
        Shipment,
        [EnumMember, Description("03")]
        CollectionPoint,
    }

    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eRateType
    {
        [EnumMember, Description("01")]
        PUBLISHED,
        [EnumMember, Description("02")]
        DISCOUNTED,
    }

    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eReferenceIndicator
    {
        [EnumMember, Description("01")]
        INVOICE,
        [EnumMember, Description("02")]
        PO,
        [EnumMember, Description("03")]
        REFERENCE,
        [EnumMember, Description("04")]
        TRACKING,
    }

    /// <summary>
    /// Codes run "01" to "16" in declaration order, so each code is the integer plus one; for
    /// example, OP_950 is integer 15 with code "16". Inserting a member anywhere but the end shifts
    /// the integers of every later member, while their codes stay put.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eReportType
    {
        [EnumMember, Description("01")] RDLCPL,
        [EnumMember, Description("02")] RDLCBOL,
        [EnumMember, Description("03")] LBLPNG,
        [EnumMember, Description("04")] LBLEPL,
        [EnumMember, Description("05")] LBLZPL,
        [EnumMember, Description("06")] RDLCCommercialInvoice,
        [EnumMember, Description("07")] MASTERBILLOFLADING,
        [EnumMember, Description("08")] DangerousGoodShipperDeclaration,
        [EnumMember, Description("09")] OP_900,
        [EnumMember, Description("10")] FEDEXNAFTACOO,
        [EnumMember, Description("11")] FEDEXCI,
        [EnumMember, Description("12")] FEDEXCOO,
        [EnumMember, Description("13")] FEDEXTermsAndConditions,
        [EnumMember, Description("14")] CloseReport,
        [EnumMember, Description("15")] LBLPDF,
        [EnumMember, Description("16")] OP_950,
    }
    
    /// <summary>
    /// The descriptions repeat the member names, and nonvalidate is stored lowercase, unlike the
    /// other three.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eRequestOptions
    {
        [EnumMember, Description("SHOP")]
        SHOP,
        [EnumMember, Description("RATE")]
        RATE,
        [EnumMember, Description("POST")]
        POST,
        [EnumMember, Description("nonvalidate")]
        nonvalidate
    }

    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eServiceRequest
    {
        [EnumMember, Description("01")]
        ShipmentRequest,
        [EnumMember, Description("02")]
        VoidShipmentRequest,
    }

    /// <summary>
    /// The only enum in this file also marked [Serializable]. Its codes are letters of differing
    /// length ("NS", "IP", "C") rather than two-digit numbers, and NotStarted is the zero value.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eShipmentStatus
    {
        [EnumMember, Description("NS")]
        NotStarted,
        [EnumMember, Description("IP")]
        InProgress,
        [EnumMember, Description("C")]
        Completed
    }

    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eShipmentType
    {
        [EnumMember, Description("01")]
        Domestic,
        [EnumMember, Description("02")]
        International
    }

    /// <summary>
    /// Codes "01" to "05" follow declaration order, and BUSINESS_NATIONAL is the zero value.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eTinType
    {
        [EnumMember, Description("01")]
        BUSINESS_NATIONAL,
        [EnumMember, Description("02")]
        BUSINESS_STATE,
        [EnumMember, Description("03")]
        BUSINESS_UNION,
        [EnumMember, Description("04")]
        PERSONAL_NATIONAL,
        [EnumMember, Description("05")]
        PERSONAL_STATE,
    }

    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUPSDeliveryConfirmation
    {
        [EnumMember, Description("01")]
        Delivery_Confirmation,
        [EnumMember, Description("02")]
        Signature_Required,
        [EnumMember, Description("03")]
        Adult_Signature_Required,
    }

    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUPSLabelFormatCode
    {
        [EnumMember, Description("01")]
        GIF,
        [EnumMember, Description("02")]
        ZPL,
        [EnumMember, Description("03")]
        EPL,
        [EnumMember, Description("04")]
        SPL,
    }

    /// <summary>
    /// The first code is the single character "0" while the second is "08", so codes here are not
    /// fixed width. The names and codes match eUPSShipCODFundsCode, but the two are distinct types.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUPSPackageCODFundsCode
    {
        [EnumMember, Description("0")]
        Check_CashierCheck_Or_MoneyOrder_No_Cash_Allowed,
        [EnumMember, Description("08")]
        CashierCheck_Or_MoneyOrder_No_Cash_Allowed
    }

    /// <summary>
    /// The first 18 members repeat ePackageGroupType in the same order with the same codes, so an
    /// integer cast between the two keeps names aligned for those members. Three more members are
    /// added after them.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUPSPackageType
    {
        [EnumMember, Description("01")] BAG,
        [EnumMember, Description("02")] BOX,
        [EnumMember, Description("03")] CARTON,
        [EnumMember, Description("04")] CRATE,
        [EnumMember, Description("05")] DRUM,
        [EnumMember, Description("06")] PALLET,
        [EnumMember, Description("07")] ROLL,
        [EnumMember, Description("08")] TUBE,
        [EnumMember, Description("CP")] Package,
        [EnumMember, Description("30")] Pallet,
        [EnumMember, Description("10")] UPS_10_KG_Box,
        [EnumMember, Description("25")] UPS_25_KG_Box,
        [EnumMember, Description("26")] UPS_Express_Box_Small,
        [EnumMember, Description("27")] UPS_Express_Box_Mediam,
        [EnumMember, Description("28")] UPS_Express_Box_Large,
        [EnumMember, Description("EE")] UPS_Letter,
        [EnumMember, Description("PK")] UPS_PAK,
        [EnumMember, Description("TB")] UPS_Tube,
        /// <summary>
        /// Shares code "02" with BOX, and PAK below shares "04" with CRATE, so mapping a code back
        /// to a member cannot tell these pairs apart.
        /// </summary>
        [EnumMember, Description("02")] Customer_Supplied_Package,
        [EnumMember, Description("04")] PAK,
        [EnumMember, Description("21")] UPS_Express_Box,
    }

    /// <summary>
    /// Codes skip numbers ("02", "03", "05", "08", "09"), so the integers 0 to 4 bear no fixed
    /// relation to them; for example, UPS_Print_and_Mail is integer 0 with code "02".
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUPSReturnServices
    {
        [EnumMember, Description("02")]
        UPS_Print_and_Mail,
        [EnumMember, Description("03")]
        UPS_Return_Service_1_Attempt,
        [EnumMember, Description("05")]
        UPS_Return_Service_3_Attempt,
        [EnumMember, Description("08")]
        UPS_Electronic_Return_Label,
        [EnumMember, Description("09")]
        UPS_Print_Return_Label,
    }

    /// <summary>
    /// Numeric codes run "01" to "21" in order, apart from two members that both carry "UWE". Up to
    /// UPS_Second_Day_Air_AM (integer 10, code "11"), each code is the integer plus one. UPS_Saver
    /// then takes integer 11, so from UPS_Today_Standard (integer 12, code "12") the integer equals
    /// the code.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUPSServiceCodes
    {
        [EnumMember, Description("01")]
        UPS_Next_Day_Air,
        [EnumMember, Description("02")]
        UPS_Second_Day_Air,
        [EnumMember, Description("03")]
        UPS_Ground,
        [EnumMember, Description("04")]
        UPS_Worldwide_Express,
        [EnumMember, Description("05")]
        UPS_Worldwide_Expedited,
        [EnumMember, Description("06")]
        UPS_Standard,
        [EnumMember, Description("07")]
        UPS_Three_Day_Select,
        [EnumMember, Description("08")]
        UPS_Next_Day_Air_Saver,
        [EnumMember, Description("09")]
        UPS_Next_Day_Air_Early_AM,
        [EnumMember, Description("10")]
        UPS_Worldwide_Express_Plus,
        [EnumMember, Description("11")]
        UPS_Second_Day_Air_AM,
        [EnumMember, Description("UWE")]
        UPS_Saver,
        [EnumMember, Description("12")]
        UPS_Today_Standard,
        [EnumMember, Description("13")]
        UPS_Today_Dedicated_Courrier,
        [EnumMember, Description("14")]
        UPS_Today_Express,
        [EnumMember, Description("15")]
        UPS_Today_ExpressSaver,
        [EnumMember, Description("16")]
        Trade_Direct_Cross_Border,
        [EnumMember, Description("17")]
        Trade_Direct_Air,
        /// <summary>
        /// Shares "UWE" with UPS_Saver, so a lookup from that code back to a member cannot
        /// distinguish the two.
        /// </summary>
        [EnumMember, Description("UWE")]
        Trade_Direct_Ocean,
        /// <summary>
        /// From here on, the integer is one more than the code: UPS_Freight_LTL is integer 19 with
        /// code "18", and UPS_Today_Intercity is integer 22 with code "21".
        /// </summary>
        [EnumMember, Description("18")]
        UPS_Freight_LTL,
        [EnumMember, Description("19")]
        UPS_Freight_LTL_Urgent,
        [EnumMember, Description("20")]
        UPS_Freight_LTL_Guaranteed,
        [EnumMember, Description("21")]
        UPS_Today_Intercity,
    }

    /// <summary>
    /// Identical in names and codes to eUPSPackageCODFundsCode, including the one-character "0",
    /// yet a separate type that needs a cast to convert.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUPSShipCODFundsCode
    {
        [EnumMember, Description("0")]
        Check_CashierCheck_Or_MoneyOrder_No_Cash_Allowed,
        [EnumMember, Description("08")]
        CashierCheck_Or_MoneyOrder_No_Cash_Allowed
    }

    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUPSShipmentChargeType
    {
        [EnumMember, Description("01")]
        Transportation,
        [EnumMember, Description("02")]
        DutiesAndTaxes,
    }

    /// <summary>
    /// The descriptions are literal copies of the names. Renaming a member changes its serialized
    /// form but leaves its description unchanged, so the two would then differ.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUSPSContentsType
    {
        [EnumMember, Description("Documents")]
        Documents,
        [EnumMember, Description("Gift")]
        Gift,
        [EnumMember, Description("Merchandise")]
        Merchandise,
        [EnumMember, Description("Other")]
        Other,
        [EnumMember, Description("ReturnedGoods")]
        ReturnedGoods,
        [EnumMember, Description("Sample")]
        Sample,
    }

    /// <summary>
    /// DBMC is the zero value; codes "01" to "05" follow declaration order.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUSPSEntryFacility
    {
        [EnumMember, Description("01")]
        DBMC,
        [EnumMember, Description("02")]
        DDU,
        [EnumMember, Description("03")]
        DSCF,
        [EnumMember, Description("04")]
        OBMC,
        [EnumMember, Description("05")]
        Other,
    }

    /// <summary>
    /// EPL2 is the zero value, so an unset image format reads as EPL2 rather than any of the image
    /// types.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUSPSImageFormat
    {
        [EnumMember, Description("01")]
        EPL2,
        [EnumMember, Description("02")]
        GIF,
        [EnumMember, Description("03")]
        JPEG,
        [EnumMember, Description("04")]
        PDF,
        [EnumMember, Description("05")]
        PNG,
        [EnumMember, Description("06")]
        ZPLII,
    }

    /// <summary>
    /// The descriptions equal the member names, as in eUSPSContentsType.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUSPSIntegratedFormType
    {
        [EnumMember, Description("Form2976")]
        Form2976,
        [EnumMember, Description("Form2976A")]
        Form2976A,
    }

    /// <summary>
    /// None is integer 1, not 0. The zero value, and so the default of an unset field, is
    /// Integrated.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUSPSLabelSubType
    {
        [EnumMember, Description("01")]
        Integrated,
        [EnumMember, Description("02")]
        None,
    }

    /// <summary>
    /// Default is the zero value with code "01"; the other four follow with codes "02" to "05".
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUSPSLabelType
    {
        [EnumMember, Description("01")]
        Default,
        [EnumMember, Description("02")]
        CertifiedMail,
        [EnumMember, Description("03")]
        DestinationConfirm,
        [EnumMember, Description("04")]
        Domestic,
        [EnumMember, Description("05")]
        International,
    }

    /// <summary>
    /// Twelve members with codes "01" to "12" in order, so each code is the integer plus one; for
    /// example, PriorityMailInternational is integer 11 with code "12".
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUSPSMailClass
    {
        [EnumMember, Description("01")]
        Express,
        [EnumMember, Description("02")]
        First,
        [EnumMember, Description("03")]
        LibraryMail,
        [EnumMember, Description("04")]
        MediaMail,
        [EnumMember, Description("05")]
        ParcelPost,
        [EnumMember, Description("06")]
        ParcelSelect,
        [EnumMember, Description("07")]
        Priority,
        [EnumMember, Description("08")]
        CriticalMail,
        [EnumMember, Description("09")]
        StandardMail,
        [EnumMember, Description("10")]
        ExpressMailInternational,
        [EnumMember, Description("11")]
        FirstClassMailInternational,
        [EnumMember, Description("12")]
        PriorityMailInternational,
    }

    /// <summary>
    /// Twenty-one members with codes "01" to "21" in declaration order; for example, Card is
    /// integer 0 with code "01", and RegionalRateBoxB is integer 20 with code "21". Adding a shape
    /// anywhere but the end shifts the integers of every later member.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUSPSMailpieceShape
    {
        [EnumMember, Description("01")]
        Card,
        [EnumMember, Description("02")]
        Letter,
        [EnumMember, Description("03")]
        Flat,
        [EnumMember, Description("04")]
        Parcel,
        [EnumMember, Description("05")]
        LargeParcel,
        [EnumMember, Description("06")]
        IrregularParcel,
        [EnumMember, Description("07")]
        OversizedParcel,
        [EnumMember, Description("08")]
        FlatRateEnvelope,
        [EnumMember, Description("09")]
        FlatRateLegalEnvelope,
        [EnumMember, Description("10")]
        FlatRatePaddedEnvelope,
        [EnumMember, Description("11")]
        FlatRateGiftCardEnvelope,
        [EnumMember, Description("12")]
        FlatRateWindowEnvelope,
        [EnumMember, Description("13")]
        FlatRateCardboardEnvelope,
        [EnumMember, Description("14")]
        SmallFlatRateEnvelope,
        [EnumMember, Description("15")]
        SmallFlatRateBox,
        [EnumMember, Description("16")]
        MediumFlatRateBox,
        [EnumMember, Description("17")]
        LargeFlatRateBox,
        [EnumMember, Description("18")]
        DVDFlatRateBox,
        [EnumMember, Description("19")]
        LargeVideoFlatRateBox,
        [EnumMember, Description("20")]
        RegionalRateBoxA,
        [EnumMember, Description("21")]
        RegionalRateBoxB,
    }

    /// <summary>
    /// Abandon is the zero value, so an unset non-delivery option reads as Abandon.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public enum eUSPSNonDeliveryOption
    {
        [EnumMember, Description("01")]
        Abandon,
        [EnumMember, Description("02")]
        Return,

    }
}
