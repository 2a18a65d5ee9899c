/*
 * Defines the fixed code sets used when describing shipments: packaging, freight classes,
 * services, special services, payment, label stock, format and orientation, document image types,
 * signature options, tracking id kinds and box types. Every enum is marked for data-contract
 * serialization, and every member carries [EnumMember] with no Value. The serializer therefore
 * writes and reads each member by its name, so renaming a member changes the wire text while
 * renumbering it does not. Each member also carries a [Description] string, a short code that
 * reflection can read and that is kept apart from the numeric value. How the code lines up with
 * the value differs from enum to enum.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace AlteTra
{
    #region eFedexFreightPackageType  
    /// <summary>
    /// The Description code is the numeric value written with two digits, from "00" for BAG to "30"
    /// for UNIT; for example PALLET is 19 and carries "19", so here the code and the value follow
    /// one unbroken sequence.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexFreightPackageType
    {
        /// <summary>
        /// Zero is the default value of any enum, so a field of this type that was never set reads
        /// as BAG.
        /// </summary>
        [Description("00")]
        [EnumMember]
        BAG = 0,
        [Description("01")]
        [EnumMember]
        BARREL = 1,
        [Description("02")]
        [EnumMember]
        BASKET = 2,
        [Description("03")]
        [EnumMember]
        BOX = 3,
        [Description("04")]
        [EnumMember]
        BUCKET = 4,
        [Description("05")]
        [EnumMember]
        BUNDLE = 5,
        [Description("06")]
        [EnumMember]
        CAGE = 6,
        [Description("07")]
        [EnumMember]
        CARTON = 7,
        [Description("08")]
        [EnumMember]
        CASE = 8,
        [Description("09")]
        [EnumMember]
        CHEST = 9,
        [Description("10")]
        [EnumMember]
        CONTAINER = 10,
        [Description("11")]
        [EnumMember]
        CRATE = 11,
        [Description("12")]
        [EnumMember]
        CYLINDER = 12,
        [Description("13")]
        [EnumMember]
        DRUM = 13,
        [Description("14")]
        [EnumMember]
        ENVELOPE = 14,
        [Description("15")]
        [EnumMember]
        HAMPER = 15,
        [Description("16")]
        [EnumMember]
        OTHER = 16,
        [Description("17")]
        [EnumMember]
        PACKAGE = 17,
        [Description("18")]
        [EnumMember]
        PAIL = 18,
        [Description("19")]
        [EnumMember]
        PALLET = 19,
        [Description("20")]
        [EnumMember]
        PARCEL = 20,
        [Description("21")]
        [EnumMember]
        PIECE = 21,
        [Description("22")]
        [EnumMember]
        REEL = 22,
        [Description("23")]
        [EnumMember]
        ROLL = 23,
        [Description("24")]
        [EnumMember]
        SACK = 24,
        [Description("25")]
        [EnumMember]
        SHRINK_WRAPPED = 25,
        [Description("26")]
        [EnumMember]
        SKID = 26,
        [Description("27")]
        [EnumMember]
        TANK = 27,
        [Description("28")]
        [EnumMember]
        TOTE_BIN = 28,
        [Description("29")]
        [EnumMember]
        TUBE = 29,
        [Description("30")]
        [EnumMember]
        UNIT = 30
    }
    #endregion

    #region eFedexFreightShippingClass  
    /// <summary>
    /// No member has an explicit value, so the compiler numbers them 0 to 17 in declaration order,
    /// and each Description equals that number with two digits. For example, CLASS_077_5 is 5 and
    /// carries "05". Inserting or reordering a member shifts every later number, which changes any
    /// value stored or cast as an integer, while the names written by the serializer stay the same.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexFreightShippingClass
    {
        [Description("00")]
        [EnumMember]
        CLASS_050,
        [Description("01")]
        [EnumMember]
        CLASS_055,
        [Description("02")]
        [EnumMember]
        CLASS_060,
        [Description("03")]
        [EnumMember]
        CLASS_065,
        [Description("04")]
        [EnumMember]
        CLASS_070,
        [Description("05")]
        [EnumMember]
        CLASS_077_5,
        [Description("06")]
        [EnumMember]
        CLASS_085,
        [Description("07")]
        [EnumMember]
        CLASS_092_5,
        /// <summary>
        /// CLASS_100 sits at value 8 with code "08", so the number inside a member name is not its
        /// value.
        /// </summary>
        [Description("08")]
        [EnumMember]
        CLASS_100,
        [Description("09")]
        [EnumMember]
        CLASS_110,
        [Description("10")]
        [EnumMember]
        CLASS_125,
        [Description("11")]
        [EnumMember]
        CLASS_150,
        [Description("12")]
        [EnumMember]
        CLASS_175,
        [Description("13")]
        [EnumMember]
        CLASS_200,
        [Description("14")]
        [EnumMember]
        CLASS_250,
        [Description("15")]
        [EnumMember]
        CLASS_300,
        [Description("16")]
        [EnumMember]
        CLASS_400,
        [Description("17")]
        [EnumMember]
        CLASS_500
    }
    #endregion

    #region eFedexHomeDeliveryType  
    /// <summary>
    /// From here on, most codes run one ahead of the value: APPOINTMENT is 0 with "01" and EVENING
    /// is 2 with "03", so formatting the value with two digits does not give the code.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexHomeDeliveryType
    {
        [Description("01")]
        [EnumMember]
        APPOINTMENT = 0,
        [Description("02")]
        [EnumMember]
        DATE_CERTAIN = 1,
        [Description("03")]
        [EnumMember]
        EVENING = 2
    }
    #endregion

    #region eFedexLabelFormatType  
    /// <summary>
    /// Values 0 to 3 map to codes "01" to "04", each code being the value plus one.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexLabelFormatType
    {
        [Description("01")]
        [EnumMember]
        COMMON2D = 0,
        [Description("02")]
        [EnumMember]
        FEDEX_FREIGHT_STRAIGHT_BILL_OF_LADING = 1,
        [Description("03")]
        [EnumMember]
        LABEL_DATA_ONLY = 2,
        [Description("04")]
        [EnumMember]
        VICS_BILL_OF_LADING = 3
    }
    #endregion

    #region eFedexLabelPrintingOrientationType  
    /// <summary>
    /// There are only two members: value 0 maps to "01" and value 1 maps to "02".
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexLabelPrintingOrientationType
    {
        [Description("01")]
        [EnumMember]
        BOTTOM_EDGE_OF_TEXT_FIRST = 0,
        [Description("02")]
        [EnumMember]
        TOP_EDGE_OF_TEXT_FIRST = 1
    }
    #endregion

    #region eFedexLabelStockType  
    /// <summary>
    /// Unlike the other enums, [DataContract] here sets no Namespace, so the serializer uses its
    /// default namespace built from the CLR namespace. Moving this enum to another CLR namespace,
    /// or giving it the namespace the others share, changes the XML it reads and writes.
    /// </summary>
    [DataContract]
    public enum eFedexLabelStockType
    {
        [Description("01")]
        [EnumMember]
        PAPER_4X6 = 0,
        [Description("02")]
        [EnumMember]
        PAPER_4X8 = 1,
        [Description("03")]
        [EnumMember]
        PAPER_4X9 = 2,
        [Description("04")]
        [EnumMember]
        PAPER_7X475 = 3,
        [Description("05")]
        [EnumMember]
        PAPER_85X11_BOTTOM_HALF_LABEL = 4,
        [Description("06")]
        [EnumMember]
        PAPER_85X11_TOP_HALF_LABEL = 5,
        [Description("06")]
        [EnumMember]
        PAPER_LETTER = 6,
        /// <summary>
        /// The STOCK_ members continue the numbering after the PAPER_ ones, taking values 7 to 12,
        /// rather than starting again at zero.
        /// </summary>
        [Description("02")]
        [EnumMember]
        STOCK_4X6 = 7,
        [Description("03")]
        [EnumMember]
        STOCK_4X675_LEADING_DOC_TAB = 8,
        [Description("04")]
        [EnumMember]
        STOCK_4X675_TRAILING_DOC_TAB = 9,
        [Description("05")]
        [EnumMember]
        STOCK_4X8 = 10,
        [Description("06")]
        [EnumMember]
        STOCK_4X9_LEADING_DOC_TAB = 11,
        [Description("06")]
        [EnumMember]
        STOCK_4X9_TRAILING_DOC_TAB = 12,
    }
    #endregion

    #region eFedexPackageType  
    /// <summary>
    /// The code equals the value written with two digits, "00" for YOUR_PACKAGING through "10" for
    /// FEDEX_EXTRA_LARGE_BOX, so like the freight package types this set starts at "00" and not at
    /// "01".
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexPackageType
    {
        /// <summary>
        /// As value 0, YOUR_PACKAGING is what an unset field of this type holds.
        /// </summary>
        [Description("00")]
        [EnumMember]
        YOUR_PACKAGING = 0,
        [Description("01")]
        [EnumMember]
        FEDEX_10KG_BOX = 1,
        [Description("02")]
        [EnumMember]
        FEDEX_25KG_BOX = 2,
        [Description("03")]
        [EnumMember]
        FEDEX_BOX = 3,
        [Description("04")]
        [EnumMember]
        FEDEX_ENVELOPE = 4,
        [Description("05")]
        [EnumMember]
        FEDEX_PAK = 5,
        [Description("06")]
        [EnumMember]
        FEDEX_TUBE = 6,
        [Description("07")]
        [EnumMember]
        FEDEX_SMALL_BOX = 7,
        [Description("08")]
        [EnumMember]
        FEDEX_MEDIUM_BOX = 8,
        [Description("09")]
        [EnumMember]
        FEDEX_LARGE_BOX = 9,
        [Description("10")]
        [EnumMember]
        FEDEX_EXTRA_LARGE_BOX = 10
    }
    #endregion

    #region eFedexPaymentType  
    /// <summary>
    /// Values 0 to 4 map to codes "01" to "05"; SENDER, for example, is 3 with "04".
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexPaymentType
    {
        [Description("01")]
        [EnumMember]
        ACCOUNT = 0,
        [Description("02")]
        [EnumMember]
        COLLECT = 1,
        [Description("03")]
        [EnumMember]
        RECIPIENT = 2,
        [Description("04")]
        [EnumMember]
        SENDER = 3,
        [Description("05")]
        [EnumMember]
        THIRD_PARTY = 4
    }
    #endregion

    #region eFedexReturnShipmentIndicator  
    /// <summary>
    /// There are three members, and each code is one more than its value.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexReturnShipmentIndicator
    {
        [Description("01")]
        [EnumMember]
        FEDEX_TAG = 0,
        [Description("02")]
        [EnumMember]
        PENDING = 1,
        [Description("03")]
        [EnumMember]
        PRINT_RETURN_LABEL = 2
    }
    #endregion

    #region eFedexServiceTypes  
    /// <summary>
    /// No member has an explicit value, so they are numbered 0 to 23 in order, and each code is
    /// that number plus one; FEDEX_GROUND is 9 with "10". Adding a member anywhere but at the end
    /// renumbers every member after it, while their names, and so their serialized form, stay
    /// unchanged.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexServiceTypes
    {
        [Description("01")]
        [EnumMember]
        FEDEX_1_DAY_FREIGHT,
        [Description("02")]
        [EnumMember]
        FEDEX_2_DAY,
        [Description("03")]
        [EnumMember]
        FEDEX_2_DAY_AM,
        [Description("04")]
        [EnumMember]
        FEDEX_2_DAY_FREIGHT,
        [Description("05")]
        [EnumMember]
        FEDEX_3_DAY_FREIGHT,
        [Description("06")]
        [EnumMember]
        FEDEX_EXPRESS_SAVER,
        [Description("07")]
        [EnumMember]
        FEDEX_FIRST_FREIGHT,
        [Description("08")]
        [EnumMember]
        FEDEX_FREIGHT_ECONOMY,
        [Description("09")]
        [EnumMember]
        FEDEX_FREIGHT_PRIORITY,
        [Description("10")]
        [EnumMember]
        FEDEX_GROUND,
        [Description("11")]
        [EnumMember]
        FIRST_OVERNIGHT,
        [Description("12")]
        [EnumMember]
        GROUND_HOME_DELIVERY,
        [Description("13")]
        [EnumMember]
        INTERNATIONAL_ECONOMY,
        [Description("14")]
        [EnumMember]
        INTERNATIONAL_ECONOMY_FREIGHT,
        [Description("15")]
        [EnumMember]
        INTERNATIONAL_FIRST,
        [Description("16")]
        [EnumMember]
        INTERNATIONAL_PRIORITY,
        [Description("17")]
        [EnumMember]
        INTERNATIONAL_PRIORITY_FREIGHT,
        [Description("18")]
        [EnumMember]
        PRIORITY_OVERNIGHT,
        [Description("19")]
        [EnumMember]
        SMART_POST,
        [Description("20")]
        [EnumMember]
        STANDARD_OVERNIGHT,
        /// <summary>
        /// The last three members continue the sequence with values 20 to 23 and codes "21" to
        /// "24".
        /// </summary>
        [Description("21")]
        [EnumMember]
        EUROPE_FIRST_INTERNATIONAL_PRIORITY,
        [Description("22")]
        [EnumMember]
        INTERNATIONAL_DISTRIBUTION_FREIGHT,
        [Description("23")]
        [EnumMember]
        INTERNATIONAL_ECONOMY_DISTRIBUTION,
        [Description("24")]
        [EnumMember]
        INTERNATIONAL_PRIORITY_DISTRIBUTION
    }
    #endregion

    #region eFedexShipmentSpecialServiceType  
    /// <summary>
    /// Values 0 to 29 map to codes "01" to "30". Many names here also appear in
    /// eFedexSpecialServiceType with different numbers, so converting between the two must go by
    /// name. Casting the integer picks a different member: COD is 2 here, but 2 there is
    /// BROKER_SELECT_OPTION.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexShipmentSpecialServiceType
    {
        [Description("01")]
        [EnumMember]
        BROKER_SELECT_OPTION = 0,
        [Description("02")]
        [EnumMember]
        CALL_BEFORE_DELIVERY = 1,
        [Description("03")]
        [EnumMember]
        COD = 2,
        [Description("04")]
        [EnumMember]
        CUSTOM_DELIVERY_WINDOW = 3,
        [Description("05")]
        [EnumMember]
        DANGEROUS_GOODS = 4,
        [Description("06")]
        [EnumMember]
        DO_NOT_BREAK_DOWN_PALLETS = 5,
        [Description("07")]
        [EnumMember]
        DO_NOT_STACK_PALLETS = 6,
        [Description("08")]
        [EnumMember]
        DRY_ICE = 7,
        [Description("09")]
        [EnumMember]
        EAST_COAST_SPECIAL = 8,
        [Description("10")]
        [EnumMember]
        ELECTRONIC_TRADE_DOCUMENTS = 9,
        [Description("11")]
        [EnumMember]
        EMAIL_NOTIFICATION = 10,
        [Description("12")]
        [EnumMember]
        EXTREME_LENGTH = 11,
        [Description("13")]
        [EnumMember]
        FOOD = 12,
        [Description("14")]
        [EnumMember]
        FREIGHT_GUARANTEE = 13,
        [Description("15")]
        [EnumMember]
        FUTURE_DAY_SHIPMENT = 14,
        [Description("16")]
        [EnumMember]
        HOLD_AT_LOCATION = 15,
        [Description("17")]
        [EnumMember]
        HOME_DELIVERY_PREMIUM = 16,
        [Description("18")]
        [EnumMember]
        INSIDE_DELIVERY = 17,
        [Description("19")]
        [EnumMember]
        INSIDE_PICKUP = 18,
        [Description("20")]
        [EnumMember]
        LIFTGATE_DELIVERY = 19,
        [Description("21")]
        [EnumMember]
        LIFTGATE_PICKUP = 20,
        [Description("22")]
        [EnumMember]
        LIMITED_ACCESS_DELIVERY = 21,
        [Description("23")]
        [EnumMember]
        LIMITED_ACCESS_PICKUP = 22,
        [Description("24")]
        [EnumMember]
        PENDING_SHIPMENT = 23,
        [Description("25")]
        [EnumMember]
        POISON = 24,
        [Description("26")]
        [EnumMember]
        PROTECTION_FROM_FREEZING = 25,
        [Description("27")]
        [EnumMember]
        RETURN_SHIPMENT = 26,
        [Description("28")]
        [EnumMember]
        SATURDAY_DELIVERY = 27,
        [Description("29")]
        [EnumMember]
        SATURDAY_PICKUP = 28,
        [Description("30")]
        [EnumMember]
        TOP_LOAD = 29
    }
    #endregion

    #region eFedexShippingDocumentImageType  
    /// <summary>
    /// Here the Description is the member name itself rather than a two-digit code, so value and
    /// code have no numeric relation; PDF is 3 and carries "PDF".
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexShippingDocumentImageType
    {
        [Description("DOC")]
        [EnumMember]
        DOC = 0,
        [Description("DPL")]
        [EnumMember]
        DPL = 1,
        [Description("EPL2")]
        [EnumMember]
        EPL2 = 2,
        [Description("PDF")]
        [EnumMember]
        PDF = 3,
        [Description("PNG")]
        [EnumMember]
        PNG = 4,
        [Description("RTF")]
        [EnumMember]
        RTF = 5,
        [Description("TEXT")]
        [EnumMember]
        TEXT = 6,
        [Description("ZPLII")]
        [EnumMember]
        ZPLII = 7
    }
    #endregion

    #region eFedexSignatureOption  
    /// <summary>
    /// Codes run one ahead of the values, 0 to 7 against "01" to "08"; ADULT, as 0, is what an
    /// unset field of this type holds.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexSignatureOption
    {
        [Description("01")]
        [EnumMember]
        ADULT = 0,
        [Description("02")]
        [EnumMember]
        DIRECT = 1,
        [Description("03")]
        [EnumMember]
        INDIRECT = 2,
        [Description("04")]
        [EnumMember]
        NO_SIGNATURE_REQUIRED = 3,
        [Description("05")]
        [EnumMember]
        SERVICE_DEFAULT = 4,
        [Description("06")]
        [EnumMember]
        DELIVERWITHOUTSIGNATURE = 5,
        [Description("07")]
        [EnumMember]
        RESIDENTIAL = 6,
        [Description("08")]
        [EnumMember]
        OSNR = 7
    }
    #endregion

    #region eFedexSpecialServiceType  
    /// <summary>
    /// The codes do not follow the values in one run. ALCOHOL and BATTERY take values 0 and 1 but
    /// codes "38" and "39". BROKER_SELECT_OPTION through TOP_LOAD, values 2 to 38, carry the value
    /// minus one, "01" to "37". THIRD_PARTY_CONSIGNEE onward, values 39 to 43, carry the value plus
    /// one, "40" to "44". A code therefore has to be read from the attribute rather than computed
    /// from the value.
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexSpecialServiceType
    {
        /// <summary>
        /// As value 0, ALCOHOL is what an unset field of this type holds.
        /// </summary>
        [Description("38")]
        [EnumMember]
        ALCOHOL = 0,
        [Description("39")]
        [EnumMember]
        BATTERY = 1,
        [Description("01")]
        [EnumMember]
        BROKER_SELECT_OPTION = 2,
        [Description("02")]
        [EnumMember]
        CALL_BEFORE_DELIVERY = 3,
        /// <summary>
        /// COD carries "03" here just as in eFedexShipmentSpecialServiceType, although its value is
        /// 4 here and 2 there.
        /// </summary>
        [Description("03")]
        [EnumMember]
        COD = 4,
        [Description("04")]
        [EnumMember]
        CUSTOM_DELIVERY_WINDOW = 5,
        [Description("05")]
        [EnumMember]
        DANGEROUS_GOODS = 6,
        [Description("06")]
        [EnumMember]
        DO_NOT_BREAK_DOWN_PALLETS = 7,
        [Description("07")]
        [EnumMember]
        DO_NOT_STACK_PALLETS = 8,
        [Description("08")]
        [EnumMember]
        DRY_ICE = 9,
        [Description("09")]
        [EnumMember]
        EAST_COAST_SPECIAL = 10,
        [Description("10")]
        [EnumMember]
        ELECTRONIC_TRADE_DOCUMENTS = 11,
        [Description("11")]
        [EnumMember]
        EMAIL_NOTIFICATION = 12,
        [Description("12")]
        [EnumMember]
        EXTREME_LENGTH = 13,
        [Description("13")]
        [EnumMember]
        FOOD = 14,
        [Description("14")]
        [EnumMember]
        FREIGHT_GUARANTEE = 15,
        [Description("15")]
        [EnumMember]
        FUTURE_DAY_SHIPMENT = 16,
        [Description("16")]
        [EnumMember]
        HOLD_AT_LOCATION = 17,
        [Description("17")]
        [EnumMember]
        HOME_DELIVERY_PREMIUM = 18,
        [Description("18")]
        [EnumMember]
        INSIDE_DELIVERY = 19,
        [Description("19")]
        [EnumMember]
        INSIDE_PICKUP = 20,
        [Description("20")]
        [EnumMember]
        LIFTGATE_DELIVERY = 21,
        [Description("21")]
        [EnumMember]
        LIFTGATE_PICKUP = 22,
        [Description("22")]
        [EnumMember]
        LIMITED_ACCESS_DELIVERY = 23,
        [Description("23")]
        [EnumMember]
        LIMITED_ACCESS_PICKUP = 24,
        [Description("24")]
        [EnumMember]
        NON_STANDARD_CONTAINER = 25,
        [Description("25")]
        [EnumMember]
        PAPERLESS_INVOICE = 26,
        [Description("26")]
        [EnumMember]
        PENDING_SHIPMENT = 27,
        [Description("27")]
        [EnumMember]
        PHARMACY_DELIVERY = 28,
        [Description("28")]
        [EnumMember]
        POISON = 29,
        [Description("29")]
        [EnumMember]
        PRIORITY_ALERT = 30,
        [Description("30")]
        [EnumMember]
        PROTECTION_FROM_FREEZING = 31,
        [Description("31")]
        [EnumMember]
        RESIDENTIAL_DELIVERY = 32,
        [Description("32")]
        [EnumMember]
        RETURN_SHIPMENT = 33,
        [Description("33")]
        [EnumMember]
        SATURDAY_DELIVERY = 34,
        [Description("34")]
        [EnumMember]
        SATURDAY_PICKUP = 35,
        [Description("35")]
        [EnumMember]
        SENDER_RESIDENTIAL_DELIVERY = 36,
        [Description("36")]
        [EnumMember]
        SIGNATURE_OPTION = 37,
        [Description("37")]
        [EnumMember]
        TOP_LOAD = 38,
        /// <summary>
        /// From here the codes skip past "38" and "39", which ALCOHOL and BATTERY already use, so
        /// THIRD_PARTY_CONSIGNEE at value 39 takes "40".
        /// </summary>
        [Description("40")]
        [EnumMember]
        THIRD_PARTY_CONSIGNEE = 39,
        [Description("41")]
        [EnumMember]
        INTERNATIONAL_CONTROLLED_EXPORT_SERVICE = 40,
        [Description("42")]
        [EnumMember]
        INTERNATIONAL_TRAFFIC_IN_ARMS_REGULATIONS = 41,
        [Description("43")]
        [EnumMember]
        FEDEX_ONE_RATE = 42,
        [Description("44")]
        [EnumMember]
        ADD_TO_FREIGHT = 43

    }
    #endregion

    #region eFedexTrackingIdType  
    /// <summary>
    /// There are five members, with values 0 to 4 and codes "01" to "05".
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexTrackingIdType
    {
        [Description("01")]
        [EnumMember]
        EXPRESS = 0,
        [Description("02")]
        [EnumMember]
        FEDEX = 1,
        [Description("03")]
        [EnumMember]
        FREIGHT = 2,
        [Description("04")]
        [EnumMember]
        GROUND = 3,
        [Description("05")]
        [EnumMember]
        USPS = 4
    }
    #endregion

    #region eFedexWeight  
    /// <summary>
    /// The member names repeat box names from eFedexPackageType, but the numbers do not line up:
    /// FEDEX_10KG_BOX is 0 here and 1 there. Converting between the two by casting the integer
    /// picks a different member, so matching by name is what keeps the meaning. Codes here are the
    /// value plus one, "01" to "07".
    /// </summary>
    [DataContract(Namespace = "http://www.ralvovo.net/")]
    public enum eFedexWeight
    {
        [Description("01")]
        [EnumMember]
        FEDEX_10KG_BOX = 0,
        [Description("02")]
        [EnumMember]
        FEDEX_25KG_BOX = 1,
        [Description("03")]
        [EnumMember]
        FEDEX_BOX = 2,
        [Description("04")]
        [EnumMember]
        FEDEX_ENVELOPE = 3,
        [Description("05")]
        [EnumMember]
        FEDEX_PAK = 4,
        [Description("06")]
        [EnumMember]
        FEDEX_TUBE = 5,
        /// <summary>
        /// YOUR_PACKAGING comes last here, as value 6 with code "07", while eFedexPackageType puts
        /// it first at value 0.
        /// </summary>
        [Description("07")]
        [EnumMember]
        YOUR_PACKAGING = 6
    }
    #endregion
}
