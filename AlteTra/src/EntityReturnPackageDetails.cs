/*
 * Carries one returned package's weight, shipment number and status as a data contract, with all
 * three properties serialized under their own names.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace AlteTra
{
  [Serializable]
  [DataContract(Namespace="http://www.ralvovo.example/")]
  
  public class EntityReturnPackageDetails
  {  
    [DataMember]
    public double Weight { get; set; }

    [DataMember]
    public int ShipmentNo { get; set; }

    [DataMember]
    public eShipmentStatus eStatus { get; set; }
   
  }
}
