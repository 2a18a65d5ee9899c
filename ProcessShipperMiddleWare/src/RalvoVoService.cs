/*
 * Exposes the WCF shipping operations and routes each call to its handler. Pull, Putback and Void
 * calls go through a new SelectInterface per call, which builds or saves the shipment entity.
 * ShipmentPutbackMethod checks the request and saves it through ShipmentRepository, then reports
 * the outcome as a ShipmentResponse instead of throwing. Product and shipping lookups go through
 * their own repository or helper. Request and error text goes either to the private daily-file
 * helpers at the end of the class or to Logger.Log. The only state kept between calls on one
 * instance is the helpers built in the constructor and the order details held by
 * SimplePullMethod_Working.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Configuration;
using System.ServiceModel;
using ProcessShipperMiddleWare.Models;
using System.Text.Json;
using ProcessShipperMiddleWare.Helpers;
using AlteTra;

namespace ProcessShipperMiddleWare
{
    /// <summary>
    /// WCF service entry point; each new instance creates its own data helpers and writes a log
    /// entry.
    /// </summary>
    public class RalvoVoService : IRalvoVoService
    {

        #region Global Variable
        /// <summary>
        /// Created once per service instance and shared by SimplePullMethod_Working and
        /// GetShippingDetails.
        /// </summary>
        private DatabaseHelper databaseHelper;
        /// <summary>
        /// Used only by ShipmentPutbackMethod to store the incoming shipment.
        /// </summary>
        private ShipmentRepository shipmentRepository;
        private readonly ProductDetailsRepository productDetailsRepository;
        /// <summary>
        /// Because this is an instance field, a result loaded by one pull call stays for later
        /// calls on the same instance. When the toolkit check in SimplePullMethod_Working fails,
        /// the mapping reads whatever this field holds, which is empty only on the first call.
        /// </summary>
        private OrderDetailsResult orderDetailsResult = new OrderDetailsResult();
        #endregion

        #region Constructor
        /// <summary>
        /// The log entry is written before the helpers are created, so it appears even if creating
        /// a helper then throws.
        /// </summary>
        public RalvoVoService()
        {
            LogRequestMessage("RalvoVoService Constructor Call");
            databaseHelper = new DatabaseHelper();
            shipmentRepository = new ShipmentRepository();
            productDetailsRepository = new ProductDetailsRepository();
        }

        #endregion

        #region Simple Pull Method
        /// <summary>
        /// Fills the incoming request in place and returns the same object. A null request comes
        /// back as null with no database call. ToolKit and objDetails must already be set on the
        /// request, because both are dereferenced without a null check.
        /// </summary>
        public EntityShipment SimplePullMethod_Working(EntityShipment objRequest)
        {
            if (objRequest != null)
            {
                //Get Data from order entry system
                string LetterState = "";
                string OrderNumber = "";
                try
                {
                    LetterState = "Completed";

                    // The delivery document number is reused below as the invoice number in two
                    // places and as the customer reference.
                    OrderNumber = objRequest.strDeliveryDocNumber;


                    // Details are loaded only for toolkit ID "select"; any lookup exception is
                    // passed on to the caller.
                    if (!string.IsNullOrEmpty(objRequest.strDeliveryDocNumber) && objRequest.ToolKit.ID != null && objRequest.ToolKit.ID.ToLower() == "select")
                    {
                        // Replaces the shared field, so later calls on this instance see this
                        // order unless they load another.
                        orderDetailsResult = databaseHelper.GetOrderDetails(OrderNumber);
                    }
                }
                catch
                {
                    // A bare throw rethrows the exception with its original stack trace, so the
                    // mapping below is skipped.
                    throw;
                }

                // LetterState is set to "Completed" before the lookup, so this block runs whenever
                // the lookup does not fail.
                if ((LetterState != "Deleted") && (LetterState != ""))
                {
                    //Fill Ship To data
                    string ShipToCompany = orderDetailsResult.ORGANIZATION;
                    string ShipToContact = orderDetailsResult.NAME;
                    //Default to THIRDPARTY
                    string PaymentTerms = "THIRDPARTY";
                    // Payment terms, payor account and ship-via code are fixed values here, not
                    // taken from the order.
                    string PayorAccountNumber = "112233";
                    objRequest.objShipTo = new EntityAddress();
                    objRequest.objShipTo.strCompanyName = ShipToCompany;
                    objRequest.objShipTo.strContactName = ShipToContact;
                    objRequest.objShipTo.strAddressLine1 = orderDetailsResult.LABEL_LINE_1;
                    objRequest.objShipTo.strAddressLine2 = orderDetailsResult.LABEL_LINE_2;
                    objRequest.objShipTo.strAddressLine3 = orderDetailsResult.LABEL_LINE_3 + " " + orderDetailsResult.LABEL_LINE_4 + " " + orderDetailsResult.LABEL_LINE_5 + " " + orderDetailsResult.LABEL_LINE_6 + " " + orderDetailsResult.LABEL_LINE_7;
                    objRequest.objShipTo.strCity = orderDetailsResult.CITY;
                    objRequest.objShipTo.strState = orderDetailsResult.STATE;
                    objRequest.objShipTo.strPostalCode = orderDetailsResult.ZIP;
                    objRequest.objShipTo.strCountryCode = orderDetailsResult.COUNTRY;
                    objRequest.objShipTo.strPhoneNumber = orderDetailsResult.PHONE;
                    // objDetails is not created here, so the request must already carry it.
                    objRequest.objDetails.strPONumber = orderDetailsResult.PURCHASE_ORDER_NUMBER;
                    objRequest.objDetails.strInvoiceNumber = OrderNumber;
                    objRequest.strCustomerRefernceValue = OrderNumber;
                    objRequest.strInvoiceNumber = OrderNumber;

                    // The ship method is replaced as a whole, so any ship-via or payment values
                    // sent by the caller are lost.
                    objRequest.objShipMethod = new EntityShipMethod();
                    objRequest.objShipMethod.strShipViaCode = "FXGR1";
                    objRequest.objShipMethod.strPaymentTerms = PaymentTerms;
                    objRequest.objShipMethod.strPayorAccountNumber = PayorAccountNumber;
                    objRequest.objShipMethod.PaymentTermType = ePaymentTerms.ThirdParty;


                    // The bill-to address gets only an account number, country and postal code.
                    // Its other fields stay unset.
                    objRequest.objBillTo = new EntityAddress();
                    objRequest.objBillTo.strAccountNumber = PayorAccountNumber;
                    objRequest.objBillTo.strCountryCode = orderDetailsResult.COUNTRY;
                    objRequest.objBillTo.strPostalCode = orderDetailsResult.ZIP;

                    // Items are queried by delivery document number even when the order details
                    // were not loaded.
                    List<OrderItemResult> lstItemResult = databaseHelper.GetOrderItems(objRequest.strDeliveryDocNumber);
                    // Caps the line items at 50. For 60 items, the first 50 in query order are
                    // used and the last 10 are dropped.
                    int maxLine = 50;
                    EntityPackageGroup objES_PackageGroup = new EntityPackageGroup();
                    objES_PackageGroup.lstLineItem = new List<EntityLineItem>();
                    // With a null or empty item list, the package group keeps an empty line list
                    // but is still added to the container.
                    if (lstItemResult != null && lstItemResult.Count > 0)
                    {
                        foreach (var itemResult in lstItemResult.Take(maxLine))
                        {
                            EntityLineItem objES_LineITem = new EntityLineItem();

                            // The item number comes from the order address id, or "UNKNOWN" when
                            // that id is blank.
                            objES_LineITem.strItemNumber = string.IsNullOrWhiteSpace(itemResult.order_address_id)
                                ? "UNKNOWN"
                                : itemResult.order_address_id.Trim();
                            //Prepare item description
                            string title = string.IsNullOrWhiteSpace(itemResult.BookTitle)
                                ? "Book"
                                : itemResult.BookTitle.Trim();

                            string isbn = string.IsNullOrWhiteSpace(itemResult.ISBN)
                                ? ""
                                : itemResult.ISBN.Trim();

                            // For title "  Atlas " and an empty ISBN, the description is "Atlas".
                            // A non-empty ISBN adds " - " plus the trimmed ISBN.
                            objES_LineITem.strItemDescription = title + (string.IsNullOrEmpty(isbn) ? "" : " - " + isbn);
                            //End of item description

                            //Prepare item quantity
                            int qty = 1;
                            // An empty quantity keeps 1 without parsing. A whitespace-only value
                            // is parsed, fails, becomes 0, and is then reset to 1.
                            if (!string.IsNullOrEmpty(itemResult.Quantity))
                            {
                                // An unparsable or non-positive quantity ends up as 1.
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
                    objES_Container.objPackageWeight = new PackageWeight();
                    // The container is tagged with the delivery document number as its alternate
                    // package id.
                    objES_Container.strAlternatePackageID = objRequest.strDeliveryDocNumber;

                    objRequest.lstContainer = new List<EntityContainer>();
                    objRequest.lstContainer.Add(objES_Container);
                    // The same container is placed in both lists, so a change through one list
                    // shows in the other.
                    objRequest.lstEntityContainer = new List<EntityContainer>();
                    objRequest.lstEntityContainer.Add(objES_Container);
                }

            }

            // Returns the same reference the caller passed in, now filled.
            return objRequest;
        }
        #endregion

        #region Simple Pull Method New
        /// <summary>
        /// Delegates to SelectInterface.Pull and logs the result as indented JSON with null
        /// properties left out; errors are logged and rethrown to the caller.
        /// </summary>
        public EntityShipment SimplePullMethod(EntityShipment objRequest)
        {
            try
            {
                // A new SelectInterface also builds its own DatabaseHelper, so no database state
                // is shared with this service instance.
                SelectInterface objSelectInterface = new SelectInterface();
                // Pull returns a newly built shipment, not the request, so fields the caller set
                // are not carried over unless Pull copies them.
                objRequest = objSelectInterface.Pull(objRequest);

                // Convert request object to JSON
                var options = new JsonSerializerOptions
                {
                    WriteIndented = true,
                    DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
                };
                // Serialising the result happens inside the try block. A serialisation failure is
                // therefore logged through LogError and rethrown like a Pull failure.
                string jsonPayload = JsonSerializer.Serialize(objRequest, options);

                // Log JSON payload
                LogRequestMessage(jsonPayload);
            }
            catch (Exception ex)
            {

                // Logging ignores its own errors, so the rethrow below always runs.
                LogError("SimplePullMethod", ex);
                throw;
            }

            return objRequest;
        }
        #endregion

        #region Simple Putback Method
        /// <summary>
        /// Logs the incoming shipment, saves it through SelectInterface.Putback, and returns the
        /// object Putback hands back.
        /// </summary>
        public EntityShipment SimplePutbackMethod(EntityShipment objShipment)
        {
            

            // LogRequestMessage adds no newline, so this marker, the payload and the end marker
            // run together in the log file.
            LogRequestMessage("✅ FINAL SimplePutbackMethod JSON PAYLOAD Start New");
            var options = new System.Text.Json.JsonSerializerOptions
            {
                WriteIndented = true,
                DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
            };

            // Serialising happens outside the try block, so a serialisation or logging failure is
            // thrown to the caller without an error log entry.
            string fullPayload = JsonSerializer.Serialize(objShipment, options);

            // Log the JSON exactly as received
            LogRequestMessage(fullPayload);
            try
            {
                //Save Shipment data from RalvoVo to database
                SelectInterface objSelectInterface = new SelectInterface();
                // Putback turns database failures into ERROR statuses on the returned object. The
                // catch below therefore sees only exceptions raised outside that insert.
                objShipment = objSelectInterface.Putback(objShipment);

                // The end marker is written only when Putback returns normally.
                LogRequestMessage("✅ FINAL SimplePutbackMethod JSON PAYLOAD Ends");
                return objShipment;
            }
            catch (Exception ex)
            {
                LogError("SimplePutbackMethod", ex);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Unlike the other operations, this method reports every outcome through a
        /// ShipmentResponse. A null request fails at the field check, is caught by the general
        /// handler, and returns INTERNAL_ERROR.
        /// </summary>
        public ShipmentResponse ShipmentPutbackMethod(ShipmentRequest objShipment)
        {
            // The payload is serialised before validation so that rejected requests can be logged
            // with their full JSON.
            try
            {
                // Log raw request payload
                string jsonPayload = JsonSerializer.Serialize(objShipment, new JsonSerializerOptions
                {
                    WriteIndented = true,
                    DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
                });

                // ── Validate incoming request ──────────────────────────────────
                if (string.IsNullOrWhiteSpace(objShipment.OrderNumber) ||
                    string.IsNullOrWhiteSpace(objShipment.OrderListItemId))
                {
                    // Rejected requests are logged under the same "Log" category as accepted ones,
                    // marked with the INVALID REQUEST prefix.
                    Logger.Log(
                        $"[INVALID REQUEST] ShipmentPutbackMethod rejected — " +
                        $"OrderNumber: {objShipment?.OrderNumber} | " +
                        $"OrderListItemId: {objShipment?.OrderListItemId} | " +
                        $"TrackingNumber: {objShipment?.TrackingNumber}" +
                        Environment.NewLine + jsonPayload,
                        "Log");

                    // Returns before SaveShipment, so an invalid request never reaches the
                    // repository.
                    return ShipmentResponse.Failure(
                        message: "OrderNumber and OrderListItemId are required.",
                        errorCode: "INVALID_REQUEST");
                }
                // ──────────────────────────────────────────────────────────────

                // Log request only after validation passes
                Logger.Log(
                    $"[REQUEST] ShipmentPutbackMethod called — " +
                    $"OrderNumber: {objShipment?.OrderNumber} | " +
                    $"OrderListItemId: {objShipment?.OrderListItemId} | " +
                    $"TrackingNumber: {objShipment?.TrackingNumber}" +
                    Environment.NewLine + jsonPayload,
                    "Log");

                // Perform business logic
                shipmentRepository.SaveShipment(objShipment);

                // Log success
                Logger.Log(
                    $"[COMPLETED] ShipmentPutbackMethod finished — " +
                    $"OrderNumber: {objShipment?.OrderNumber} | " +
                    $"OrderListItemId: {objShipment?.OrderListItemId} | " +
                    $"TrackingNumber: {objShipment?.TrackingNumber} | " +
                    $"MIVATRAShippingId: {objShipment?.MIVATRAShippingId}",
                    "Log");

                // Return success response
                return ShipmentResponse.Success(
                    objShipment,
                    $"Shipment processed successfully. " +
                    $"OrderNumber: {objShipment.OrderNumber}, " +
                    $"OrderListItemId: {objShipment.OrderListItemId}");
            }
            catch (ArgumentException ex)
            {
                // This handler must come before the general one. ArgumentException and its derived
                // types, such as ArgumentNullException, map to VALIDATION_ERROR, and every other
                // exception falls to INTERNAL_ERROR.
                Logger.Log(
                    $"[ERROR] ShipmentPutbackMethod failed — " +
                    $"OrderNumber: {objShipment?.OrderNumber} | " +
                    $"OrderListItemId: {objShipment?.OrderListItemId} — " +
                    $"{ex.Message}\nStackTrace: {ex.StackTrace}\nInnerException: {ex.InnerException?.Message}",
                    "Log");

                // The exception message is passed to the caller as is.
                return ShipmentResponse.Failure(
                    message: ex.Message,
                    errorCode: "VALIDATION_ERROR");
            }
            catch (Exception ex)
            {
                Logger.Log(
                    $"[ERROR] ShipmentPutbackMethod failed — " +
                    $"OrderNumber: {objShipment?.OrderNumber} | " +
                    $"OrderListItemId: {objShipment?.OrderListItemId} — " +
                    $"{ex.Message}\nStackTrace: {ex.StackTrace}\nInnerException: {ex.InnerException?.Message}",
                    "Log");

                // Same logging as the validation branch; only the error code differs.
                return ShipmentResponse.Failure(
                    message: ex.Message,
                    errorCode: "INTERNAL_ERROR");
            }
        }


        #region Simple Void Method
        /// <summary>
        /// Only the method name is logged, not the payload.
        /// </summary>
        public EntityShipment SimpleVoidMethod(EntityShipment objShipment)
        {
            try
            {
                // Log request message
                LogRequestMessage("SimpleVoidMethod");
                // A null objDetails is caught inside Void and returned as an ERROR status. A null
                // shipment fails before that try block, is logged here, and is rethrown.
                objShipment = new SelectInterface().Void(objShipment);

                return objShipment;
            }
            catch (Exception ex)
            {
                LogError("SimpleVoidMethod", ex);
                throw;
            }
        }
        #endregion

        #region Do Simple Operation (Example)
        /// <summary>
        /// Returns a fixed string whatever the arguments.
        /// </summary>
        public string DoSimpleOperation(string strApplicationIdentifier, string strOperationParameter)
        {
            try
            {
                return "Success: DoSimpleOperation called";
            }
            catch (Exception ex)
            {
                LogError("DoSimpleOperation", ex);
                throw;
            }
        }
        #endregion

        #region Do Work 
        public void DoWork()
        {
        }
        #endregion

        #region Get Encryption 
        /// <summary>
        /// Returns the input with a prefix, so "abc" gives "Encrypted: abc". The value returned by
        /// PutbackTest is ignored.
        /// </summary>
        public string GetEncryption(string strPassword)
        {
            try
            {
                // Runs the putback test insert before building its return value, so calling this
                // method writes to the database.
                SelectInterface obj = new SelectInterface();
                // An exception from the test insert is logged through LogError and rethrown, and
                // no string is returned.
                obj.PutbackTest();

                return "Encrypted: " + strPassword;
            }
            catch (Exception ex)
            {
                LogError("GetEncryption", ex);
                throw;
            }
        }
        #endregion

        #region Get Rates 
        /// <summary>
        /// Returns the request unchanged; no rates are looked up.
        /// </summary>
        public EntityShipment GetRates(EntityShipment request)
        {
            try
            {
                return request;
            }
            catch (Exception ex)
            {
                LogError("GetRates", ex);
                throw;
            }
        }
        #endregion

        #region Private Helper Methods
        /// <summary>
        /// Appends to a daily file named yyyyMMdd.log, for example 20240105.log, with no timestamp
        /// or newline added. Like LogError, this method ignores a logging failure.
        /// </summary>
        private void LogRequestMessage(String strMessage)
        {
            try
            {
                // If the LogPath setting is missing, a fixed directory is used, and it is created
                // on first use.
                string logPath = ConfigurationManager.AppSettings["LogPath"] ?? @"C:\home\site\wwwroot\Logs";

                // CreateDirectory also creates any missing parent folders of the configured path.
                if (!Directory.Exists(logPath))
                    Directory.CreateDirectory(logPath);

                // DateTime.Now is local time, so a new file starts at local midnight.
                string logFileName = string.Format("{0:yyyyMMdd}.log", DateTime.Now);
                string fullLogPath = System.IO.Path.Combine(logPath, logFileName);

                // AppendAllText creates the file if it does not exist yet, otherwise it adds to
                // the end.
                File.AppendAllText(fullLogPath, strMessage);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the same directory rule as LogRequestMessage but writes one timestamped, multi-line
        /// block per error.
        /// </summary>
        private void LogError(string methodName, Exception ex)
        {
            try
            {
                string logPath = ConfigurationManager.AppSettings["LogPath"] ?? @"C:\home\site\wwwroot\Logs";

                if (!Directory.Exists(logPath))
                    Directory.CreateDirectory(logPath);

                // Errors go to a separate daily file with an Error_ prefix; any failure while
                // writing it is ignored.
                string logFileName = string.Format("Error_{0:yyyyMMdd}.log", DateTime.Now);
                string fullLogPath = System.IO.Path.Combine(logPath, logFileName);

                // Each entry holds a bracketed local timestamp, the method name, the message, the
                // stack trace and the inner exception message, and ends with a blank line. A
                // missing inner exception leaves that field empty.
                string strError = string.Format(
                    "[{0:yyyy-MM-dd HH:mm:ss}] {1} - ERROR: {2}\nStackTrace: {3}\nInner Exception: {4}\n\n",
                    DateTime.Now, methodName, ex.Message, ex.StackTrace, ex.InnerException?.Message);

                File.AppendAllText(fullLogPath, strError);
            }
            catch
            {
            }
        }
        #endregion

        #region GetProductFileDetails

        /// <summary>
        /// Logs under the GetProductFileDetails category. The ?. operators only protect the log
        /// lines; a null request is still passed to the repository.
        /// </summary>
        public ProductDetailsResponse GetProductFileDetails(ProductDetailsRequest productDetailsRequest)
        {
            try
            {
                Logger.Log(
                    $"[REQUEST] GetProductFileDetails called — " +
                    $"OrderNumber: {productDetailsRequest?.SelectOrderNumber} | " +
                    $"OrderListItemId: {productDetailsRequest?.SelectOrderItemId}",
                    "GetProductFileDetails");

                // Whatever the repository returns, including null, is passed on unchanged.
                ProductDetailsResponse result = productDetailsRepository.GetProductDetails(productDetailsRequest);

                Logger.Log(
                    $"[COMPLETED] GetProductFileDetails finished — " +
                    $"OrderNumber: {productDetailsRequest?.SelectOrderNumber} | " +
                    $"OrderListItemId: {productDetailsRequest?.SelectOrderItemId}",
                    "GetProductFileDetails");

                // The completion entry is written only when the repository returns without
                // throwing.
                return result;
            }
            catch (Exception ex)
            {
                Logger.Log(
                    $"[ERROR] GetProductFileDetails failed — " +
                    $"OrderNumber: {productDetailsRequest?.SelectOrderNumber} | " +
                    $"OrderListItemId: {productDetailsRequest?.SelectOrderItemId} — " +
                    $"{ex.Message}\nStackTrace: {ex.StackTrace}\nInnerException: {ex.InnerException?.Message}",
                    "GetProductFileDetails");

                // The exception is logged and then rethrown, so the caller still sees the original
                // error.
                throw;
            }
        }

        #endregion
        #region GetShippingDetails 
        /// <summary>
        /// Uses the helper's GetShippingDetails query, not the GetOrderDetails query used by the
        /// pull methods.
        /// </summary>
        public OrderDetailsResult GetShippingDetails(string orderNumber)
        {
            try
            {
                // The request is logged before validation, so blank order numbers also appear in
                // the daily log.
                LogRequestMessage($"[REQUEST] GetShippingDetails called — OrderNumber: {orderNumber}");

                // A blank order number is rejected before any database call; the exception is
                // logged as an error and rethrown.
                if (string.IsNullOrWhiteSpace(orderNumber))
                    throw new ArgumentException("Order number is required.");

                // Runs only for a non-blank order number.
                OrderDetailsResult result = databaseHelper.GetShippingDetails(orderNumber);

                // A missing order is not an error; the null result is logged and returned to the
                // caller.
                if (result == null)
                    LogRequestMessage($"[INFO] No shipping details found for OrderNumber: {orderNumber}");
                else
                    LogRequestMessage($"[COMPLETED] GetShippingDetails success — OrderNumber: {orderNumber}");

                // A null result reaches the caller without being turned into an error or a default
                // object.
                return result;
            }
            catch (Exception ex)
            {
                // The validation ArgumentException takes this path too, so a blank order number
                // leaves an error file entry as well as the request entry.
                LogError("GetShippingDetails", ex);
                throw;
            }
        }
        #endregion
    }
}
