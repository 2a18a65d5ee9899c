/*
 * Describes the chosen shipping method as a data contract: carrier, service level and broker names
 * with their codes, account and payment settings, a connection object and nested SmartPost values.
 * Every property except strToken carries [DataMember], so strToken is neither written to nor read
 * from a serialized message.
 */
using System;
using System.Runtime.Serialization;

namespace AlteTra
{ 
  [DataContract(Namespace="http://www.ralvovo.example/")]
  public class EntityShipMethod
  {
    [DataMember]
    public eRateType eRatesType { get; set; }

    [DataMember]
    public string strNegotiated { get; set; }

    /// <summary>
    /// Applies only for UI not for Services
    /// </summary>
    [DataMember]
    public string strShipViaCode { get; set; }

    [DataMember]
    public string strCarrier { get; set; }

    [DataMember]
    public string strCarrierCode { get; set; }

    [DataMember]
    public string CarrierType { get; set; }

    /// <summary>
    /// Nullable, so null means no carrier id was given, which a real 0 cannot express;
    /// ServiceLevelId below works the same way.
    /// </summary>
    [DataMember]
    public Nullable<int> CarrierId { get; set; }

    [DataMember]
    public string strServiceLevel { get; set; }

    [DataMember]
    public string strServiceLevelCode { get; set; }

    [DataMember]
    public Nullable<int> ServiceLevelId { get; set; }

    [DataMember]
    public string strBroker { get; set; }

    [DataMember]
    public string strBrokerCode { get; set; }

    [DataMember]
    public string strUploadPath { get; set; }

    /// <summary>
    /// Free-text payment terms, held apart from the ePaymentTerms value in PaymentTermType; this
    /// class does not keep the two in step, so code that reads one must not assume the other
    /// matches.
    /// </summary>
    [DataMember]
    public string strPaymentTerms { get; set; }

    [DataMember]
    public string strSCAC { get; set; }

    [DataMember]
    /// <summary>
    /// Used for all carrier
    /// </summary>
    public string strPayorAccountNumber { get; set; }

    [DataMember]
    /// <summary>
    /// Used for only UPS, USPS
    /// </summary>
    public string strAccountNumber { get; set; }

    /// <summary>
    /// Currently not in service
    /// </summary>
    [DataMember]
    public EntitySpecialService objSpecialService { get; set; }

    [DataMember]
    public ePaymentTerms PaymentTermType { get; set; }

    [DataMember]
    public EntityConnection objConnection { get; set; }

    [DataMember]
    public bool blnPrePaid { get; set; }

    /// <summary>
    /// Lacking [DataMember], this value exists only on the in-memory object and comes back null on
    /// any deserialized instance.
    /// </summary>
    public string strToken { get; set; }

    /// <summary>
    /// Smartpost
    /// </summary>
    [DataMember]
    public EntitySmartPost SmartPost { get; set; }
  }

  /// <summary>
  /// Two string values in the same contract namespace as EntityShipMethod, so they serialize
  /// cleanly as its SmartPost member.
  /// </summary>
  [DataContract(Namespace = "http://www.ralvovo.example/")]
  public class EntitySmartPost
  {
    [DataMember]
    public String HubId { get; set; }

    [DataMember]
    public String AncillaryEndorsement { get; set; }
  }
}
