/*
 * Carries per-shipment reference data as a data contract: requested and actual ship dates,
 * invoice, PO, delivery and interface identifiers, reference and miscellaneous entries, and the
 * final-shipment and ship-confirm flags. An instance nests inside EntityShipment through its
 * objDetails member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace AlteTra
{ 
  [DataContract(Namespace="http://www.ralvovo.example/")]
  public class EntityShipmentDetails
  {
    /// <summary>
    /// Both dates are non-nullable and default to DateTime.MinValue when unset or absent from a
    /// message.
    /// </summary>
    [DataMember]
    public DateTime dtRequestedShipDate { get; set; }

    [DataMember]
    public DateTime dtActualShipDate { get; set; }

    [DataMember]
    public string strInvoiceNumber { get; set; }

    [DataMember]
    public string strUserID { get; set; }

    [DataMember]
    public string strPONumber { get; set; }

    /// <summary>
    /// Despite the lst prefix this is a single Miscellaneous object. lstPopUps holds the list of
    /// EntityMiscellaneous, and objMiscellaneous holds one more.
    /// </summary>
    [DataMember]
    public Miscellaneous lstMiscellaneous { get; set; }

    [DataMember]
    public string strShippingInstructions { get; set; }

    [DataMember]
    public List<EntityMiscellaneous> lstPopUps { get; set; }

    [DataMember]
    public string strDeliveryDocNumber { get; set; }

    [DataMember]
    public string strAdditionalIdentifier { get; set; }

    [DataMember]
    public string strCompanyCode { get; set; }

    [DataMember]
    public List<EntityReference> lstReference { get; set; }

    [DataMember]
    public bool blnFinalShipment { get; set; }

    [DataMember]
    public string strShippingNumber { get; set; }

    [DataMember]
    public string strCSR { get; set; }

    [DataMember]
    public string strInterfaceReference { get; set; }

    [DataMember]
    /// <summary>
    /// Interface Name provided from the ToolKit call.
    /// </summary>
    public string strInterface { get; set; }

    [DataMember]
    public EntityMiscellaneous objMiscellaneous { get; set; }

    [DataMember]
    public bool blnShipConfirm { get; set; }
  }
}
