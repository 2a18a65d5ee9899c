/*
 * Tests of the rules and error paths under the service operations: already-shipped orders,
 * third-party billing, quantity clamping and the line limit in pull, rollback in putback,
 * validation and repeats in the item notice path, normalization of country, term and carrier in
 * shipping details, and the choice of item in file details. Each test seeds its own order numbers
 * in the shared database and reads the results back with SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra;
using ProcessShipperMiddleWare.Models;
using Xunit;

namespace ProcessShipperMiddleWare.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    [Collection("Database")]
    public class ServiceRuleTests
    {
        private readonly RalvoVoService objService = new RalvoVoService();

        /// <summary>
        /// Runs the pull path through ToolKit ID "select", as the job test does.
        /// </summary>
        private EntityShipment Pull(string strOrderNumber)
        {
            return objService.SimplePullMethod(new EntityShipment { strDeliveryDocNumber = strOrderNumber, ToolKit = new EntityToolKit { ID = "select" } });
        }

        [Fact]
        public void PullOfAnOrderAlreadyShippedReturnsOnlyTheError()
        {
            long lngOrder = TestDatabase.SeedOrder("PULL-SHIPPED");
            TestDatabase.SeedBookItem(lngOrder, "Zebra Tales", "978-1", "2");
            // A SGGS_ORDER_SHIPMENT row with STATUS 1 is enough to count the order as shipped.
            TestDatabase.Scalar("INSERT INTO SGGS_ORDER_SHIPMENT (ORDER_NUMBER, STATUS) VALUES (@p0, 1)", "PULL-SHIPPED");

            EntityShipment objES = Pull("PULL-SHIPPED");

            // Apart from the error, no statuses are returned, not even the call log, and no
            // containers are built.
            EntityResponseStatus objStatus = Assert.Single(objES.lstEntityResponseStatus);
            Assert.Equal("Delivery document PULL-SHIPPED has already been shipped.", objStatus.Message);
            Assert.Equal(ResponseStatusType.ERROR, objStatus.StatusType);
            Assert.Null(objES.lstContainer);
        }

        [Fact]
        public void PullBillsThirdPartyShipsBadQuantitiesAsOneAndTakesFiftyLines()
        {
            long lngOrder = TestDatabase.SeedOrder("PULL-3P", strPayType: "3", strAccount: "998877");
            TestDatabase.Scalar("INSERT INTO SGGS_SHIPPING_CARRIER (CARRIER_CODE, CARRIER_NAME) VALUES (@p0, @p1)", "FXG", "FedEx Ground");
            // The first three items get a non-numeric, a zero and a negative quantity; the test
            // expects each to ship as 1.
            string[] strQuantities = { "abc", "0", "-2" };
            for (int i = 0; i < 51; i++)
                TestDatabase.SeedBookItem(lngOrder, "Title " + i.ToString("00"), "978-" + i, i < 3 ? strQuantities[i] : "4");

            EntityShipment objES = Pull("PULL-3P");

            Assert.Equal("THIRDPARTY", objES.objShipMethod.strPaymentTerms);
            Assert.Equal(ePaymentTerms.ThirdParty, objES.objShipMethod.PaymentTermType);
            Assert.Equal("998877", objES.objShipMethod.strPayorAccountNumber);
            Assert.Equal("998877", objES.objBillTo.strAccountNumber);
            // The ship-via code is expected to come from the seeded carrier row with code FXG,
            // matched by the order's default method "FedEx Ground".
            Assert.Equal("FXG1", objES.objShipMethod.strShipViaCode);
            List<EntityLineItem> lstItems = objES.lstContainer[0].lstPackageGroup[0].lstLineItem;
            Assert.Equal(50, lstItems.Count);
            Assert.Equal(new[] { 1, 1, 1, 4 }, lstItems.Take(4).Select(i => i.intOrderedQuantity));
            Assert.Equal("Title 49 - 978-49", lstItems[49].strItemDescription);

            var objSelect = new SelectInterface();
            // The second call on the same instance uses ID "other" and gets no ship-to data and
            // SENDER terms even though the order is third party, so nothing from the earlier
            // select pull carries over.
            objSelect.Pull(new EntityShipment { strDeliveryDocNumber = "PULL-3P", ToolKit = new EntityToolKit { ID = "select" } });
            objES = objSelect.Pull(new EntityShipment { strDeliveryDocNumber = "PULL-3P", ToolKit = new EntityToolKit { ID = "other" } });
            Assert.Null(objES.objShipTo.strCompanyName);
            Assert.Equal("SENDER", objES.objShipMethod.strPaymentTerms);
        }

        [Fact]
        public void PutbackReportsErrorsAndRollsBack()
        {
            int intShippings = TestDatabase.ScalarInt("SELECT COUNT(*) FROM SGGS_SHIPPING");
            // An unknown order ends with an ERROR status, and the unchanged SGGS_SHIPPING count
            // shows nothing was left written.
            EntityShipment objES = objService.SimplePutbackMethod(ServiceJobTests.Shipment("PUT-UNKNOWN", 1));
            Assert.Equal("Order not found for Order Number: PUT-UNKNOWN", objES.lstEntityResponseStatus.Last().Message);
            Assert.Equal(ResponseStatusType.ERROR, objES.lstEntityResponseStatus.Last().StatusType);
            Assert.Equal(intShippings, TestDatabase.ScalarInt("SELECT COUNT(*) FROM SGGS_SHIPPING"));

            TestDatabase.SeedOrder("PUT-EMPTY");
            // An existing order with an empty container list is also an error, and no
            // SGGS_ORDER_SHIPMENT row remains for it.
            objES = objService.SimplePutbackMethod(new EntityShipment { strDeliveryDocNumber = "PUT-EMPTY", lstContainer = new List<EntityContainer>() });
            Assert.Equal(ResponseStatusType.ERROR, objES.lstEntityResponseStatus.Last().StatusType);
            Assert.Equal(0, TestDatabase.ScalarInt("SELECT COUNT(*) FROM SGGS_ORDER_SHIPMENT WHERE ORDER_NUMBER = @p0", "PUT-EMPTY"));
        }

        [Fact]
        public void ShipmentPutbackRejectsBadNoticesAndSkipsRepeats()
        {
            // A whitespace order number is rejected as INVALID_REQUEST before the database is
            // read.
            ShipmentResponse objResponse = objService.ShipmentPutbackMethod(ServiceJobTests.Notice(" ", "1"));
            Assert.False(objResponse.IsSuccess);
            Assert.Equal("INVALID_REQUEST", objResponse.ErrorCode);

            TestDatabase.SeedMivatraOrder("MIV-RULES", 601, 602);
            // Item 999 is not part of the order; the result is INTERNAL_ERROR, with no order
            // shipment row left behind.
            objResponse = objService.ShipmentPutbackMethod(ServiceJobTests.Notice("MIV-RULES", "999"));
            Assert.False(objResponse.IsSuccess);
            Assert.Equal("INTERNAL_ERROR", objResponse.ErrorCode);
            Assert.Equal(0, TestDatabase.ScalarInt("SELECT COUNT(*) FROM MIVATRA_ORDER_SHIPMENT WHERE ORDER_NUMBER = @p0", "MIV-RULES"));

            Assert.True(objService.ShipmentPutbackMethod(ServiceJobTests.Notice("MIV-RULES", "601")).IsSuccess);
            // Repeating the notice for 601 still succeeds but adds no second list item row, and
            // with 602 missing the order is not marked as fully received.
            Assert.True(objService.ShipmentPutbackMethod(ServiceJobTests.Notice("MIV-RULES", "601")).IsSuccess);
            Assert.Equal(1, TestDatabase.ScalarInt("SELECT COUNT(*) FROM MIVATRA_ORDER_SHIPMENT_LISTITEM WHERE ORDER_NUMBER = @p0", "MIV-RULES"));
            Assert.Equal(0, TestDatabase.ScalarInt("SELECT COUNT(*) FROM MIVATRA_ORDER_SHIPMENT WHERE ORDER_NUMBER = @p0 AND ALL_ITEMS_RECEIVED = 1", "MIV-RULES"));
        }

        [Fact]
        public void GetShippingDetailsNormalizesCountryTermsAndCarriers()
        {
            // Each spelling, with spaces, mixed case or dots, must come back as "US".
            string[] strSpellings = { "United States of America", " usa ", "U.S.A", "US" };
            for (int i = 0; i < strSpellings.Length; i++)
            {
                TestDatabase.SeedOrder("SHIP-US-" + i, strCountry: strSpellings[i]);
                Assert.Equal("US", objService.GetShippingDetails("SHIP-US-" + i).COUNTRY);
            }
            TestDatabase.SeedOrder("SHIP-CA", strCountry: "Canada");
            // A country outside these spellings is returned unchanged.
            Assert.Equal("Canada", objService.GetShippingDetails("SHIP-CA").COUNTRY);

            TestDatabase.SeedOrder("SHIP-3P", strPayType: "3", strCountry: "USA", strAccount: " 12345 ");
            OrderDetailsResult objResult = objService.GetShippingDetails("SHIP-3P");
            Assert.Equal("THIRD_PARTY", objResult.SHIPPING_TERM);
            // The account is trimmed and joined with "US" and the ZIP: " 12345 " gives "12345 US
            // 62701".
            Assert.Equal("12345 US 62701", objResult.THIRD_PARTY_ACCT_NBR);

            // A shipping term stored on the order wins over the pay type, and the account number
            // then stays empty.
            TestDatabase.SeedOrder("SHIP-TERM", strPayType: "3", strAccount: "12345", strShippingTerm: "Collect");
            objResult = objService.GetShippingDetails("SHIP-TERM");
            Assert.Equal("Collect", objResult.SHIPPING_TERM);
            Assert.Equal("", objResult.THIRD_PARTY_ACCT_NBR);

            var dicCarriers = new Dictionary<string, string>
            {
                { "FedEx 2 Day Ground", "FEDEX 2 DAY SERVICE" },
                { "FedEx Ground Home Delivery", "FEDEX GROUND RESIDENTIAL" },
                { "UPS Next Day AM", "UPS NEXT DAY AM DELIVERY" },
                { "UPS Next Day", "UPS NEXT DAY" }
            };
            foreach (KeyValuePair<string, string> objCarrier in dicCarriers)
            {
                // The shipper code is set to the carrier name itself, so the returned code shows
                // which mapping row matched. Both "UPS Next Day" entries check that the longer
                // method is not matched as the shorter.
                TestDatabase.Scalar("INSERT INTO SHIPPING_CARRIER_TECHNIQUE_MAPPING (CARRIER_NAME, SHIPPING_TERM, IS_ACTIVE, TECHNIQUE_PROCESS_SHIPPER_CODE) VALUES (@p0, @p1, 1, @p0)", objCarrier.Value, "COLLECT");
                // Pay type "2" is expected to resolve to the COLLECT term of these rows.
                TestDatabase.SeedOrder("SHIP-" + objCarrier.Key, strPayType: "2", strShippingMethod: objCarrier.Key);
                Assert.Equal(objCarrier.Value, objService.GetShippingDetails("SHIP-" + objCarrier.Key).TECHNIQUE_PROCESS_SHIPPER_CODE);
            }

            // A blank order number throws, while an unknown one returns null.
            Assert.Throws<ArgumentException>(() => objService.GetShippingDetails(" "));
            Assert.Null(objService.GetShippingDetails("SHIP-NONE"));
        }

        [Fact]
        public void GetProductFileDetailsTakesAnyItemForZeroNewestOrderFirst()
        {
            long lngOld = TestDatabase.SeedOrder("FILE-ANY", dtAdded: new DateTime(2025, 1, 1));
            long lngOldItem = TestDatabase.SeedBookItem(lngOld, "Old", "978-1", "1");
            TestDatabase.SeedFiles(lngOldItem, "old-cover.pdf", "old-text.pdf");
            long lngNew = TestDatabase.SeedOrder("FILE-ANY", dtAdded: new DateTime(2026, 6, 1));
            long lngNewItem = TestDatabase.SeedBookItem(lngNew, "New", "978-2", "1");
            TestDatabase.SeedFiles(lngNewItem, "new-cover.pdf", "new-text.pdf");

            // Item id "0" means any item, and of two orders with the same number the one added
            // later supplies the files.
            ProductDetailsResponse objResponse = objService.GetProductFileDetails(new ProductDetailsRequest { SelectOrderNumber = "FILE-ANY", SelectOrderItemId = "0" });
            Assert.Equal("new-cover.pdf", objResponse.CoverPath);
            Assert.Equal(lngNewItem.ToString(), objResponse.SelectOrderItemId);

            // With no match, an empty response comes back rather than null.
            objResponse = objService.GetProductFileDetails(new ProductDetailsRequest { SelectOrderNumber = "FILE-NONE", SelectOrderItemId = "0" });
            Assert.Null(objResponse.SelectOrderNumber);
            Assert.Null(objResponse.CoverPath);
        }
    }
}
