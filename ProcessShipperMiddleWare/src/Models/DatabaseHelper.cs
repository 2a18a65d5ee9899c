/*
 * Reads order, item and shipping data from SQL Server and writes shipment records back, and every
 * method opens its own connection. The lookup methods turn result rows into OrderDetailsResult or
 * OrderItemResult objects. They do this either by matching column names to property names through
 * reflection or by reading each named column. InsertOrderShipment stores the serialized shipment
 * and then hands off to InsertOrderShipmentSelectTable, which uses one transaction to insert a
 * shipping header and a package row linked to that header. GetShippingDetails reads through a
 * second connection string, normalizes the carrier and term, and attaches a shipper code. The
 * transactional writers log each step through LogErrorToFile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using System.Linq;
using static System.Net.Mime.MediaTypeNames;
using AlteTra;
using System.Text.Json;


namespace ProcessShipperMiddleWare.Models
{
    /// <summary>
    /// Holds no per-call state beyond the two connection strings read once at construction, so a
    /// single instance can serve repeated calls; each method creates and disposes its own
    /// connection and command.
    /// </summary>
    public class DatabaseHelper
    {
        // Get database connection string
        private readonly string connectionString;
        /// <summary>
        /// Used only by GetShippingDetails and GetProcessShipperCode; all other reads and writes go
        /// through connectionString.
        /// </summary>
        private readonly string connStrQa;
        public DatabaseHelper()
        {
            // ConnectionStrings returns null for a missing name, so an absent entry makes the
            // constructor throw NullReferenceException here rather than failing later at Open.
            connectionString = ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString;
            // Loaded eagerly like the first string, so this entry must exist even for callers that
            // only use the default connection.
            connStrQa = ConfigurationManager.ConnectionStrings["DefaultConnectionDigitalSelect"].ConnectionString;
        }

        /// <summary>
        /// Returns true when at least one shipment row exists for the order number, for example
        /// after InsertOrderShipment has run for it; returns false for an unknown or never-shipped
        /// order.
        /// </summary>
        public bool GetOrderDetailsAlreadyShipped(string orderNumber)
        {
            var query = "SELECT COUNT(*) FROM SGGS_ORDER_SHIPMENT WHERE ORDER_NUMBER = @OrderNumber";

            using (var conn = new SqlConnection(connectionString))
            using (var cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@OrderNumber", orderNumber);
                conn.Open();

                // COUNT(*) always yields exactly one int row, so the direct cast never meets null
                // even when no rows match.
                int count = (int)cmd.ExecuteScalar();
                return count > 0; // true = shipped before, false = not shipped
            }
        }


        public OrderDetailsResult GetOrderDetails(string orderNumber)
        {
            // The inner joins require a transaction, a distribution and a distribution address for
            // the order, and an order without them yields no row. The left join to the carrier
            // table leaves ShipViaCode NULL when no carrier name equals the address's shipping
            // method text exactly.
            var query = @"
                        SELECT
                            SC.CARRIER_CODE AS ShipViaCode,
                            O.SPECIAL_INSTRUCTIONS AS [DESCRIPTION],
                            DA.[NAME],
                            DA.ORGANIZATION,
                            O.ORDER_NUMBER,
                            DA.LABEL_LINE_1, DA.LABEL_LINE_2, DA.LABEL_LINE_3,
                            DA.LABEL_LINE_4, DA.LABEL_LINE_5, DA.LABEL_LINE_6, DA.LABEL_LINE_7,
                            DA.DISTRIBUTION_ADDRESS_ID, DA.EMAIL, DA.PHONE, DA.[STATE], DA.ZIP,
                            DA.COUNTRY, DA.FAX,
                            DA.POSTAL_LINE_1, DA.CITY,
                            DA.SHIPPING_METHOD,
                            DA.PAY_TYPE,
                            DA.THIRD_PARTY_ACCT_NBR,
                            O.PURCHASE_ORDER_NUMBER
                        FROM SDE_TRANSACTION T
                        INNER JOIN SGGS_ORDER O 
                            ON T.TRANSACTION_ID = O.TRANSACTION_ID
                        INNER JOIN SGGS_DISTRIBUTION D 
                            ON O.ORDER_ID = D.ORDER_ID
                        INNER JOIN SGGS_DISTRIBUTION_ADDRESS DA 
                            ON D.DISTRIBUTION_ID = DA.DISTRIBUTION_ID
                        LEFT JOIN SGGS_SHIPPING_CARRIER SC
                            ON SC.CARRIER_NAME = DA.SHIPPING_METHOD   -- ✅ FIX
                        LEFT JOIN SDE_POD_ORDER_TYPE OT1
                            ON DA.POD_ORDER_TYPE_NUMBER = OT1.POD_ORDER_TYPE_NUMBER
                        WHERE O.ORDER_NUMBER = @OrderNumber";

            // Starts as an empty object, so callers get a blank result rather than null when no
            // row matches; GetShippingDetails returns null in that case.
            OrderDetailsResult orderDetails = new OrderDetailsResult();

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@OrderNumber", orderNumber);

                conn.Open();

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is mapped; an order with several distribution addresses
                    // produces several rows, and the rest are discarded in whatever order the
                    // server returns them.
                    if (reader.Read())
                    {
                        orderDetails = MapToOrderDetailsResult(reader);
                    }
                }
            }

            return orderDetails;
        }


        public List<OrderItemResult> GetOrderItems(string orderNumber)
        {
            // The batch first reads a product type from one of the order's items. Type 7 selects
            // the branch that fills the book columns and leaves the journal columns NULL; any
            // other value, including NULL when the order has no items, takes the journal branch.
            // Both branches return the same column list, so one mapper fits either shape. The
            // OneAddress CTE keeps only the lowest order_address_id per order, so the address join
            // cannot multiply item rows.
            var query = @"
                    DECLARE @ptype INT;

                    -- Get product type
                    SELECT TOP 1 @ptype = p.product_type_id
                    FROM sggs_order o
                    JOIN sggs_order_item oi ON o.order_id = oi.order_id
                    JOIN sggs_product p ON oi.product_id = p.product_id
                    WHERE o.order_number = @OrderNumber;

                    IF (@ptype = 7)
                    BEGIN
                        ;WITH OneAddress AS (
                            SELECT *
                            FROM (
                                SELECT *,
                                       ROW_NUMBER() OVER (PARTITION BY order_id ORDER BY order_address_id) AS rn
                                FROM sggs_order_address
                            ) x
                            WHERE rn = 1
                        )
                        SELECT 
                            o.order_number,
                            oa.order_address_id,
                            b.book_title AS BookTitle,
                            b.book_number AS ISBN,
                            b.book_edition AS Edition,
                            CASE 
                                WHEN pref.collection_enabled = 1 THEN 'Collection'
                                ELSE 'Regular'
                            END AS TitleType,
                            bi.binding_type AS BindingType,
                            NULL AS JournalTitle,
                            NULL AS Acronym,
                            NULL AS Volume,
                            NULL AS Issue,
                            NULL AS IssueType,
                            NULL AS IssueMonth,
                            NULL AS IssueYear,
                            oi.print_quantity AS Quantity,
                            o.order_status AS Status
                        FROM sggs_order o
                        JOIN sggs_order_item oi ON o.order_id = oi.order_id
                        JOIN sggs_product p ON oi.product_id = p.product_id
                        LEFT JOIN OneAddress oa ON o.order_id = oa.order_id
                        LEFT JOIN sggs_book_instance bi ON p.product_id = bi.product_id
                        LEFT JOIN sggs_book b ON bi.book_id = b.book_id
                        LEFT JOIN sggs_publisher_prefrence pref ON pref.publisher_id = b.publisher_id
                        WHERE o.order_number = @OrderNumber
                        ORDER BY b.book_title;
                    END
                    ELSE
                    BEGIN
                        ;WITH OneAddress AS (
                            SELECT *
                            FROM (
                                SELECT *,
                                       ROW_NUMBER() OVER (PARTITION BY order_id ORDER BY order_address_id) AS rn
                                FROM sggs_order_address
                            ) x
                            WHERE rn = 1
                        )
                        SELECT 
                            o.order_number,
                            oa.order_address_id,
                            NULL AS BookTitle,
                            NULL AS ISBN,
                            NULL AS Edition,
                            NULL AS TitleType,
                            NULL AS BindingType,
                            j.journal_name AS JournalTitle,
                            j.journal_acronym AS Acronym,
                            ji.volume_number AS Volume,
                            ji.issue_number AS Issue,
                            ji.issue_type AS IssueType,
                            DATENAME(MONTH, ji.issue_date) AS IssueMonth,
                            YEAR(ji.issue_date) AS IssueYear,
                            oi.print_quantity AS Quantity,
                            o.order_status AS Status
                        FROM sggs_order o
                        JOIN sggs_order_item oi ON o.order_id = oi.order_id
                        JOIN sggs_product p ON oi.product_id = p.product_id
                        LEFT JOIN OneAddress oa ON o.order_id = oa.order_id
                        LEFT JOIN sggs_journal_issue ji ON p.product_id = ji.product_id
                        LEFT JOIN sggs_journal j ON ji.journal_id = j.journal_id
                        WHERE o.order_number = @OrderNumber
                        ORDER BY j.journal_name;
                    END
            ";

            List<OrderItemResult> items = new List<OrderItemResult>();

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@OrderNumber", orderNumber);

                conn.Open();

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // One OrderItemResult per item row, already sorted by book title or journal
                    // name in SQL; an order with no matching items returns an empty list, never
                    // null.
                    while (reader.Read())
                    {
                        items.Add(MapToOrderItemResult(reader));
                    }
                }
            }

            return items;
        }



        /// <summary>
        /// Copies each column into the OrderDetailsResult property whose name matches the column
        /// name or alias exactly. GetProperty is case-sensitive, so a column that differs only in
        /// case is silently skipped, as are columns with no matching property.
        /// </summary>
        private OrderDetailsResult MapToOrderDetailsResult(SqlDataReader reader)
        {
            // Map only properties you need
            var result = new OrderDetailsResult();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string colName = reader.GetName(i);
                var prop = typeof(OrderDetailsResult).GetProperty(colName);
                if (prop != null)
                {
                    // Every value is stored as its string form and SQL NULL becomes null, so any
                    // matched property must be of type string or SetValue throws
                    // ArgumentException; for example, a decimal column holding 12.50 arrives as
                    // "12.50".
                    prop.SetValue(result, reader.IsDBNull(i) ? null : reader[i].ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// Same reflective, case-sensitive column-to-property copy as MapToOrderDetailsResult,
        /// targeting OrderItemResult. Lowercase columns such as order_number only land if a
        /// property with exactly that name exists.
        /// </summary>
        private OrderItemResult MapToOrderItemResult(SqlDataReader reader)
        {
            var result = new OrderItemResult();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string colName = reader.GetName(i);
                var prop = typeof(OrderItemResult).GetProperty(colName);
                if (prop != null)
                {
                    prop.SetValue(result, reader.IsDBNull(i) ? null : reader[i].ToString());
                }
            }
            return result;
        }

        public void InsertOrderShipment(EntityShipment objES)
        {
            // Indented JSON with null members omitted is stored as a full snapshot of the shipment
            // alongside the row's scalar columns.
            var json = JsonSerializer.Serialize(objES, new JsonSerializerOptions
            {
                WriteIndented = true,
                DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
            });

            var query = @"INSERT INTO [SGGS_DB_R1].[dbo].[SGGS_ORDER_SHIPMENT] 
                            ([ORDER_NUMBER], [SHIPMENT_NUMBER], [STATUS], [SHIPMENT_DATE],[SHIPMENT_JSON],[PROCESS],[TRACKINGNUMBER])
                            VALUES (@OrderNumber, @ShipmentNumber, @Status, @ShipmentDate,@ShipmentJson,@Process,@TrackingNumber)";

            using (var conn = new SqlConnection(connectionString))
            using (var cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@OrderNumber", objES.strDeliveryDocNumber);
                // A fresh GUID string is used as the shipment number, so repeated calls for the
                // same order insert separate rows rather than colliding.
                cmd.Parameters.AddWithValue("@ShipmentNumber", Guid.NewGuid().ToString());
                cmd.Parameters.AddWithValue("@Status", 1);
                cmd.Parameters.AddWithValue("@ShipmentDate", DateTime.Now);

                cmd.Parameters.AddWithValue("@ShipmentJson", json);
                cmd.Parameters.AddWithValue("@Process", 0);
                // Requires lstContainer to hold at least one element, since index 0 is read before
                // any validation; a null tracking number is stored as SQL NULL.
                cmd.Parameters.AddWithValue("@TrackingNumber",
                    objES.lstContainer[0].strTrackingNumber ?? (object)DBNull.Value);

                conn.Open();
                cmd.ExecuteNonQuery();
            }
            // Runs only after the insert above has completed on its own connection, so that row is
            // already saved and stays saved if this second method throws; its exception then
            // propagates to the caller.
            InsertOrderShipmentSelectTable(objES);
        }

        /// <summary>
        /// Records the shipment in the shipping and shipping-package tables as one unit: order id
        /// lookup, quantity total, header insert returning its identity, then a package insert that
        /// uses that identity. All commands share one connection and transaction, so either both
        /// rows are committed or neither is. Only the first container and its first package group
        /// are read.
        /// </summary>
        public void InsertOrderShipmentSelectTable(EntityShipment objES)
        {
            SqlConnection connection = null;
            SqlTransaction transaction = null;

            try
            {
                LogErrorToFile("[START] InsertOrderShipmentSelectTable for Order: " + objES.strDeliveryDocNumber);

                connection = new SqlConnection(connectionString);
                connection.Open();
                // Every command below must be given this transaction explicitly; SqlClient rejects
                // a command on a connection that has a pending local transaction unless the
                // command's Transaction is set.
                transaction = connection.BeginTransaction();  // ← Transaction objects start here

                //logging
                LogErrorToFile("[DB Connection] Opened successfully and transaction started");

                // Step 1: Get ORDER_ID
                long orderId = 0;
                string query = @"SELECT ORDER_ID 
                                   FROM SGGS_ORDER 
                                   WHERE ORDER_NUMBER = @OrderNumber";

                using (SqlCommand cmd = new SqlCommand(query, connection, transaction))
                {
                    cmd.Parameters.AddWithValue("@OrderNumber", objES.strDeliveryDocNumber);
                    // ExecuteScalar returns null when no order row matches, which is turned into
                    // an exception so the catch block rolls back before anything is inserted.
                    object result = cmd.ExecuteScalar();
                    if (result != null)
                    {
                        orderId = Convert.ToInt64(result);
                    }
                    else
                    {
                        throw new Exception("Order not found for Order Number: " + objES.strDeliveryDocNumber);
                    }
                }
                LogErrorToFile($"[Step 1] ORDER_ID retrieved: {orderId}");//logging

                // Step 2: Calculate total quantity
                int totalQuantity = 0;
                // These checks run in the order the indexing below needs: container list, then
                // first package group list, then its line items. An empty line-item list passes
                // and gives a total of 0.
                if (objES.lstContainer == null || objES.lstContainer.Count == 0)
                {
                    throw new Exception("Container list is null or empty");
                }
                if (objES.lstContainer[0].lstPackageGroup == null || objES.lstContainer[0].lstPackageGroup.Count == 0)
                {
                    throw new Exception("PackageGroup list is null or empty");
                }
                if (objES.lstContainer[0].lstPackageGroup[0].lstLineItem == null)
                {
                    throw new Exception("LineItem list is null");
                }

                // Sums only the first package group of the first container, for example line items
                // of 3 and 5 give a total quantity of 8.
                foreach (var lineItem in objES.lstContainer[0].lstPackageGroup[0].lstLineItem)
                {
                    totalQuantity += lineItem.intTotalItemQuantity;
                }
                LogErrorToFile($"[Step 2] Total Quantity calculated: {totalQuantity}");

                // Step 3: Insert into SGGS_SHIPPING
                string insertShippingQuery = @"
                INSERT INTO [dbo].[SGGS_SHIPPING]
                (
                    ORDER_ID, CARRIER_ID, SHIPMENT_DATE, TOTAL_ORDER_QUANTITY,
                    TOTAL_SHIPMENT_WEIGHT, TOTAL_SHIPMENT_COST,
                    TOTAL_SHIPMENT_PACKAGES, DATE_ADDED, DATE_UPDATED
                )
                VALUES
                (
                    @OrderId, @CarrierId, @ShipmentDate, @TotalOrderQuantity,
                    @TotalShipmentWeight, @TotalShipmentCost,
                    @TotalShipmentPackages, @DateAdded, @DateUpdated
                );

                SELECT CAST(SCOPE_IDENTITY() AS BIGINT);";

                long sggsShippingId = 0;

                using (SqlCommand cmd = new SqlCommand(insertShippingQuery, connection, transaction))
                {
                    cmd.Parameters.AddWithValue("@OrderId", orderId);
                    // The carrier id is a fixed value here and does not depend on the shipment's
                    // carrier data.
                    cmd.Parameters.AddWithValue("@CarrierId", 11);
                    cmd.Parameters.AddWithValue("@ShipmentDate", DateTime.Now);
                    cmd.Parameters.AddWithValue("@TotalOrderQuantity", totalQuantity);
                    // The per-package weight of the first group times its package count is stored
                    // as the shipment total.
                    cmd.Parameters.AddWithValue("@TotalShipmentWeight",
                        Convert.ToDecimal(objES.lstContainer[0].lstPackageGroup[0].dblPerPackageWeight * objES.lstContainer[0].lstPackageGroup[0].intTotalNumberOfPackages));
                    // Reads objRates from the first container, which must be non-null or a
                    // NullReferenceException triggers the rollback path.
                    cmd.Parameters.AddWithValue("@TotalShipmentCost",
                        Convert.ToDecimal(objES.lstContainer[0].objRates.dblTotalBillablePrice));
                    cmd.Parameters.AddWithValue("@TotalShipmentPackages",
                        objES.lstContainer[0].lstPackageGroup[0].intTotalNumberOfPackages);
                    cmd.Parameters.AddWithValue("@DateAdded", DateTime.Now);
                    cmd.Parameters.AddWithValue("@DateUpdated", DateTime.Now);

                    // Log actual SQL command with values
                    string logSql = $@"
                    INSERT INTO [dbo].[SGGS_SHIPPING]
                    (ORDER_ID, CARRIER_ID, SHIPMENT_DATE, TOTAL_ORDER_QUANTITY, TOTAL_SHIPMENT_WEIGHT, TOTAL_SHIPMENT_COST, TOTAL_SHIPMENT_PACKAGES, DATE_ADDED, DATE_UPDATED)
                    VALUES ({orderId}, 11, '{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}', {totalQuantity}, {Convert.ToDecimal(objES.lstContainer[0].lstPackageGroup[0].dblPerPackageWeight * objES.lstContainer[0].lstPackageGroup[0].intTotalNumberOfPackages)}, 0, {objES.lstContainer[0].lstPackageGroup[0].intTotalNumberOfPackages}, '{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}', '{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}');";

                    // The logged SQL is built by string interpolation only for the log and is
                    // never executed; its values are recomputed separately, so its timestamps can
                    // differ slightly from the parameters actually sent.
                    LogErrorToFile("[Step 3 SQL] " + logSql);

                    // The batch's final SELECT returns SCOPE_IDENTITY(), the identity generated by
                    // this INSERT in this scope, so identities produced by triggers or by other
                    // sessions are not returned.
                    object result = cmd.ExecuteScalar();
                    // If no identity comes back, sggsShippingId stays 0 and the package row below
                    // is still inserted with that value.
                    if (result != null && result != DBNull.Value)
                    {
                        sggsShippingId = Convert.ToInt64(result);
                    }
                }

                LogErrorToFile($"[Step 3] SGGS_SHIPPING_ID retrieved: {sggsShippingId}");//logging

                // Step 4: Insert into SGGS_SHIPPING_PACKAGE
                string insertPackageQuery = @"
                INSERT INTO [dbo].[SGGS_SHIPPING_PACKAGE]
                (
                    SGGS_SHIPPING_ID, TRACKING_NUMBER, ORDER_QUANTITY,
                    SHIPMENT_WEIGHT, SHIPMENT_COST, PACKAGE_SIZE,
                    DATE_ADDED, DATE_UPDATED, SHIPPING_CHARGES_PUBLISHED
                )
                VALUES
                (
                    @SGGS_SHIPPING_ID, @TRACKING_NUMBER, @ORDER_QUANTITY,
                    @SHIPMENT_WEIGHT, @SHIPMENT_COST, @PACKAGE_SIZE,
                    @DATE_ADDED, @DATE_UPDATED, @SHIPPING_CHARGES_PUBLISHED
                )";

                using (SqlCommand cmd = new SqlCommand(insertPackageQuery, connection, transaction))
                {
                    // Links the package to the header row inserted in step 3 within the same
                    // transaction.
                    cmd.Parameters.AddWithValue("@SGGS_SHIPPING_ID", sggsShippingId);

                    // Handle null TrackingNumber
                    cmd.Parameters.AddWithValue("@TRACKING_NUMBER",
                        objES.lstContainer[0].strTrackingNumber ?? (object)DBNull.Value);

                    cmd.Parameters.AddWithValue("@ORDER_QUANTITY", totalQuantity);
                    // Unlike the header, which stores the per-package weight multiplied by the
                    // package count, this row stores only the per-package weight. For example, 2.5
                    // per package across 4 packages gives 10 on the header and 2.5 here.
                    cmd.Parameters.AddWithValue("@SHIPMENT_WEIGHT",
                        Convert.ToDecimal(objES.lstContainer[0].lstPackageGroup[0].dblPerPackageWeight));
                    cmd.Parameters.AddWithValue("@SHIPMENT_COST",
                        Convert.ToDecimal(objES.lstContainer[0].objRates.dblTotalBillablePrice));
                    cmd.Parameters.AddWithValue("@PACKAGE_SIZE", DBNull.Value);
                    cmd.Parameters.AddWithValue("@DATE_ADDED", DateTime.Now);
                    cmd.Parameters.AddWithValue("@DATE_UPDATED", DateTime.Now);
                    // The published price goes to its own column, while SHIPMENT_COST takes the
                    // billable price, so a difference between the two rates stays visible per
                    // package.
                    cmd.Parameters.AddWithValue("@SHIPPING_CHARGES_PUBLISHED",
                        Convert.ToDecimal(objES.lstContainer[0].objRates.dblTotalPublishedPrice));

                    int rowsAffected = cmd.ExecuteNonQuery();
                    LogErrorToFile($"[Step 4] SGGS_SHIPPING_PACKAGE inserted - Rows affected: {rowsAffected}");//logging
                }

                // Step 5: Commit at the END (after everything works)
                transaction.Commit();
                LogErrorToFile("[Step 5] Transaction COMMITTED successfully");

                LogErrorToFile("[SUCCESS] InsertOrderShipmentSelectTable completed for Order: " + objES.strDeliveryDocNumber);
            }
            catch (Exception ex)
            {
                // Rollback if there's an error
                if (transaction != null)
                {
                    try
                    {
                        // Rollback can itself fail, for example when the connection has already
                        // broken; that failure is logged and swallowed so the original exception
                        // is the one rethrown.
                        transaction.Rollback();
                        LogErrorToFile("[ROLLBACK] Transaction rolled back due to error");
                    }
                    catch (Exception rollbackEx)
                    {
                        LogErrorToFile("[ROLLBACK ERROR] Failed to rollback transaction: " + rollbackEx.Message);
                    }
                }

                string errorDetails = "[ERROR] InsertOrderShipmentSelectTable failed: " + ex.Message +
                                     "\nStackTrace: " + ex.StackTrace +
                                     "\nInnerException: " + ex.InnerException?.Message;
                LogErrorToFile(errorDetails);
                // A bare throw preserves the original stack trace for the caller;
                // InsertOrderShipment does not catch it.
                throw; // Re-throw the exception
            }
            finally
            {
                // Dispose transaction first, then connection
                if (transaction != null)
                {
                    // The transaction is disposed before the connection is closed; dispose of an
                    // uncommitted transaction rolls it back, which covers any exit that skipped
                    // the catch block.
                    transaction.Dispose();
                }

                if (connection != null)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Despite the name, this also records normal progress steps, not only errors. It appends
        /// to one file per day under the configured LogPath setting, or under a Logs folder beside
        /// the application when the setting is absent. For example, a call during a given day
        /// writes to ShipmentInsert_ followed by that day's date and .log.
        /// </summary>
        private void LogErrorToFile(string errorMessage)
        {
            try
            {
                // Create logs folder if it doesn't exist
                string logPath = ConfigurationManager.AppSettings["LogPath"] ??
                                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");

                // CreateDirectory also succeeds when the folder already exists, so the check only
                // avoids a redundant call; it does not guard against races.
                if (!Directory.Exists(logPath))
                {
                    Directory.CreateDirectory(logPath);
                }

                // Create log file with date
                string logFile = Path.Combine(logPath,
                    $"ShipmentInsert_{DateTime.Now:yyyy-MM-dd}.log");

                // Append error with timestamp
                string logMessage = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}] {errorMessage}{Environment.NewLine}";

                // AppendAllText creates the file on first use each day and appends to it
                // afterwards; concurrent writers from other threads can fail with an IO error,
                // which the catch below absorbs.
                File.AppendAllText(logFile, logMessage);
            }
            catch (Exception)
            {
                // Don't throw if logging fails - just continue
            }
        }

        /// <summary>
        /// Inserts a single package row while the table's INSTEAD OF INSERT trigger is disabled, so
        /// the row is written directly as given. The caller must already know the shipping header
        /// id, because nothing here creates or checks it. Cost and published charges are always
        /// stored as 0.
        /// </summary>
        public void InsertOrderShipmentPackageBypassTrigger(long sggsShippingId, string trackingNumber,
                                                            int orderQuantity, decimal shipmentWeight,
                                                            string orderNumber)
        {
            SqlConnection connection = null;
            SqlTransaction transaction = null;

            try
            {
                LogErrorToFile("[BYPASS TRIGGER] InsertOrderShipmentPackageBypassTrigger for Order: " + orderNumber);

                connection = new SqlConnection(connectionString);
                connection.Open();
                // The disable, insert and re-enable all run inside this one transaction; a
                // rollback in SQL Server also reverts the DISABLE TRIGGER, so a failure part-way
                // through does not leave the trigger off.
                transaction = connection.BeginTransaction();

                // Disable only this INSTEAD OF INSERT trigger
                string disableTriggerQuery = @"DISABLE TRIGGER spa_shippackage_insteadofinsert_trg ON [dbo].[SGGS_SHIPPING_PACKAGE]";

                using (SqlCommand disableCmd = new SqlCommand(disableTriggerQuery, connection, transaction))
                {
                    disableCmd.ExecuteNonQuery();
                    LogErrorToFile("[BYPASS TRIGGER] Trigger disabled");
                }

                // Insert without trigger interference
                string insertPackageQuery = @"
                INSERT INTO [dbo].[SGGS_SHIPPING_PACKAGE]
                (
                    SGGS_SHIPPING_ID, TRACKING_NUMBER, ORDER_QUANTITY,
                    SHIPMENT_WEIGHT, SHIPMENT_COST, PACKAGE_SIZE,
                    DATE_ADDED, DATE_UPDATED, SHIPPING_CHARGES_PUBLISHED
                )
                VALUES
                (
                    @SGGS_SHIPPING_ID, @TRACKING_NUMBER, @ORDER_QUANTITY,
                    @SHIPMENT_WEIGHT, @SHIPMENT_COST, @PACKAGE_SIZE,
                    @DATE_ADDED, @DATE_UPDATED, @SHIPPING_CHARGES_PUBLISHED
                )";

                using (SqlCommand cmd = new SqlCommand(insertPackageQuery, connection, transaction))
                {
                    cmd.Parameters.AddWithValue("@SGGS_SHIPPING_ID", sggsShippingId);
                    // Both null and empty tracking numbers are stored as SQL NULL, unlike
                    // InsertOrderShipmentSelectTable, which converts only null.
                    cmd.Parameters.AddWithValue("@TRACKING_NUMBER",
                        !string.IsNullOrEmpty(trackingNumber) ? trackingNumber : (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("@ORDER_QUANTITY", orderQuantity);
                    cmd.Parameters.AddWithValue("@SHIPMENT_WEIGHT", shipmentWeight);
                    cmd.Parameters.AddWithValue("@SHIPMENT_COST", Convert.ToDecimal(0));
                    cmd.Parameters.AddWithValue("@PACKAGE_SIZE", DBNull.Value);
                    cmd.Parameters.AddWithValue("@DATE_ADDED", DateTime.Now);
                    cmd.Parameters.AddWithValue("@DATE_UPDATED", DateTime.Now);
                    cmd.Parameters.AddWithValue("@SHIPPING_CHARGES_PUBLISHED", Convert.ToDecimal(0));

                    int rowsAffected = cmd.ExecuteNonQuery();
                    LogErrorToFile($"[BYPASS TRIGGER] Insert executed - Rows affected: {rowsAffected}");
                }

                // Re-enable the trigger immediately
                string enableTriggerQuery = @"ENABLE TRIGGER spa_shippackage_insteadofinsert_trg ON [dbo].[SGGS_SHIPPING_PACKAGE]";

                // The trigger must be re-enabled before Commit so the committed state keeps it
                // active; skipping this step would leave later inserts on the table bypassing it.
                using (SqlCommand enableCmd = new SqlCommand(enableTriggerQuery, connection, transaction))
                {
                    enableCmd.ExecuteNonQuery();
                    LogErrorToFile("[BYPASS TRIGGER] Trigger re-enabled");
                }

                transaction.Commit();
                LogErrorToFile("[BYPASS TRIGGER] Transaction COMMITTED successfully");
            }
            catch (Exception ex)
            {
                if (transaction != null)
                {
                    try
                    {
                        transaction.Rollback();
                        LogErrorToFile("[BYPASS TRIGGER ROLLBACK] Transaction rolled back due to error");
                    }
                    catch (Exception rollbackEx)
                    {
                        LogErrorToFile($"[BYPASS TRIGGER ROLLBACK ERROR] {rollbackEx.Message}");
                    }
                }

                // Unlike the select-table variant, the logged details omit the inner exception
                // message.
                string errorDetails = $"[BYPASS TRIGGER ERROR] Failed: {ex.Message}\nStackTrace: {ex.StackTrace}";
                LogErrorToFile(errorDetails);
                throw;
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }

                if (connection != null)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Inserts a row for the fixed order number 100100 with only the four base columns, so
        /// SHIPMENT_JSON, PROCESS and TRACKINGNUMBER keep their column defaults. A new GUID per
        /// call means repeated runs add rows rather than failing.
        /// </summary>
        public void InsertOrderShipmentTest()
        {
            var query = @"INSERT INTO [SGGS_DB_R1].[dbo].[SGGS_ORDER_SHIPMENT] 
                            ([ORDER_NUMBER], [SHIPMENT_NUMBER], [STATUS], [SHIPMENT_DATE])
                            VALUES (@OrderNumber, @ShipmentNumber, @Status, @ShipmentDate)";

            using (var conn = new SqlConnection(connectionString))
            using (var cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@OrderNumber", "100100");
                cmd.Parameters.AddWithValue("@ShipmentNumber", Guid.NewGuid().ToString());
                cmd.Parameters.AddWithValue("@Status", 1);
                cmd.Parameters.AddWithValue("@ShipmentDate", DateTime.Now);

                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public OrderDetailsResult GetShippingDetails(string orderNumber)
        {
            // COUNTRY is normalized by trimming and upper-casing, and any of the listed United
            // States spellings becomes US; other values pass through untrimmed.
            // THIRD_PARTY_ACCT_NBR is filled only when the effective term is third party and an
            // account number exists. The effective term is the order-address SHIPPING_TERM if
            // non-blank, otherwise THIRD_PARTY for PAY_TYPE 3. For example, account A1, country
            // usa and zip 12345 give A1 US 12345. SHIPPING_TERM prefers the order-address value,
            // then maps PAY_TYPE 1, 2 and 3 to PREPAID, COLLECT and THIRD_PARTY.
            var query = @"
                SELECT
                    DA.[NAME], 
                    O.ORDER_NUMBER,
                    DA.LABEL_LINE_1, 
                    DA.LABEL_LINE_2, 
                    DA.LABEL_LINE_3,
                    DA.LABEL_LINE_4, 
                    DA.LABEL_LINE_5, 
                    DA.LABEL_LINE_6, 
                    DA.LABEL_LINE_7,
                    DA.EMAIL, 
                    DA.PHONE, 
                    DA.[STATE], 
                    DA.ZIP,

                    CASE 
                        WHEN UPPER(LTRIM(RTRIM(DA.COUNTRY))) IN 
                        (
                            'UNITED STATES OF AMERICA',
                            'USA',
                            'US',
                            'U.S.A',
                            'UNITED STATES'
                        ) 
                        THEN 'US'
                        ELSE DA.COUNTRY
                    END AS COUNTRY,

                    DA.FAX,
                    DA.POSTAL_LINE_1, 
                    DA.CITY,
                    DA.SHIPPING_METHOD,
                    DA.PAY_TYPE,

                    CASE 
                        WHEN 
                            REPLACE(
                                REPLACE(
                                    UPPER(
                                        LTRIM(RTRIM(
                                            CASE 
                                                WHEN ISNULL(LTRIM(RTRIM(SO.SHIPPING_TERM)), '') <> ''
                                                    THEN SO.SHIPPING_TERM
                                                WHEN DA.PAY_TYPE = '3'
                                                    THEN 'THIRD_PARTY'
                                                ELSE ''
                                            END
                                        ))
                                    ),
                                '_', ''),
                            ' ', '') = 'THIRDPARTY'
                            AND ISNULL(LTRIM(RTRIM(DA.THIRD_PARTY_ACCT_NBR)), '') <> ''
                        THEN 
                            LTRIM(RTRIM(DA.THIRD_PARTY_ACCT_NBR))
                            + ' ' +
                            (
                                CASE 
                                    WHEN UPPER(LTRIM(RTRIM(DA.COUNTRY))) IN 
                                    (
                                        'UNITED STATES OF AMERICA',
                                        'USA',
                                        'US',
                                        'U.S.A',
                                        'UNITED STATES'
                                    ) 
                                    THEN 'US'
                                    ELSE LTRIM(RTRIM(DA.COUNTRY))
                                END
                            )
                            + ' ' +
                            ISNULL(LTRIM(RTRIM(DA.ZIP)), '')
                        ELSE ''
                    END AS THIRD_PARTY_ACCT_NBR,

                    CASE 
                        WHEN ISNULL(LTRIM(RTRIM(SO.SHIPPING_TERM)), '') <> ''
                            THEN SO.SHIPPING_TERM
                        WHEN DA.PAY_TYPE = '1'
                            THEN 'PREPAID'
                        WHEN DA.PAY_TYPE = '2'
                            THEN 'COLLECT'
                        WHEN DA.PAY_TYPE = '3'
                            THEN 'THIRD_PARTY'
                        ELSE ''
                    END AS SHIPPING_TERM

                FROM SDE_TRANSACTION T

                INNER JOIN SGGS_ORDER O 
                    ON T.TRANSACTION_ID = O.TRANSACTION_ID

                INNER JOIN SGGS_DISTRIBUTION D 
                    ON O.ORDER_ID = D.ORDER_ID

                INNER JOIN SGGS_DISTRIBUTION_ADDRESS DA 
                    ON D.DISTRIBUTION_ID = DA.DISTRIBUTION_ID

                LEFT JOIN SGGS_ORDER_ADDRESS SO 
                    ON O.ORDER_ID = SO.ORDER_ID

                WHERE O.ORDER_NUMBER = @OrderNumber";

            // Starts as null, so an unknown order returns null here, unlike GetOrderDetails, which
            // returns an empty object.
            OrderDetailsResult orderDetails = null;
            using (SqlConnection conn = new SqlConnection(connStrQa))
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                cmd.Parameters.AddWithValue("@OrderNumber", orderNumber);
                conn.Open();

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is used; extra distribution or order-address rows from
                    // the joins are ignored.
                    if (reader.Read())
                    {
                        orderDetails = MapToShippingDetailsResult(reader);
                    }
                }
            }
            if (orderDetails != null)
            {
                // The carrier and term are normalized before the lookup; a blank value from the
                // mapper becomes null, and GetProcessShipperCode then returns null without
                // querying.
                var carrier = NormalizeCarrier(orderDetails.SHIPPING_METHOD);
                var term = NormalizeShippingTerm(orderDetails.SHIPPING_TERM);

                orderDetails.TECHNIQUE_PROCESS_SHIPPER_CODE = GetProcessShipperCode(carrier, term);
            }

            return orderDetails;
        }

        /// <summary>
        /// Looks up the code in the active mapping rows whose trimmed, upper-cased carrier name and
        /// shipping term both equal the arguments. ExecuteScalar takes the first column of the
        /// first row, so if several active rows match, which one wins is up to the server. No match
        /// returns null.
        /// </summary>
        private string GetProcessShipperCode(string carrier, string term)
        {
            if (string.IsNullOrEmpty(carrier) || string.IsNullOrEmpty(term))
                return null;

            string query = @"
        SELECT TECHNIQUE_PROCESS_SHIPPER_CODE
        FROM SHIPPING_CARRIER_TECHNIQUE_MAPPING
        WHERE 
            UPPER(LTRIM(RTRIM(CARRIER_NAME))) = @CarrierName
            AND UPPER(LTRIM(RTRIM(SHIPPING_TERM))) = @ShippingTerm
            AND IS_ACTIVE = 1";

            using (SqlConnection conn = new SqlConnection(connStrQa))
            using (SqlCommand cmd = new SqlCommand(query, conn))
            {
                // The explicit sizes truncate longer values to 100 and 50 characters before
                // comparison, and both sides are upper-cased and trimmed to match the SQL
                // expressions.
                cmd.Parameters.Add("@CarrierName", SqlDbType.NVarChar, 100).Value =
                    carrier.ToUpper().Trim();

                cmd.Parameters.Add("@ShippingTerm", SqlDbType.NVarChar, 50).Value =
                    term.ToUpper().Trim();

                conn.Open();
                object result = cmd.ExecuteScalar();

                return result == null ? null : result.ToString();
            }
        }

        /// <summary>
        /// Maps free-form term text onto three fixed labels, and the check order decides ties:
        /// PREPAID or REGULAR first, then THIRD, then COLLECT. For example, third_party becomes
        /// THIRD PARTY with a space, and a text containing both REGULAR and COLLECT becomes
        /// PREPAID. Unmatched text is returned trimmed and upper-cased with underscores replaced by
        /// spaces.
        /// </summary>
        private string NormalizeShippingTerm(string shippingTerm)
        {
            if (string.IsNullOrWhiteSpace(shippingTerm))
                return null;

            string s = shippingTerm.Trim().Replace("_", " ").ToUpper();

            if (s.Contains("PREPAID") || s.Contains("REGULAR"))
                return "PREPAID";

            if (s.Contains("THIRD"))
                return "THIRD PARTY";

            if (s.Contains("COLLECT"))
                return "COLLECT";

            return s;
        }

        /// <summary>
        /// Reduces a shipping-method description to a fixed carrier label by substring tests on its
        /// trimmed, upper-cased form. The first matching test wins, so more specific checks must
        /// stay ahead of broader ones. For example, a ground description that also mentions HOME
        /// DELIVERY returns the residential ground label, and any text matching no test is returned
        /// upper-cased.
        /// </summary>
        private string NormalizeCarrier(string shippingMethod)
        {
            if (string.IsNullOrWhiteSpace(shippingMethod))
                return null;

            string s = shippingMethod.Trim().ToUpper();

            // FEDEX
            if (s.Contains("FEDEX") && s.Contains("2 DAY"))
                return "FEDEX 2 DAY SERVICE";

            if (s.Contains("FEDEX") && s.Contains("PRIORITY") && s.Contains("OVERNIGHT"))
                return "FEDEX PRIORITY OVERNIGHT";

            // Within the ground case, residential and home-delivery descriptions are separated
            // from plain ground, so both spellings map to the same residential label.
            if (s.Contains("FEDEX") && s.Contains("GROUND"))
            {
                // FEDEX GROUND HOME (RESIDENTIAL)
                if (s.Contains("RESIDENTIAL") || s.Contains("HOME DELIVERY"))
                    return "FEDEX GROUND RESIDENTIAL";

                // Normal FEDEX GROUND
                return "FEDEX GROUND";
            }


            // UPS
            if (s.Contains("UPS") && s.Contains("GROUND"))
                return "UPS GROUND";

            if (s.Contains("UPS") && s.Contains("2ND DAY"))
                return "UPS 2ND DAY";

            if (s.Contains("UPS") && s.Contains("3 DAY"))
                return "UPS 3 DAY SELECT";

            // Has to run before the plain NEXT DAY test below, otherwise every next-day
            // description, including the AM one, would return the plain next-day label.
            if (s.Contains("UPS") && s.Contains("NEXT DAY") && s.Contains("AM"))
                return "UPS NEXT DAY AM DELIVERY";

            if (s.Contains("UPS") && s.Contains("NEXT DAY"))
                return "UPS NEXT DAY";

            // DEFAULT FALLBACK
            return s;
        }


        /// <summary>
        /// Reads each column by name, so every listed column must be present in the query or the
        /// indexer throws IndexOutOfRangeException. SQL NULL comes back as DBNull, whose ToString
        /// is an empty string, so null columns become empty strings here rather than null as in the
        /// reflective mappers; the null-conditional never fires.
        /// </summary>
        private OrderDetailsResult MapToShippingDetailsResult(SqlDataReader reader)
        {
            return new OrderDetailsResult
            {
                NAME = reader["NAME"]?.ToString(),
                ORDER_NUMBER = reader["ORDER_NUMBER"]?.ToString(),
                LABEL_LINE_1 = reader["LABEL_LINE_1"]?.ToString(),
                LABEL_LINE_2 = reader["LABEL_LINE_2"]?.ToString(),
                LABEL_LINE_3 = reader["LABEL_LINE_3"]?.ToString(),
                LABEL_LINE_4 = reader["LABEL_LINE_4"]?.ToString(),
                LABEL_LINE_5 = reader["LABEL_LINE_5"]?.ToString(),
                LABEL_LINE_6 = reader["LABEL_LINE_6"]?.ToString(),
                LABEL_LINE_7 = reader["LABEL_LINE_7"]?.ToString(),
                EMAIL = reader["EMAIL"]?.ToString(),
                PHONE = reader["PHONE"]?.ToString(),
                STATE = reader["STATE"]?.ToString(),
                ZIP = reader["ZIP"]?.ToString(),
                COUNTRY = reader["COUNTRY"]?.ToString(),
                FAX = reader["FAX"]?.ToString(),
                POSTAL_LINE_1 = reader["POSTAL_LINE_1"]?.ToString(),
                CITY = reader["CITY"]?.ToString(),
                SHIPPING_METHOD = reader["SHIPPING_METHOD"]?.ToString(),
                PAY_TYPE = reader["PAY_TYPE"]?.ToString(),
                THIRD_PARTY_ACCT_NBR = reader["THIRD_PARTY_ACCT_NBR"]?.ToString(),
                SHIPPING_TERM = reader["SHIPPING_TERM"]?.ToString()
            };
        }


    }
}

//1. Prepaid, 2. Collect, 3. Third Party
