/*
 * Defines the WCF service contract for the shipping service, the enums it exchanges and a static
 * helper class. The interface lists the callable operations; four of the seven take an
 * EntityShipment and return one, so the request and its result travel in the same entity. The
 * enums are data contracts serialized by member name, while the Description attribute on most
 * members carries a short code that Utility.GetDescription reads by reflection. The other Utility
 * methods read or change an EntityShipment: its key-value list, the references on its first
 * container and its response status list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace AlteTra
{
    /// <summary>
    /// Each method marked [OperationContract] becomes a callable operation in the shared namespace;
    /// a method on this interface without that attribute would not be exposed to clients.
    /// </summary>
    [ServiceContract(Namespace = Utilities.strNamespace)]
    public interface IExpressInterface
    {
        [OperationContract]
        EntityResponseStatus DoSimpleOperation(string strPrinterPath, string strShipmentNumber, string strCompanyCode, decimal decWeight, bool blnTest);

        [OperationContract]
        EntityShipment SimplePullMethod(EntityShipment objRequest);

        [OperationContract]
        EntityShipment SimplePutbackMethod(EntityShipment objShipment);

        [OperationContract]
        EntityShipment SimpleVoidMethod(EntityShipment objShipment);

        /// <summary>
        /// The only operation that returns a collection.
        /// </summary>
        [OperationContract]
        List<EntityOrderSelector> SimpleOrderSelectorPullMethod(EntityOrderSelector objOrderSelector);

        [OperationContract]
        EntityShipment GetRates(EntityShipment objRequest);

        /// <summary>
        /// Takes and returns a plain string; the contract itself fixes no format for the result.
        /// </summary>
        [OperationContract]
        string GetEncryption(string strPassword);
    }

    /// <summary>
    /// [EnumMember] without a Value serializes each member by its name; the Description text never
    /// goes on the wire and is read only through GetDescription.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public enum ResponseStatusType
    {
        [EnumMember]
        [Description("01")]        
        CRITICAL,
        [Description("02")]
        [EnumMember]
        WARNING,
        [Description("03")]
        [EnumMember]
        ERROR,
        [EnumMember]
        [Description("04")]
        SUCCESS,
        [EnumMember]
        [Description("05")]
        FAILURE,
        [EnumMember]
        [Description("04")]
        LOG
    }

    /// <summary>
    /// Has no Description attributes, so GetDescription returns the member name;
    /// TransactionType.Void gives "Void".
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public enum TransactionType
    {
        [EnumMember]
        Pull,
        [EnumMember]
        Putback,
        [EnumMember]
        Void,
        [EnumMember]
        Select,
        [EnumMember]
        Delete
    }
    
    /// <summary>
    /// Codes here are single letters rather than two digits; eCallType.Rate.GetDescription()
    /// returns "R".
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public enum eCallType
    {
        [EnumMember]
        [Description("S")]
        Ship,
        [Description("V")]
        [EnumMember]
        Void,
        [EnumMember]
        [Description("R")]
        Rate,
        [EnumMember]
        [Description("A")]
        AccountRegistration,
        [EnumMember]
        [Description("P")]        
        PinValidation,
        [Description("G")]
        [EnumMember]
        PinGeneration
    }
    
    /// <summary>
    /// eCarrierType.UPS.GetDescription() returns "02"; callers comparing against these codes must
    /// keep the leading zero.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]    
    public enum eCarrierType
    {
        [EnumMember]
        [Description("01")]
        Fedex,
        [EnumMember]
        [Description("02")]
        UPS,
        [EnumMember]
        [Description("03")]
        USPS,
        [Description("04")]
        [EnumMember]
        Other,
        [Description("05")]
        [EnumMember]
        Generic        
    }

    [DataContract(Namespace = Utilities.strNamespace)]    
    public enum eConnectionType
    {
        [Description("01")]
        [EnumMember]
        ODBC,
        [EnumMember]
        [Description("02")]
        SqlConnection,
        [Description("03")]
        [EnumMember]
        Web
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public enum eContainerType
    {
        [Description("01")]
        [EnumMember]
        Parcel,
        [EnumMember]
        [Description("02")]
        Pallet
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public enum eDimensionUnit
    {
        [EnumMember]
        [Description("01")]        
        IN,
        [Description("02")]
        [EnumMember]        
        CM
    }

    /// <summary>
    /// Codes run "1" to "7" without zero padding, unlike the two-digit codes in most other enums
    /// here, so code that compares codes must not assume a fixed width.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public enum eDistributionType
    {
        [EnumMember]
        [Description("1")]
        NoControl,
        [EnumMember]
        [Description("2")]
        SerializationControl,
        [EnumMember]
        [Description("3")]
        LotControl,
        [Description("4")]
        [EnumMember]
        FIFOControl,
        [EnumMember]
        [Description("5")]
        SerializationAndLotControl,
        [EnumMember]
        [Description("6")]
        LotControlRequired,
        [Description("7")]
        [EnumMember]
        LotControlOptional
    }

    /// <summary>
    /// Letter codes; eDocumentType.Sales_Order.GetDescription() returns "S", while its serialized
    /// name keeps the underscore.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public enum eDocumentType
    {
        [EnumMember]
        [Description("I")]
        Invoice,
        [EnumMember]
        [Description("S")]
        Sales_Order,
        [EnumMember]
        [Description("B")]
        Batch,
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public enum eEmailNotificationRoleType
    {
        [Description("01")]
        [EnumMember]        
        RECIPIENT,
        [Description("02")]
        [EnumMember]
        BROKER,
        [Description("03")]
        [EnumMember]        
        OTHER,
        [Description("04")]
        [EnumMember]        
        SHIPPER,
        [Description("05")]
        [EnumMember]        
        THIRD_PARTY
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public enum eEnvironmentType
    {
        [EnumMember]
        [Description("01")]
        Test,
        [EnumMember]
        [Description("02")]        
        Live
    }

    /// <summary>
    /// Shares member names with eFedexCodeCollectionType but not codes: CASH is "03" here and "02"
    /// there, so the code GetDescription returns depends on which of the two enums the value comes
    /// from.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]    
    public enum eFedexCODCollectionType
    {
        [Description("01")]
        [EnumMember]
        ANY,
        [Description("02")]
        [EnumMember]
        GUARANTEED_FUNDS,
        [Description("03")]
        [EnumMember]
        CASH,
        [EnumMember]
        [Description("04")]
        COMPANY_CHECK,
        [EnumMember]
        [Description("06")]
        PERSONAL_CHECK,
    }

    /// <summary>
    /// Spells GUARANTEEDFUNDS without the underscore used in eFedexCODCollectionType, so the two
    /// enums also serialize that member under different names.
    /// </summary>
    [DataContract(Namespace = Utilities.strNamespace)]
    public enum eFedexCodeCollectionType
    {
        [EnumMember]
        [Description("01")]        
        ANY,
        [EnumMember]
        [Description("02")]        
        CASH,
        [EnumMember]
        [Description("03")]        
        COMPANY_CHECK,
        [Description("04")]
        [EnumMember]        
        GUARANTEEDFUNDS,
        [EnumMember]
        [Description("05")]        
        PERSONAL_CHECK
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public enum eFedexDangerousGoods
    {
        [EnumMember]
        [Description("01")]        
        ACCESSIBLE,
        [EnumMember]
        [Description("02")]        
        INACCESSIBLE,        
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public enum eFedexDropoffType
    {
        [Description("01")]
        [EnumMember]        
        BUSINESS_SERVICE_CENTER,
        [Description("02")]
        [EnumMember]
        DROP_BOX,
        [EnumMember]
        [Description("03")]
        REGULAR_PICKUP,
        [EnumMember]
        [Description("04")]        
        REQUEST_COURIER,
        [Description("05")]
        [EnumMember]
        STATION
    }

    [DataContract(Namespace = Utilities.strNamespace)]
    public enum eFedexDutiesPaymentPayer
    {
        [Description("01")]
        [EnumMember]
        SENDER,
        [Description("02")]
        [EnumMember]
        RECIPIENT,
        [Description("03")]
        [EnumMember]
        THIRDPARTY
    }

    /// <summary>
    /// Static holder for the enum extension method and for helpers that work on an EntityShipment
    /// passed in by the caller.
    /// </summary>
    public static class Utility
    {

        /// <summary>
        /// Looks up the enum field named by the value and returns its Description text, or the
        /// member name when there is none; eCarrierType.Fedex gives "01" and TransactionType.Pull
        /// gives "Pull". The value must be a single named member: for a number with no member,
        /// ToString yields digits and GetField returns null.
        /// </summary>
        public static string GetDescription(this Enum value) {          
            FieldInfo objFieldInfo = value.GetType().GetField(value.ToString());            
            // The as-cast yields null instead of throwing when the field has no
            // DescriptionAttribute, which is what selects the fallback below.
            DescriptionAttribute attribute = Attribute.GetCustomAttribute(objFieldInfo, typeof(DescriptionAttribute)) as DescriptionAttribute;

            if (attribute != null) {
                return attribute.Description;
            }           
            // Fallback: the enum member's name exactly as declared.
            return value.ToString();
        }

        // add KeyValue collection
        public static EntityShipment AddKeyValue(EntityShipment objES, string strKey, string strValue1, string strValue2, bool blnValue1, int intValue, bool blnValue2) {

            // Creates the list on first use, so callers need not prepare it.
            if (objES.lstKeyValues == null) {
                objES.lstKeyValues = new List<EntityKeyValues>();
            }

            EntityKeyValues objKeyValue = new EntityKeyValues();
            objKeyValue.Key = strKey;
            objKeyValue.Value1 = strValue1;
            objKeyValue.Value2 = strValue2;
            // Parameters map across types by position: the first bool goes to Value3, the int to
            // Value4 and the second bool to Value5.
            objKeyValue.Value3 = blnValue1;
            objKeyValue.Value4 = intValue;
            objKeyValue.Value5 = blnValue2;
            // Always appends, even when the key already exists, so repeated keys accumulate and
            // GetValueFromKey returns only the earliest one.
            objES.lstKeyValues.Add(objKeyValue);
            return objES;
        }
        
        // get value for specified key
        public static EntityKeyValues GetValueFromKey(string strKey, EntityShipment objES) {

            // Returns null for a null or empty list and when nothing matches. The key comparison
            // ignores case under the current culture, so "ref" matches "REF", and FirstOrDefault
            // picks the first match in insertion order.
            if (objES.lstKeyValues != null && objES.lstKeyValues.Count > 0) {
                return objES.lstKeyValues.Where(x => x.Key.Equals(strKey, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
            }
            return null;
        }

        // populate collection of references from entity class
        public static List<EntityKeyValues> GetReferences(EntityShipment objES) {

            // A new list is built on every call and comes back empty, never null, when there is
            // nothing to copy.
            List<EntityKeyValues> lstReferences = new List<EntityKeyValues>();

            // Only the first container's references are read; references on any later containers
            // are ignored.
            if (objES.lstContainer != null && 
                objES.lstContainer.Count > 0 &&
                objES.lstContainer[0].lstReference != null &&
                objES.lstContainer[0].lstReference.Count > 0)
            {
                foreach (EntityReference objReference in objES.lstContainer[0].lstReference) {

                    EntityKeyValues objKeyValue = new EntityKeyValues();

                    // References with an empty or whitespace value are skipped, so an entry that
                    // has only a type is dropped; the new object built above is then discarded.
                    if (!String.IsNullOrWhiteSpace(objReference.strReferenceValue)) {
                        objKeyValue.Key = objReference.strReferenceType;
                        objKeyValue.Value1 = objReference.strReferenceValue;
                        lstReferences.Add(objKeyValue);
                    }                   
                }
            }
            return lstReferences;
        }

        // remove success logs
        public static EntityShipment RemoveSuccessLogFromEntityShipment(EntityShipment objES) {

            // Checks for at least one matching entry before copying the list, so a list with no
            // SUCCESS entries is returned without the copy.
            if (objES.lstEntityResponseStatus != null &&
                objES.lstEntityResponseStatus.Count > 0 &&
                objES.lstEntityResponseStatus.Where(x => x.Error.Equals("SUCCESS", StringComparison.CurrentCultureIgnoreCase) ||
                                            x.Message.Equals("SUCCESS", StringComparison.CurrentCultureIgnoreCase)).Any())
            {
                // Iterates over a ToList snapshot because removing items from the list being
                // enumerated would throw InvalidOperationException.
                foreach(EntityResponseStatus objResponseStatus in objES.lstEntityResponseStatus.ToList()) {

                    // An entry is removed when either Error or Message equals "SUCCESS" ignoring
                    // case, so a record whose Error is "Success" goes even if its Message holds
                    // other text.
                    if(objResponseStatus.Error.Equals("SUCCESS", StringComparison.CurrentCultureIgnoreCase) ||
                        objResponseStatus.Message.Equals("SUCCESS", StringComparison.CurrentCultureIgnoreCase)) {

                        objES.lstEntityResponseStatus.Remove(objResponseStatus);
                    }                
                }
            }           
            // Returns the shipment with the matching entries removed from its list; when nothing
            // matched, the list is left as it was.
            return objES;
        }
    }
}
