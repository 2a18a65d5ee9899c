/*
 * Maps an order from the order-entry database into the toolkit's EntityShipment shape, and writes
 * shipment results back. Pull first asks DatabaseHelper whether the delivery document was already
 * shipped. It then loads the order header and up to 50 item rows, and builds bill-to, ship-to,
 * ship method and one container of line items. Putback passes the returned shipment to
 * DatabaseHelper for insertion, while Void only records log statuses. Most failures become ERROR
 * entries in lstEntityResponseStatus instead of being thrown; PutbackTest instead passes its
 * failures on to the caller.
 */
using ProcessShipperMiddleWare.Models;
using AlteTra;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProcessShipperMiddleWare
{
    public class SelectInterface
    {
        /// <summary>
        /// Created once in the constructor and used for every database call in this class.
        /// </summary>
        private DatabaseHelper databaseHelper;
        /// <summary>
        /// Replaced with a fresh result at the start of each Pull and then filled from the
        /// database; only Pull reads it.
        /// </summary>
        private OrderDetailsResult orderDetailsResult = new OrderDetailsResult();

        public SelectInterface()
        {
            databaseHelper = new DatabaseHelper();
        }

        #region Private Function
        /// <summary>
        /// Any exception from the lookup is swallowed and treated as not shipped, so Pull goes on
        /// to build the shipment rather than reporting an error.
        /// </summary>
        private bool GetOrderDetailsAlreadyShipped(EntityShipment objES)
        {
            bool blnIsShipped = false;
            try
            {
                blnIsShipped = databaseHelper.GetOrderDetailsAlreadyShipped(objES.strDeliveryDocNumber);
                return blnIsShipped;
            }
            catch (Exception)
            {
                blnIsShipped = false;
            }
            return blnIsShipped;
        }
        #endregion

        #region Pull 

        //PULL
        public EntityShipment Pull(EntityShipment objES)
        {
            EntityShipment objNewES = new EntityShipment();
            // An already-shipped document short-circuits: the returned shipment carries only the
            // ERROR status and none of the lists or details built below.
            if (GetOrderDetailsAlreadyShipped(objES))
            {
                objNewES.lstEntityResponseStatus.Add(FillStatus("Delivery document " + objES.strDeliveryDocNumber + " has already been shipped.", ResponseStatusType.ERROR));
                return objNewES;
            }

            // Order details are loaded only when the toolkit ID equals "select" in any letter
            // case; otherwise an empty result is used, and every mapped field below stays null.
            orderDetailsResult = new OrderDetailsResult();
            // A null or empty delivery document number also skips the lookup.
            if (!string.IsNullOrEmpty(objES.strDeliveryDocNumber) && objES.ToolKit.ID != null && objES.ToolKit.ID.ToLower() == "select")
            {
                orderDetailsResult = databaseHelper.GetOrderDetails(objES.strDeliveryDocNumber);
            }

            // Fresh lists and sub-objects are assigned here, so the status list starts empty and,
            // apart from the delivery document number, nothing from objES is copied into the
            // result.
            objNewES.lstShipTo = new List<EntityAddress>();
            objNewES.lstContainer = new List<EntityContainer>();
            objNewES.objShipMethod = new EntityShipMethod();
            objNewES.objDetails = new EntityShipmentDetails();
            objNewES.ToolKit = new EntityToolKit();
            objNewES.lstEntityResponseStatus = new List<EntityResponseStatus>();
            objNewES.ToolKit.DocumentType = eDocumentType.Batch;

            try
            {
                //Get data from order entry system.
                objNewES.lstEntityResponseStatus.Add(FillStatus("SELECT Pull Method Called", ResponseStatusType.LOG));
                string strShipViaCode = orderDetailsResult.ShipViaCode;
                objNewES.objShipMethod = new EntityShipMethod();
                string strPaymentTerms = "SENDER";
                string strPayorAccountNumber = "";
                // Pay type "3" switches to third-party billing and appends "1" to the carrier
                // code, e.g. ship-via "ABC" becomes "ABC1"; if ShipViaCode is null the result is
                // just "1". Any other pay type keeps SENDER with an empty payor account.
                if (orderDetailsResult.PAY_TYPE != null && orderDetailsResult.PAY_TYPE == "3") // 3 for Third party
                {
                    strPaymentTerms = "THIRDPARTY";
                    strPayorAccountNumber = orderDetailsResult.THIRD_PARTY_ACCT_NBR;
                    objNewES.objShipMethod.PaymentTermType = ePaymentTerms.ThirdParty;
                    strShipViaCode = strShipViaCode + "1";
                }
                objNewES.objShipMethod.strShipViaCode = strShipViaCode;
                objNewES.objShipMethod.strPaymentTerms = strPaymentTerms;
                objNewES.objShipMethod.strPayorAccountNumber = strPayorAccountNumber;

                //Fill Bill To         
                objNewES.objBillTo = new EntityAddress();
                // The bill-to account repeats the payor account, so it is empty unless billing is
                // third party.
                objNewES.objBillTo.strAccountNumber = strPayorAccountNumber;
                objNewES.objBillTo.strCountryCode = orderDetailsResult.COUNTRY;
                objNewES.objBillTo.strPostalCode = orderDetailsResult.ZIP;

                //Fill Order/Shipment details.           
                objNewES.objDetails.strInvoiceNumber = objES.strDeliveryDocNumber;
                objNewES.objDetails.strPONumber = orderDetailsResult.PURCHASE_ORDER_NUMBER;
                objNewES.objDetails.strShippingInstructions = orderDetailsResult.DESCRIPTION;
                objNewES.objDetails.strDeliveryDocNumber = objES.strDeliveryDocNumber;//Actual Order number
                // The ship date is the server's local time at the moment of the pull, not a value
                // from the order.
                objNewES.dtShipDate = DateTime.Now;

                //Fill ShipTo Address
                EntityAddress objES_ShipTo = new EntityAddress();
                objES_ShipTo.strCompanyName = orderDetailsResult.ORGANIZATION;
                objES_ShipTo.strContactName = orderDetailsResult.NAME;
                objES_ShipTo.strAddressLine1 = orderDetailsResult.LABEL_LINE_2;
                objES_ShipTo.strAddressLine2 = orderDetailsResult.LABEL_LINE_3;
                objES_ShipTo.strAddressLine3 = orderDetailsResult.LABEL_LINE_4 + " " + orderDetailsResult.LABEL_LINE_5 + " " + orderDetailsResult.LABEL_LINE_6 + " " + orderDetailsResult.LABEL_LINE_7;
                objES_ShipTo.strCity = orderDetailsResult.CITY;
                objES_ShipTo.strState = orderDetailsResult.STATE;
                objES_ShipTo.strPostalCode = orderDetailsResult.ZIP;
                objES_ShipTo.strCountryCode = orderDetailsResult.COUNTRY;
                objES_ShipTo.strPhoneNumber = orderDetailsResult.PHONE;
                objES_ShipTo.strFaxNumber = orderDetailsResult.FAX;
                objES_ShipTo.strEmailAddress = orderDetailsResult.EMAIL;
                objNewES.objShipTo = objES_ShipTo;
                // The same address object is stored both as objShipTo and as the only entry in
                // lstShipTo.
                objNewES.lstShipTo.Add(objES_ShipTo);

                //Fill item details 
                EntityPackageGroup objES_PackageGroup = new EntityPackageGroup();
                objES_PackageGroup.lstLineItem = new List<EntityLineItem>();
                // Items are fetched by delivery document number even when the toolkit check
                // skipped the header lookup.
                List<OrderItemResult> lstItemResult = databaseHelper.GetOrderItems(objES.strDeliveryDocNumber);
                // Only the first 50 rows become line items; the rest are dropped without a status
                // message.
                int maxLine = 50;
                if (lstItemResult != null && lstItemResult.Count > 0)
                {
                    int intLineNumber = 0;
                    foreach (var itemResult in lstItemResult.Take(maxLine))
                    {
                        // Item numbers are the 1-based position in the returned list, not a value
                        // from the database.
                        intLineNumber = intLineNumber + 1;

                        EntityLineItem objES_LineITem = new EntityLineItem();

                        objES_LineITem.strItemNumber = intLineNumber.ToString();

                        //Prepare item description
                        string title = string.IsNullOrWhiteSpace(itemResult.BookTitle)
                                ? "Book"
                                : itemResult.BookTitle.Trim();

                        string isbn = string.IsNullOrWhiteSpace(itemResult.ISBN)
                            ? ""
                            : itemResult.ISBN.Trim();

                        // A blank title falls back to "Book". Title and ISBN are trimmed, and " -
                        // " is added only when the ISBN is not blank, e.g. " Tales " with ISBN "
                        // 123 " gives "Tales - 123".
                        objES_LineITem.strItemDescription = title + (string.IsNullOrEmpty(isbn) ? "" : " - " + isbn);
                        //End of item description

                        //Prepare item quantity
                        int qty = 1;
                        if (!string.IsNullOrEmpty(itemResult.Quantity))
                        {
                            // TryParse leaves qty at 0 for unparseable text, and the next line
                            // turns any value of zero or less into 1: "abc" and "-2" both give 1,
                            // and "3" gives 3. Null or empty text keeps the default of 1.
                            int.TryParse(itemResult.Quantity, out qty);
                            if (qty <= 0) qty = 1;
                        }

                        objES_LineITem.intOrderedQuantity = qty;
                        //End of item quantity

                        objES_PackageGroup.lstLineItem.Add(objES_LineITem);
                    }
                }
                //Fill Weight
                EntityContainer objES_Container = new EntityContainer();
                objES_Container.lstPackageGroup = new List<EntityPackageGroup>();
                objES_Container.lstPackageGroup.Add(objES_PackageGroup);
                // The package weight is created empty; no weight is filled from the order data.
                objES_Container.objPackageWeight = new PackageWeight();
                objNewES.lstContainer = new List<EntityContainer>();
                // All line items go into a single package group inside a single container; with no
                // item rows, the group's list is empty.
                objNewES.lstContainer.Add(objES_Container);
                objNewES.lstEntityResponseStatus.Add(FillStatus("SELECT Pull completed successfully", ResponseStatusType.LOG));
            }
            catch (Exception ex)
            {
                // Any failure while mapping is reported as an ERROR status, and fields set before
                // the failure stay on the returned shipment.
                objNewES.lstEntityResponseStatus.Add(FillStatus(ex.Message, ResponseStatusType.ERROR));
            }

            // PackingOn is set on every path that reaches here, including after a caught error,
            // but not on the already-shipped early return.
            objNewES.PackingOn = true;
            return objNewES;
        }

        #endregion

        #region Putback
        public EntityShipment Putback(EntityShipment objES)
        {
            // Replacing the list discards any statuses the caller sent, so the response carries
            // only this method's messages.
            objES.lstEntityResponseStatus = new List<EntityResponseStatus>();
            objES.lstEntityResponseStatus.Add(FillStatus("SELECT Putback Method Called", ResponseStatusType.LOG));
            try
            {
                // The whole incoming shipment is passed to the insert. A failure is recorded as an
                // ERROR status, and the shipment is still returned.
                databaseHelper.InsertOrderShipment(objES);
                objES.lstEntityResponseStatus.Add(FillStatus("Order shipment inserted successfully", ResponseStatusType.LOG));
            }
            catch (Exception ex)
            {
                objES.lstEntityResponseStatus.Add(FillStatus(ex.Message, ResponseStatusType.ERROR));
            }

            return objES;
        }
        #endregion

        #region PutBackTrack 

        /// <summary>
        /// Runs the helper's test insert with no input. Failures reach the caller instead of
        /// becoming status entries, and on success it returns null.
        /// </summary>
        public EntityShipment PutbackTest() //For PutBackTest
        {
            try
            {
                databaseHelper.InsertOrderShipmentTest();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return null;
        }

        #endregion

        #region Void 

        //VOID
        public EntityShipment Void(EntityShipment objES)
        {
            // Nothing is written to the database; the method only records log statuses.
            objES.lstEntityResponseStatus = new List<EntityResponseStatus>();
            objES.lstEntityResponseStatus.Add(FillStatus("SELECT Void Method Called", ResponseStatusType.LOG));
            try
            {
                // If objDetails is null, this line throws, and the catch records that as an ERROR
                // after the first log entry.
                objES.lstEntityResponseStatus.Add(FillStatus("Voiding shipment: " + objES.objDetails.strDeliveryDocNumber, ResponseStatusType.LOG));
                objES.lstEntityResponseStatus.Add(FillStatus("SELECT Void completed successfully", ResponseStatusType.LOG));
            }
            catch (Exception ex)
            {
                objES.lstEntityResponseStatus.Add(FillStatus(ex.Message, ResponseStatusType.ERROR));
            }

            return objES;
        }
        #endregion

        #region Common Function
        /// <summary>
        /// Shared by every entry point to build a status entry from a message and its type.
        /// </summary>
        private EntityResponseStatus FillStatus(string strMessage, ResponseStatusType eStatusType)
        {
            EntityResponseStatus objStatus = new EntityResponseStatus();
            objStatus.Message = strMessage;
            objStatus.StatusType = eStatusType;
            return objStatus;
        }
        #endregion
    }
}
