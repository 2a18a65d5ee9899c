/*
 * Bundles a return shipment's ship-to address, service type string and package detail list into
 * one data contract; the address and list stay null until assigned because no constructor creates
 * them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace AlteTra
{
  [Serializable]
  [DataContract(Namespace="http://www.ralvovo.example/")]
  
  public class EntityReturnShipmets
  {  
    [DataMember]
    public EntityAddress objShipTo { get; set; }

    [DataMember]
    public string strServiceType { get; set; }

    [DataMember]
    public List<EntityReturnPackageDetails> lstReturnPackageDetails { get; set; }
   
    [DataMember]
    public bool blnModifiedObjectByChild { get; set; }
  }
}
