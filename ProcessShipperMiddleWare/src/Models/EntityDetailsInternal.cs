/*
 * Turns a shipment request whose delivery document number is set into a complete carrier request.
 * The order header record supplies the ship-to and bill-to addresses, fixed values fill the ship
 * method, and each order item becomes a line item in one package group inside one container. The
 * header record is kept in a field, so a call whose lookup is skipped reuses the record of the
 * last lookup on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using AlteTra;

namespace ProcessShipperMiddleWare.Models
{
	/// <summary>
	/// Fills a carrier shipment request from the order database. The request is changed in place, and
	/// a failed order lookup is passed on to the caller.
	/// </summary>
	public class EntityDetailsInternal
	{
        /// <summary>
        /// Replaced with a new helper at the start of every call, so no helper state carries over
        /// between calls.
        /// </summary>
        DatabaseHelper databaseHelper;
        /// <summary>
        /// Created once per instance and overwritten only when the lookup runs. A call that skips
        /// the lookup builds addresses from the previous call's record, or, on a new instance, from
        /// a record whose properties are all null.
        /// </summary>
        OrderDetailsResult orderDetailsResult = new OrderDetailsResult();
        /// <summary>
        /// Returns the same request object it was given, filled in place; a null request passes
        /// through untouched.
        /// </summary>
        public EntityShipment SimplePullMethodTest(EntityShipment objRequest)
        {
            databaseHelper = new DatabaseHelper();
            // This item list is read for a fixed order number and is not used. The line-item loop
            // below walks the list of the request's own order.
            List<OrderItemResult> orderItemResult = databaseHelper.GetOrderItems("1246374");

            if (objRequest!=null)
            {
                
                string dispositionstatus = "";
                string deliveryDocNum = "";

                // Any exception from the lookup is passed on, so the request is never filled from
                // the default, all-null values of a failed lookup.
                try
                {
                    dispositionstatus = "Completed";
                    deliveryDocNum = objRequest.strDeliveryDocNumber;

                    // The lookup runs only when the delivery document number is non-empty and the
                    // toolkit ID equals "select" ignoring case, so "SELECT" also matches. ToolKit
                    // must be non-null whenever the number is set, because && reaches ToolKit.ID
                    // only then.
                    if (!string.IsNullOrEmpty(objRequest.strDeliveryDocNumber) && objRequest.ToolKit.ID != null && objRequest.ToolKit.ID.ToLower() == "select")
                    {
                        orderDetailsResult = databaseHelper.GetOrderDetails(deliveryDocNum);
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                // The status is set to "Completed" before anything can throw, so this branch
                // runs for every non-null request whose lookup did not fail.
                if (dispositionstatus != "Deleted" && dispositionstatus != "")
                {

                    string shipToCompany; string contactName;
                    string paymentTerms = "";
                    string payorsAccount = "000000000";
                    shipToCompany = orderDetailsResult.ORGANIZATION;
                    contactName = orderDetailsResult.NAME;
                    paymentTerms = "THIRDPARTY";

                    {
                        objRequest.objShipTo = new EntityAddress
                        {
                            strCompanyName = shipToCompany,
                            strContactName = contactName,
                            strAddressLine1 = orderDetailsResult.LABEL_LINE_1,
                            strAddressLine2 = orderDetailsResult.LABEL_LINE_2,
                            strAddressLine3 = orderDetailsResult.LABEL_LINE_3+ " "+ orderDetailsResult.LABEL_LINE_4 + " "+ orderDetailsResult.LABEL_LINE_5+" "+
                            orderDetailsResult.LABEL_LINE_6+" "+ orderDetailsResult.LABEL_LINE_7 ,
                            strCity = orderDetailsResult.CITY,
                            strState = orderDetailsResult.STATE,
                            strPostalCode = orderDetailsResult.ZIP,
                            strCountryCode = orderDetailsResult.COUNTRY
                        };
                        // The delivery document number doubles as PO number, invoice number and
                        // customer reference. objDetails must already exist on the request, since
                        // it is not created here.
                        objRequest.objDetails.strPONumber = deliveryDocNum;
                        objRequest.objDetails.strInvoiceNumber = deliveryDocNum;
                        objRequest.strCustomerRefernceValue =deliveryDocNum  ;
                        objRequest.objShipTo.strPhoneNumber = orderDetailsResult.PHONE;
                        objRequest.strInvoiceNumber =deliveryDocNum;
                        // Every ship method value is fixed, and none comes from the order record.
                        objRequest.objShipMethod = new EntityShipMethod()
                        {
                            strShipViaCode = "12345",
                            strPaymentTerms = paymentTerms,
                            strPayorAccountNumber = payorsAccount,
                            PaymentTermType =ePaymentTerms.Shipper,
                        };
                        // The bill-to address carries only the payor account plus the ship-to
                        // country and postal code.
                        objRequest.objBillTo = new EntityAddress()
                        {
                            strAccountNumber=payorsAccount,
                            strCountryCode = orderDetailsResult.COUNTRY,
                            strPostalCode = orderDetailsResult.ZIP
                        };

                        EntityPackageGroup objPackageGroup = new EntityPackageGroup();
                        objPackageGroup.lstLineItem = new List<EntityLineItem>();
                        // This list is fetched for the request's own delivery document, and the
                        // loop below reads it.
                        List<OrderItemResult> orderItemsResult=  databaseHelper.GetOrderItems(objRequest.strDeliveryDocNumber);


                        EntityContainer objContainer = new EntityContainer();
                        objContainer.lstPackageGroup = new List<EntityPackageGroup>();
                      
                        // An order with no items still yields one package group, with an empty
                        // line-item list.
                        foreach (var orderItem in orderItemsResult)
                        {
                            EntityLineItem objLineItem = new EntityLineItem();
                            objLineItem.strItemNumber = orderItem.order_address_id ?? "";
                            // A null or empty quantity becomes 0; otherwise Convert.ToInt32 parses
                            // it. So "3" gives 3, while "2.5" or "abc" throws a FormatException,
                            // which is outside the try and reaches the caller.
                            objLineItem.intOrderedQuantity = string.IsNullOrEmpty(orderItem.Quantity) ? 0 : Convert.ToInt32(orderItem.Quantity);
                            // A null title or ISBN becomes an empty string, so a missing ISBN
                            // leaves a trailing space.
                            objLineItem.strItemDescription = orderItem.BookTitle + " " + orderItem.ISBN;
                            // Weight and value are the same for every piece, whatever the item.
                            objLineItem.dblPieceWeight = 2;
                            objLineItem.dblPieceValue = 100;
                            objLineItem.DistributionType = eDistributionType.NoControl;
                            objLineItem.blnHazardousMaterial = false;
                            objPackageGroup.lstLineItem.Add(objLineItem);
                        }
                        objContainer.lstPackageGroup.Add(objPackageGroup);
                       


                        objContainer.objPackageWeight = new PackageWeight();
                        objContainer.strAlternatePackageID = "54321";
                        // Any containers already on the request are replaced, leaving exactly one
                        // container.
                        objRequest.lstContainer = new List<EntityContainer>();
                        objRequest.lstContainer.Add(objContainer);
                    }                    
                }
            }
            var objRequestJson = System.Text.Json.JsonSerializer.Serialize(objRequest, new JsonSerializerOptions
            {
                WriteIndented = true,
                DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
            });
            return objRequest;
        }
    }



}
