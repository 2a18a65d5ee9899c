using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AlteTra
{
    /// <summary>
    /// Marked Serializable as well as DataContract, so it can also go through binary or SOAP
    /// formatters; keep any new field serializable.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class EntityAccessorial
    {
        [DataMember]
        public string strAccessorialDescription { get; set; }

        [DataMember]
        public string strAccessorialCode { get; set; }
    }
    ///// <summary>
    ///// This class stores essential parameters for Carrier
    ///// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class EntityCarrier
    {
        /// <summary>
        /// Carrier holds the selected carrier as a key and value pair, and lstCarrierServices holds
        /// the service options in the same shape.
        /// </summary>
        [DataMember]
        public EntityKeyValues Carrier { get; set; }

        [DataMember]
        public List<EntityKeyValues> lstCarrierServices { get; set; }

        [DataMember]
        public string strShipViaCode { get; set; }

        [DataMember]
        public string strCarrier { get; set; }

        [DataMember]
        public string strCarrierCode { get; set; }

        [DataMember]
        public string strServiceLevel { get; set; }

        [DataMember]
        public string strServiceLevelCode { get; set; }

        [DataMember]
        public string strBroker { get; set; }

        [DataMember]
        public string strBrokerCode { get; set; }

        [DataMember]
        public string strUploadPath { get; set; }

        [DataMember]
        public string strPaymentTerms { get; set; }

        [DataMember]
        public string strSCAC { get; set; }

        [DataMember]
        public string strPayorAccountNo { get; set; }

        [DataMember]
        public string strAccountNo { get; set; }
    }

    /// <summary>
    /// This is a struct, so copies are independent, and an unset value has the default enum member
    /// and a null description.
    /// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public struct CarrierType
    {
        [DataMember]
        public eCarrierType eCarrierType { get; set; }

        [DataMember]
        public string strCarrierTypeDescription { get; set; }
    }

    /// <summary>
    /// Contains info for Cash On Delivery 
    /// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class CODDetails
    {
        /// <value>Contains info for Recipeint of COD</value>        
        [DataMember]
        public EntityAddress CODRecipient { get; set; }

        /// <value>Contains info for Tin</value>        
        [DataMember]
        public Tin CODTin { get; set; }

        /// <value>Contains info for Reference Number</value>        
        [DataMember]
        public CODReferenceIndicator ReferenceIndicator { get; set; }

        /// <value>Indicates whether try to request COD</value>        
        [DataMember]
        public bool COD { get; set; }
    }

    /// <summary>
    /// Types of collection that can be requested for COD
    /// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class CODReferenceIndicator
    {
        /// <value>Type of Collection</value>
        [DataMember]
        public eReferenceIndicator Indicator { get; set; }
    }

    /// <summary>
    /// Implementation of container type
    /// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class ContainerType
    {
        /// <value>Type of Container</value>
        [DataMember]
        public eContainerType Type { get; set; }

        /// <value>Description of the Container</value>
        [DataMember]
        public string strContainerDescription { get; set; }
    }

    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class DangerousGoods
    {
        /// <value>Type of Dangerous Goods</value>
        [DataMember]
        public string DangerousGoodsType { get; set; }

        /// <value>Dangerous Goods options</value>
        [DataMember]
        public string Option { get; set; }

        /// <value>CargoAirCraft</value>
        [DataMember]
        public bool CargoAirCraft { get; set; }

        /// <value>Emergency contact number</value>
        [DataMember]
        public string EmergencyContactNumber { get; set; }

        [DataMember]
        public DangerousGoodsSignatory DangerousGoodsSignatory { get; set; }

        [DataMember]
        public InfectiousSubstanceResponsibleContact InfectiousSubstanceResponsibleContact { get; set; }

    }

    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class DangerousGoodsSignatory
    {
        /// <value>Contact Name</value>
        [DataMember]
        public string ContactName { get; set; }

        /// <value>City</value>
        [DataMember]
        public string City { get; set; }

        /// <value>State</value>
        [DataMember]
        public string State { get; set; }

        /// <value>Title</value>
        [DataMember]
        public string Title { get; set; }
    }

    /// <summary>
    /// AmountSpecified follows the XmlSerializer "Specified" pattern: Amount is decimal and
    /// defaults to 0, so this flag tells a real zero apart from an amount that was never set. Set
    /// it to true whenever Amount is assigned.
    /// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class Currency
    {
        private string currencyField;

        private decimal amountField;

        /// <summary>
        /// The backing fields keep the decimal and bool defaults (0 and false) until they are set.
        /// </summary>
        private bool amountFieldSpecified;

        /// <summary>
        /// The data member name is Currencys, with the trailing s, and it is part of the contract;
        /// renaming it breaks existing clients.
        /// </summary>
        [DataMember]
        public string Currencys
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        [DataMember]
        public decimal Amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        [DataMember]
        public bool AmountSpecified
        {
            get
            {
                return this.amountFieldSpecified;
            }
            set
            {
                this.amountFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Quantity, Weight and Value are plain numbers with no check; zero or negative values pass
    /// through unchanged.
    /// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class CustomItems
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int Quantity { get; set; }

        [DataMember]
        public decimal Weight { get; set; }

        [DataMember]
        public decimal Value { get; set; }
    }


    ///// <summary>
    ///// Implementation of Dimention Unit
    ///// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public struct DimentionUnit
    {
        /// <summary>
        /// The member names keep the spelling "Dimention", and they are the wire names; correcting
        /// them changes the contract.
        /// </summary>
        [DataMember]
        public eDimensionUnit eDimentionUnit { get; set; }

        [DataMember]
        public string strDimentionUnitDescription { get; set; }
    }

    ///// <summary>
    ///// Contains info for Email Notification 
    ///// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class EmailNotification
    {
        /// <value>Role type associated with the Email</value>
        [DataMember]
        public eEmailNotificationRoleType RoleType { get; set; }

        /// <value>Email address</value>
        [DataMember]
        public string strEmailAddress { get; set; }
    }

    /// <summary>
    /// Implementtation of Account
    /// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class EntityAccount
    {
        /// <value> The account numner. Can be a regular account, shipment account, or collection point. </value>
        [DataMember]
        public string strAccountNumber { get; set; }

        /// <value> The type of account </value>
        [DataMember]
        public AccountType eAccountType { get; set; }
    }
    /// <summary>
    /// This class is the implementation of address
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class EntityAddress
    {
        /// <summary>
        /// Every string member may be null after deserialization when the sender leaves it out.
        /// </summary>
        [DataMember]
        public string strCustomerID { get; set; }

        /// <value>stores Company name for the address</value>
        [DataMember]
        public string strCompanyName { get; set; }

        /// <value>stores Contact Name</value>
        [DataMember]
        public string strContactName { get; set; }

        /// <value>stores Addressline1 </value>
        [DataMember]
        public string strAddressLine1 { get; set; }

        /// <value>stores AddressLine2</value>
        [DataMember]
        public string strAddressLine2 { get; set; }

        /// <value>stores AddressLine3</value>
        [DataMember]
        public string strAddressLine3 { get; set; }

        /// <value> city of the address </value>
        [DataMember]
        public string strCity { get; set; }

        /// <value> State of the address </value>
        [DataMember]
        public string strState { get; set; }

        /// <value>Postal Code </value>
        [DataMember]
        public string strPostalCode { get; set; }

        /// <value>CountryCode </value>
        [DataMember]
        public string strCountryCode { get; set; }

        /// <value> 3 digit country code </value>
        [DataMember]
        public string str3DigitCountryCode { get; set; }

        /// <value> stores Country Name, if needed </value>
        [DataMember]
        public string strCountryName { get; set; }

        /// <value>stores PhoneNumber</value>
        [DataMember]
        public string strPhoneNumber { get; set; }

        /// <summary>
        /// Tin is a separate object and may be null; callers must check for null before reading its
        /// members.
        /// </summary>
        [DataMember]
        public Tin Tin { get; set; }

        /// <summary>
        /// PhoneExt holds the extension apart from strPhoneNumber. The value comment below it
        /// belongs to strFaxNumber.
        /// </summary>
        [DataMember]
        public string PhoneExt { get; set; }
        /// <value>stores FaxNumber</value>

        [DataMember]
        public string strFaxNumber { get; set; }

        /// <value>stores Remote Checking requirement</value>
        [DataMember]
        public bool blnRBDICheck { get; set; }

        /// <value>Remote or not</value>
        [DataMember]
        public bool blnIsRBDI { get; set; }

        /// <summary>
        /// strPlantID and strAccountNumber link the address to a plant and an account; both are
        /// opaque strings here.
        /// </summary>
        [DataMember]
        public string strPlantID { get; set; }

        [DataMember]
        public string strAccountNumber { get; set; }

        /// <value>Email address</value>
        [DataMember]
        public string strEmailAddress { get; set; }

        /// <summary>
        /// blnBlindShip and blnSave default to false when a sender omits them.
        /// </summary>
        [DataMember]
        public bool blnBlindShip { get; set; }

        /// <summary>
        /// strFax, strEmail and strPhoneNo sit next to strFaxNumber, strEmailAddress and
        /// strPhoneNumber as separate members, so filling one does not fill the other.
        /// </summary>
        [DataMember]
        public string strFax { get; set; }

        /// <value>Email address of the entity's default contact.</value>
        [DataMember]
        public string strEmail { get; set; }

        [DataMember]
        public string strPhoneNo { get; set; }

        [DataMember]
        public string strDistance { get; set; }

        [DataMember]
        public string strAddressId { get; set; }

        [DataMember]
        public bool blnSave { get; set; }
    }
    /// <summary>
    /// This class is used for Key Value Pair
    /// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class EntityKeyValues
    {
        /// <summary>
        /// The Value1 to Value5 slots have no fixed meaning here; each consumer decides which ones
        /// it uses.
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value1 { get; set; }

        [DataMember]
        public string Value2 { get; set; }

        [DataMember]
        public bool Value3 { get; set; }

        [DataMember]
        public int Value4 { get; set; }

        [DataMember]
        public bool Value5 { get; set; }
    }

    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class EntityCloseCarrier
    {
        /// <summary>
        /// lstReport may be null when no reports are attached.
        /// </summary>
        [DataMember]
        public string ID { get; set; }
        [DataMember]
        public List<EntityReport> lstReport { get; set; }
    }
    /// <summary>
    /// Defines the Connection attributes
    /// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class EntityConnection
    {
        /// <value>Defines type of connection to useS</value>
        [DataMember]
        public eConnectionType ConnectionType { get; set; }

        /// <value>Defines connection to be a Test or Production</value>
        [DataMember]
        public eEnvironmentType EnvironmentType { get; set; }

        /// <value>DSN Name</value> 
        [DataMember]
        public string strDSNName { get; set; }

        /// <value>UserId for the database</value> 
        [DataMember]
        public string strUserID { get; set; }

        /// <value>PassWord for the database</value> 
        [DataMember]
        public string strPassword { get; set; }

        /// <value>Server name</value> 
        [DataMember]
        public string strServer { get; set; }

        /// <value>Database Name</value> 
        [DataMember]
        public string strDatabase { get; set; }

        /// <value>Meter Number</value> 
        [DataMember]
        public string strMeterNumber { get; set; }

        /// <value>InterfacePlantID </value>
        [DataMember]
        public string strInterfacePlantID { get; set; }

        /// <summary>
        /// strInterfaceCompanyID pairs with strInterfacePlantID to pick the interface setup.
        /// </summary>
        [DataMember]
        public string strInterfaceCompanyID { get; set; }     
    }
    /// <summary>
    /// This class stores Consolidation Details
    /// </summary>
    [DataContract(Namespace = "http://www.shipping-interface.example/")]
    public class EntityConsolidation
    {
        /// <value>strConsolidationKey is a type of string. It both identifies a valid consolidation event and provides all the information necessary to construct a Consolidation.</value>
        [DataMember]
        public string strConsolidationKey { get; set; }

        /// <value>strConsolidationType is typeof string is a shortened version of the Consolidation that describes the service commitment type.</value>
        [DataMember]
        public string strConsolidationType { get; set; }
    }
}
