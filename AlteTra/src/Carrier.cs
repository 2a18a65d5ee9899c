using System;

namespace AlteTra
{
    /// <summary>
    /// Carrier implementations fill _request before calling ProcessRequest and _requestVoid before
    /// calling VoidRequest; both fields are data members, so a carrier can be serialized together
    /// with the shipments it is working on.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.shipping-interface.example/")]
    public abstract class Carrier
    {
        /**
        <summary>A variable of EntityShipment data type</summary>
        */ 
        [System.Runtime.Serialization.DataMemberAttribute()]
        protected EntityShipment _request; 

        /**
        <summary>A variable of EntityShipment data type</summary>
        */ 
        [System.Runtime.Serialization.DataMemberAttribute()]
        protected EntityShipment _requestVoid; 

        /**
            <summary>
            sets up the request parameters by calling various private fuctions and calls Web Service
            availble for the particular carrier.
            </summary>
        */

        public abstract EntityShipment ProcessRequest();

        /**
        <summary>
        Void a Shipment
        </summary>
        */
        public abstract EntityShipment VoidRequest();
    }
}
