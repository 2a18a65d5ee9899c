/*
 * Integration tests that run each public operation of RalvoVoService against the shared test
 * database and check the statuses it returns and the rows it writes or reads. Orders and items are
 * seeded through TestDatabase with order numbers unique to each test. Shipment and Notice build
 * the inputs for the two putback paths, and the other test class reuses them. The last test hosts
 * the service over HTTP and calls it through a SOAP channel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using AlteTra;
using ProcessShipperMiddleWare.Models;
using Xunit;

namespace ProcessShipperMiddleWare.Tests
{
    /// <summary>One test a job, each through RalvoVoService as the host creates it.</summary>
    [Collection("Database")]
    public class ServiceJobTests
    {
        /// <summary>
        /// xUnit makes a new class instance for every test, so each test gets its own service
        /// object.
        /// </summary>
        private readonly RalvoVoService objService = new RalvoVoService();

        /// <summary>
        /// Builds one container holding one package group with a line item for each quantity.
        /// Shipment("PUT-1", 2, 3) gives two items, whose quantities add up to 5, and a tracking
        /// number "TRK-PUT-1" that the putback checks look for.
        /// </summary>
        public static EntityShipment Shipment(string strOrderNumber, params int[] intQuantities)
        {
            return new EntityShipment
            {
                strDeliveryDocNumber = strOrderNumber,
                lstContainer = new List<EntityContainer>
                {
                    new EntityContainer
                    {
                        strTrackingNumber = "TRK-" + strOrderNumber,
                        objRates = new EntityRates { dblTotalBillablePrice = 12.5, dblTotalPublishedPrice = 15.25 },
                        lstPackageGroup = new List<EntityPackageGroup>
                        {
                            new EntityPackageGroup
                            {
                                dblPerPackageWeight = 4.5,
                                intTotalNumberOfPackages = 1,
                                lstLineItem = intQuantities.Select(q => new EntityLineItem { intTotalItemQuantity = q }).ToList()
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Builds a notice for a single order item, with tracking number "MT-" plus the item id, so
        /// the shipping package row written for it can be told apart from other items' rows.
        /// </summary>
        public static ShipmentRequest Notice(string strOrderNumber, string strItemId)
        {
            return new ShipmentRequest
            {
                OrderNumber = strOrderNumber, OrderListItemId = strItemId, TrackingNumber = "MT-" + strItemId, CarrierId = 11,
                TotalOrderQuantity = 5, TotalShipmentWeight = 3.5m, TotalShipmentCost = 8.25m, ShippingChargesPublished = 9.5m,
                TotalShipmentPackages = 1, ShipmentDate = DateTime.Today, DateAdded = DateTime.Today, DateUpdated = DateTime.Today
            };
        }

        /// <summary>
        /// Reduces the statuses to their messages so a whole sequence can be compared in order.
        /// </summary>
        public static List<string> Messages(EntityShipment objES) => objES.lstEntityResponseStatus.Select(s => s.Message).ToList();

        [Fact]
        public void SimplePullMethodBuildsTheShipmentFromTheOrder()
        {
            long lngOrder = TestDatabase.SeedOrder("PULL-1");
            TestDatabase.SeedBookItem(lngOrder, "Zebra Tales", "978-1", "2");
            TestDatabase.SeedBookItem(lngOrder, "Apple Stories", "978-2", "3");

            // ToolKit ID "select" selects the path whose log messages and populated addresses the
            // following asserts expect.
            EntityShipment objES = objService.SimplePullMethod(new EntityShipment { strDeliveryDocNumber = "PULL-1", ToolKit = new EntityToolKit { ID = "select" } });

            Assert.Equal(new[] { "SELECT Pull Method Called", "SELECT Pull completed successfully" }, Messages(objES));
            Assert.Equal("Books Inc", objES.objShipTo.strCompanyName);
            Assert.Equal("Ann Reader", objES.objShipTo.strContactName);
            Assert.Equal("1 Main St", objES.objShipTo.strAddressLine1);
            Assert.Equal("Springfield", objES.objShipTo.strCity);
            Assert.Equal("62701", objES.objBillTo.strPostalCode);
            Assert.Equal("USA", objES.objBillTo.strCountryCode);
            Assert.Equal("PO-PULL-1", objES.objDetails.strPONumber);
            Assert.Equal("PULL-1", objES.objDetails.strInvoiceNumber);
            Assert.Equal("SENDER", objES.objShipMethod.strPaymentTerms);
            Assert.Equal(eDocumentType.Batch, objES.ToolKit.DocumentType);
            List<EntityLineItem> lstItems = objES.lstContainer[0].lstPackageGroup[0].lstLineItem;
            // The items come back sorted by title, so Apple comes before Zebra even though it was
            // seeded second. Its quantity 3 and the item numbers "1" and "2" follow that sorted
            // position.
            Assert.Equal(new[] { "Apple Stories - 978-2", "Zebra Tales - 978-1" }, lstItems.Select(i => i.strItemDescription));
            Assert.Equal(new[] { 3, 2 }, lstItems.Select(i => i.intOrderedQuantity));
            Assert.Equal(new[] { "1", "2" }, lstItems.Select(i => i.strItemNumber));

            long lngPublisher = TestDatabase.NewId();
            // Gives Zebra Tales a publisher whose preference row enables collection, and
            // GetOrderItems then labels it Collection while Apple stays Regular.
            TestDatabase.Scalar("UPDATE SGGS_BOOK SET PUBLISHER_ID = @p0 WHERE BOOK_TITLE = @p1", lngPublisher, "Zebra Tales");
            TestDatabase.Scalar("INSERT INTO SGGS_PUBLISHER_PREFRENCE (PUBLISHER_ID, COLLECTION_ENABLED) VALUES (@p0, 1)", lngPublisher);
            Assert.Equal(new[] { "Regular", "Collection" }, new DatabaseHelper().GetOrderItems("PULL-1").Select(i => i.TitleType));

            // SimplePullMethodTest joins title and ISBN with a single space, where
            // SimplePullMethod uses " - ".
            objES = new EntityDetailsInternal().SimplePullMethodTest(new EntityShipment { strDeliveryDocNumber = "PULL-1", ToolKit = new EntityToolKit { ID = "select" }, objDetails = new EntityShipmentDetails() });
            Assert.Equal(new[] { "Apple Stories 978-2", "Zebra Tales 978-1" }, objES.lstContainer[0].lstPackageGroup[0].lstLineItem.Select(i => i.strItemDescription));
            // Called without a ToolKit, SimplePullMethod_Working throws NullReferenceException.
            Assert.Throws<NullReferenceException>(() => objService.SimplePullMethod_Working(new EntityShipment { strDeliveryDocNumber = "PULL-1", objDetails = new EntityShipmentDetails() }));
        }

        [Fact]
        public void SimplePutbackMethodWritesTheShipmentAndItsPackage()
        {
            long lngOrder = TestDatabase.SeedOrder("PUT-1");

            EntityShipment objShipment = Shipment("PUT-1", 2, 3);
            // With two packages of 4.5 each, the expected shipment weight is 9.
            objShipment.lstContainer[0].lstPackageGroup[0].intTotalNumberOfPackages = 2;
            EntityShipment objES = objService.SimplePutbackMethod(objShipment);

            Assert.Equal(new[] { "SELECT Putback Method Called", "Order shipment inserted successfully" }, Messages(objES));
            Assert.Equal(1, TestDatabase.ScalarInt("SELECT COUNT(*) FROM SGGS_ORDER_SHIPMENT WHERE ORDER_NUMBER = @p0 AND TRACKINGNUMBER = @p1", "PUT-1", "TRK-PUT-1"));
            // Quantities 2 and 3 add up to the 5 stored as TOTAL_ORDER_QUANTITY.
            Assert.Equal(5, TestDatabase.ScalarInt("SELECT TOTAL_ORDER_QUANTITY FROM SGGS_SHIPPING WHERE ORDER_ID = @p0", lngOrder));
            Assert.Equal(9m, Convert.ToDecimal(TestDatabase.Scalar("SELECT TOTAL_SHIPMENT_WEIGHT FROM SGGS_SHIPPING WHERE ORDER_ID = @p0", lngOrder)));
            // The package row is reached only through its SGGS_SHIPPING parent, which shows that
            // the two are linked by SGGS_SHIPPING_ID.
            Assert.Equal("TRK-PUT-1", TestDatabase.Scalar("SELECT P.TRACKING_NUMBER FROM SGGS_SHIPPING_PACKAGE P JOIN SGGS_SHIPPING S ON S.SGGS_SHIPPING_ID = P.SGGS_SHIPPING_ID WHERE S.ORDER_ID = @p0", lngOrder));
        }

        [Fact]
        public void SimpleVoidMethodReturnsTheVoidStatuses()
        {
            // The delivery document number is read from objDetails, not from the top-level
            // strDeliveryDocNumber.
            EntityShipment objES = objService.SimpleVoidMethod(new EntityShipment { objDetails = new EntityShipmentDetails { strDeliveryDocNumber = "A100" } });
            Assert.Equal(new[] { "SELECT Void Method Called", "Voiding shipment: A100", "SELECT Void completed successfully" }, Messages(objES));

            // Without objDetails, the call log still comes first and exactly one status is not
            // LOG, and that status is ERROR.
            objES = objService.SimpleVoidMethod(new EntityShipment());
            Assert.Equal("SELECT Void Method Called", objES.lstEntityResponseStatus[0].Message);
            Assert.Equal(ResponseStatusType.ERROR, objES.lstEntityResponseStatus.Single(s => s.StatusType != ResponseStatusType.LOG).StatusType);
        }

        [Fact]
        public void ShipmentPutbackMethodShipsOnceEveryItemHasArrived()
        {
            long lngOrder = TestDatabase.SeedMivatraOrder("MIV-1", 501, 502);

            // With item 502 still outstanding, the first notice succeeds yet writes no
            // MIVATRA_SHIPPING row.
            ShipmentResponse objFirst = objService.ShipmentPutbackMethod(Notice("MIV-1", "501"));
            Assert.True(objFirst.IsSuccess);
            Assert.Equal(0, TestDatabase.ScalarInt("SELECT COUNT(*) FROM MIVATRA_SHIPPING WHERE ORDER_ID = @p0", lngOrder));

            // The second notice completes the order. The returned MIVATRA_SHIPPING_ID leads to the
            // order's shipping row and to a package carrying this notice's tracking number.
            ShipmentResponse objSecond = objService.ShipmentPutbackMethod(Notice("MIV-1", "502"));
            Assert.True(objSecond.IsSuccess);
            Assert.Equal(lngOrder, Convert.ToInt64(TestDatabase.Scalar("SELECT ORDER_ID FROM MIVATRA_SHIPPING WHERE MIVATRA_SHIPPING_ID = @p0", objSecond.Data.MIVATRAShippingId)));
            Assert.Equal("MT-502", TestDatabase.Scalar("SELECT TRACKING_NUMBER FROM MIVATRA_SHIPPING_PACKAGE WHERE MIVATRA_SHIPPING_ID = @p0", objSecond.Data.MIVATRAShippingId));
            Assert.Equal(1, TestDatabase.ScalarInt("SELECT ALL_ITEMS_RECEIVED FROM MIVATRA_ORDER_SHIPMENT WHERE ORDER_NUMBER = @p0", "MIV-1"));
        }

        [Fact]
        public void GetProductFileDetailsReturnsTheFilesOfTheItem()
        {
            long lngOrder = TestDatabase.SeedOrder("FILE-1");
            long lngItem = TestDatabase.SeedBookItem(lngOrder, "Zebra Tales", "978-1", "1");
            // The file rows are linked to the item through its product number "PN-" plus the item
            // id, which is what ProductNumber is expected to return.
            TestDatabase.SeedFiles(lngItem, "cover.pdf", "text.pdf");

            ProductDetailsResponse objResponse = objService.GetProductFileDetails(new ProductDetailsRequest { SelectOrderNumber = "FILE-1", SelectOrderItemId = lngItem.ToString() });

            Assert.Equal("cover.pdf", objResponse.CoverPath);
            Assert.Equal("text.pdf", objResponse.TextPath);
            Assert.Equal("PN-" + lngItem, objResponse.ProductNumber);
            Assert.Equal(lngItem.ToString(), objResponse.SelectOrderItemId);
        }

        [Fact]
        public void GetShippingDetailsReturnsTheAddressTermAndShipperCode()
        {
            TestDatabase.SeedOrder("SHIP-1", strPayType: "1", strCountry: "United States");
            // Pay type "1" is expected to map to the PREPAID term, and this active mapping row for
            // that term and carrier supplies the shipper code.
            TestDatabase.Scalar("INSERT INTO SHIPPING_CARRIER_TECHNIQUE_MAPPING (CARRIER_NAME, SHIPPING_TERM, IS_ACTIVE, TECHNIQUE_PROCESS_SHIPPER_CODE) VALUES (@p0, @p1, 1, @p2)", "FEDEX GROUND", "PREPAID", "FXG-PP");

            OrderDetailsResult objResult = objService.GetShippingDetails("SHIP-1");

            Assert.Equal("1 Main St", objResult.LABEL_LINE_2);
            Assert.Equal("Springfield", objResult.CITY);
            // The seeded country "United States" comes back as the two-letter "US".
            Assert.Equal("US", objResult.COUNTRY);
            Assert.Equal("PREPAID", objResult.SHIPPING_TERM);
            // For a term other than third party, the account number is an empty string, not null.
            Assert.Equal("", objResult.THIRD_PARTY_ACCT_NBR);
            Assert.Equal("FXG-PP", objResult.TECHNIQUE_PROCESS_SHIPPER_CODE);
        }

        [Fact]
        public void GetEncryptionWritesThePutbackTestRow()
        {
            // The row is counted before the call because earlier tests in the shared database may
            // already have written rows for 100100.
            int intBefore = TestDatabase.ScalarInt("SELECT COUNT(*) FROM SGGS_ORDER_SHIPMENT WHERE ORDER_NUMBER = @p0", "100100");

            // Besides returning the prefixed text, GetEncryption adds one SGGS_ORDER_SHIPMENT row
            // for order 100100.
            Assert.Equal("Encrypted: secret", objService.GetEncryption("secret"));
            Assert.Equal(intBefore + 1, TestDatabase.ScalarInt("SELECT COUNT(*) FROM SGGS_ORDER_SHIPMENT WHERE ORDER_NUMBER = @p0", "100100"));
        }

        [Fact]
        public void DoSimpleOperationGetRatesAndDoWorkAnswerAsTheyAre()
        {
            EntityShipment objRequest = new EntityShipment();

            Assert.Equal("Success: DoSimpleOperation called", objService.DoSimpleOperation("app", "parameter"));
            // In process, GetRates returns the very instance it received.
            Assert.Same(objRequest, objService.GetRates(objRequest));
            objService.DoWork();

            // Another call appending to the same daily log file holds it open meanwhile.
            Directory.CreateDirectory("Logs");
            // FileShare.Read lets no other writer open the file, so this checks that
            // DoSimpleOperation still returns its result while the log write cannot get the file.
            using (new FileStream(Path.Combine("Logs", DateTime.Now.ToString("yyyyMMdd") + ".log"), FileMode.Append, FileAccess.Write, FileShare.Read))
                Assert.Equal("Success: DoSimpleOperation called", new RalvoVoService().DoSimpleOperation("app", "parameter"));
        }

        [Fact]
        public void OperationsAnswerOverSoap()
        {
            // Run on a thread of its own: Mono's channel leaves a completed TransactionScope on the
            // calling thread, which would fail the next SqlConnection opened there.
            System.Threading.Tasks.Task.Run(() =>
            {
                // A fixed local port; the host fails to open if another process already holds it.
                const string strAddress = "http://127.0.0.1:8081/RalvoVoService.svc";
                var objHost = new ServiceHost(typeof(RalvoVoService), new Uri(strAddress));
                objHost.Open();
                try
                {
                    // BasicHttpBinding has to match the endpoint the host sets up by default for
                    // the plain http address.
                    var objFactory = new ChannelFactory<IRalvoVoService>(new BasicHttpBinding(), strAddress);
                    IRalvoVoService objClient = objFactory.CreateChannel();

                    Assert.Equal("Success: DoSimpleOperation called", objClient.DoSimpleOperation("app", "parameter"));
                    EntityShipment objES = objClient.SimpleVoidMethod(new EntityShipment { objDetails = new EntityShipmentDetails { strDeliveryDocNumber = "A100" } });
                    // Index 1 is the second status, after the call log, as in the in-process void
                    // test.
                    Assert.Equal("Voiding shipment: A100", objES.lstEntityResponseStatus[1].Message);
                    // Over SOAP, GetRates returns a deserialized copy, so the check is on a value
                    // carried through and not on identity.
                    objES = objClient.GetRates(new EntityShipment { lstContainer = new List<EntityContainer> { new EntityContainer { strMotherPieceId = "MP-0001" } } });
                    Assert.Equal("MP-0001", objES.lstContainer[0].strMotherPieceId);
                    objFactory.Close();
                }
                finally
                {
                    // Closing in finally frees the port even when an assert fails.
                    objHost.Close();
                }
            }).GetAwaiter().GetResult();
        }
    }
}
