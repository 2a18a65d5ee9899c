/*
 * Declares the WCF service contract that clients call, published under the contract name
 * IExpressInterface rather than the C# interface name. Seven operations pin an explicit SOAP
 * action. The last three leave WCF to derive their actions, so their wire names follow the method
 * names.
 */
using System;
using System.ServiceModel;
using AlteTra;
using ProcessShipperMiddleWare.Models;

namespace ProcessShipperMiddleWare
{
    /// <summary>
    /// Name and Namespace fix the contract name and namespace on the wire, so renaming this
    /// interface does not change what clients see.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name = "IExpressInterface", Namespace = "http://www.ralvovo.net/")]
    public interface IRalvoVoService
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://www.ralvovo.net/IExpressInterface/DoWork")]
        void DoWork();

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.ralvovo.net/IExpressInterface/SimplePullMethod")]
        EntityShipment SimplePullMethod(EntityShipment objRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.ralvovo.net/IExpressInterface/DoSimpleOperation")]
        string DoSimpleOperation(string strApplicationIdentifier, string strOperationParameter);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.ralvovo.net/IExpressInterface/SimplePutbackMethod")]
        EntityShipment SimplePutbackMethod(EntityShipment objShipment);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.ralvovo.net/IExpressInterface/SimpleVoidMethod")]
        EntityShipment SimpleVoidMethod(EntityShipment objShipment);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.ralvovo.net/IExpressInterface/GetRates")]
        EntityShipment GetRates(EntityShipment request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.ralvovo.net/IExpressInterface/GetEncryption")]
        string GetEncryption(string strPassword);

        /// <summary>
        /// Without an Action, WCF builds the action from the contract namespace, the contract name
        /// and the method name, so renaming this method breaks existing clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
        ShipmentResponse ShipmentPutbackMethod(ShipmentRequest objShipment);

        [System.ServiceModel.OperationContractAttribute]
        ProductDetailsResponse GetProductFileDetails(ProductDetailsRequest productDetailsRequest);

        [System.ServiceModel.OperationContractAttribute]
        OrderDetailsResult GetShippingDetails(string orderNumber);
    }
}
