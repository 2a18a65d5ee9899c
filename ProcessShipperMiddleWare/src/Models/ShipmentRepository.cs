/*
 * Stores an incoming shipment request in SQL Server inside one transaction per call. SaveShipment
 * is the only public entry point. It checks the request, confirms the list item belongs to the
 * order, and skips an order and list-item pair that is already stored. It then writes an order
 * header only if none exists, plus a list-item row. When the stored list-item rows for the order
 * reach the order's item count, it also writes a shipping row and a package row and flags the
 * header. Every private helper runs on the caller's connection and transaction, so all writes
 * commit or roll back together.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using ProcessShipperMiddleWare.Helpers;

namespace ProcessShipperMiddleWare.Models
{
    public class ShipmentRepository
    {
        /// <summary>
        /// Read once in the constructor. Each SaveShipment call opens and disposes its own
        /// connection from it, so no connection is held between calls.
        /// </summary>
        private readonly string _connectionString;

        public ShipmentRepository()
        {
            var connectionStringSettings = ConfigurationManager.ConnectionStrings["DefaultConnectionDigitalSelect"];
            // Throws when the repository is created, so a missing setting fails here rather than
            // later when a connection is opened.
            if (connectionStringSettings == null)
            {
                throw new InvalidOperationException("Connection string 'DefaultConnectionDigitalSelect' is missing from configuration.");
            }
            _connectionString = connectionStringSettings.ConnectionString;
        }

        public void SaveShipment(ShipmentRequest shipment)
        {
            // Null, empty or whitespace-only keys are rejected before any connection is opened, so
            // the helpers below always receive non-null keys.
            if (string.IsNullOrWhiteSpace(shipment.OrderNumber) ||
                string.IsNullOrWhiteSpace(shipment.OrderListItemId))
            {
                Logger.Log($"[INVALID] SaveShipment rejected — OrderNumber: {shipment.OrderNumber} | OrderListItemId: {shipment.OrderListItemId}");
                throw new ArgumentException("OrderNumber and OrderListItemId are required.", nameof(shipment));
            }

            Logger.Log($"[START] SaveShipment for OrderNumber: {shipment.OrderNumber} | OrderListItemId: {shipment.OrderListItemId}");

            // All steps share this one connection and transaction. Disposing the transaction
            // without Commit rolls back anything written through it.
            using (var connection = new SqlConnection(_connectionString))
            {
                connection.Open();

                using (var transaction = connection.BeginTransaction())
                {
                    try
                    {
                        // Throws when the list item is not an item of the order. The catch block
                        // below then rolls back and rethrows, so nothing is written.
                        ValidateOrderAndListItem(connection, transaction, shipment.OrderNumber, shipment.OrderListItemId);
                        Logger.Log($"[VALIDATED] OrderNumber and OrderListItemId verified in database for OrderNumber: {shipment.OrderNumber} | OrderListItemId: {shipment.OrderListItemId}");

                        // Duplicates are keyed on order number plus list-item id in the list-item
                        // table, so resending the same item does nothing. The early return leaves
                        // the transaction uncommitted, but nothing has been written by this point.
                        if (OrderShipmentListItemExists(connection, transaction, shipment.OrderNumber, shipment.OrderListItemId))
                        {
                            Logger.Log($"[DUPLICATE] Request already processed — OrderNumber: {shipment.OrderNumber} | OrderListItemId: {shipment.OrderListItemId} — entire save skipped.");
                            return;
                        }

                        // The order matters: the header must exist before MarkAllItemsReceived
                        // updates it. The list-item row must be inserted before
                        // IsAllListItemsReceived counts rows, otherwise the current item would be
                        // left out of the count.
                        InsertOrderShipment(connection, transaction, shipment);

                        InsertOrderShipmentListItem(connection, transaction, shipment);

                        // Example: an order with three order items needs three distinct list-item
                        // requests. The first two only add list-item rows. The third makes both
                        // counts 3, so the shipping and package rows are written from that third
                        // request's values.
                        if (IsAllListItemsReceived(connection, transaction, shipment.OrderNumber, shipment.OrderListItemId))
                        {
                            Logger.Log($"[Step 3] All list-items received — proceeding with shipping insert for OrderNumber: {shipment.OrderNumber} | OrderListItemId: {shipment.OrderListItemId}");
                            InsertOrderShipmentSelectTable(connection, transaction, shipment);
                            MarkAllItemsReceived(connection, transaction, shipment.OrderNumber, shipment.OrderListItemId);
                        }
                        else
                        {
                            // Deferral is not an error. The header and list-item rows written
                            // above are still committed, and a later request for another list item
                            // runs the check again.
                            Logger.Log($"[Step 3] List-item count does not match order-item count — shipping insert deferred for OrderNumber: {shipment.OrderNumber} | OrderListItemId: {shipment.OrderListItemId}");
                        }

                        // Commit follows the last write; any exception before it goes to the catch
                        // block instead.
                        transaction.Commit();
                        Logger.Log($"[SUCCESS] SaveShipment committed for OrderNumber: {shipment.OrderNumber} | OrderListItemId: {shipment.OrderListItemId} | MIVATRAShippingId: {shipment.MIVATRAShippingId}");
                    }
                    catch (Exception ex)
                    {
                        // Rollback has its own try so that a rollback failure, such as a broken
                        // connection, is only logged. It does not replace the original exception,
                        // which throw rethrows with its stack trace intact.
                        try
                        {
                            transaction.Rollback();
                            Logger.Log($"[ROLLBACK] Transaction rolled back — both inserts undone for OrderNumber: {shipment.OrderNumber} | OrderListItemId: {shipment.OrderListItemId}");
                        }
                        catch (Exception rollbackEx)
                        {
                            Logger.Log($"[ROLLBACK ERROR] Failed to rollback for OrderNumber: {shipment.OrderNumber} | OrderListItemId: {shipment.OrderListItemId} — {rollbackEx.Message}");
                        }
                        // The full error is logged after the rollback attempt and then rethrown.
                        // Logger swallows its own failures, so logging cannot hide this exception.
                        Logger.Log($"[ERROR] SaveShipment failed for OrderNumber: {shipment.OrderNumber} | OrderListItemId: {shipment.OrderListItemId} — {ex.Message}\nStackTrace: {ex.StackTrace}\nInnerException: {ex.InnerException?.Message}");
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the per-order header row only when none exists for the order number, so later
        /// items of the same order reuse the first header. SHIPMENT_NUMBER is a fresh GUID and
        /// STATUS and PROCESS are fixed at 1 and 0; the request's ShipmentNumber, Status and
        /// Process properties are not used. SHIPMENT_DATE takes the server's local time.
        /// </summary>
        private void InsertOrderShipment(SqlConnection connection, SqlTransaction transaction, ShipmentRequest shipmentRequest)
        {
            Logger.Log($"[Step 1] MIVATRA_ORDER_SHIPMENT request for OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId}");

            if (OrderShipmentExists(connection, transaction, shipmentRequest.OrderNumber))
            {
                Logger.Log($"[Step 1] MIVATRA_ORDER_SHIPMENT header already exists for OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId} — skipping header insert.");
                return;
            }

            const string sql = @"INSERT INTO [MIVATRA_DB_R1].[dbo].[MIVATRA_ORDER_SHIPMENT]
                    ([ORDER_NUMBER], [SHIPMENT_NUMBER], [STATUS], [SHIPMENT_DATE], [SHIPMENT_JSON], [PROCESS], [TRACKINGNUMBER])
                VALUES (@OrderNumber, @ShipmentNumber, @Status, @ShipmentDate, @ShipmentJson, @Process, @TrackingNumber)";

            using (var command = new SqlCommand(sql, connection, transaction))
            {
                command.Parameters.AddWithValue("@OrderNumber", shipmentRequest.OrderNumber);
                command.Parameters.AddWithValue("@ShipmentNumber", Guid.NewGuid().ToString());
                command.Parameters.AddWithValue("@Status", 1);
                command.Parameters.AddWithValue("@ShipmentDate", DateTime.Now);
                // AddWithValue with a null value sends no value at all, so nullable strings are
                // mapped to DBNull.Value to store SQL NULL.
                command.Parameters.AddWithValue("@ShipmentJson", (object)shipmentRequest.ShipmentJson ?? DBNull.Value);
                command.Parameters.AddWithValue("@Process", 0);
                command.Parameters.AddWithValue("@TrackingNumber", (object)shipmentRequest.TrackingNumber ?? DBNull.Value);

                command.ExecuteNonQuery();
                Logger.Log($"[Step 1] MIVATRA_ORDER_SHIPMENT inserted for OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId}");
            }
        }

        /// <summary>
        /// Inserts one row per accepted request. IsAllListItemsReceived counts these rows, and
        /// OrderShipmentListItemExists checks them for duplicates. CREATE_DATE uses the server
        /// clock.
        /// </summary>
        private void InsertOrderShipmentListItem(SqlConnection connection, SqlTransaction transaction, ShipmentRequest shipmentRequest)
        {
            Logger.Log($"[Step 2] MIVATRA_ORDER_SHIPMENT_LISTITEM request for OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId} | TrackingNumber: {shipmentRequest.TrackingNumber}");

            const string sql = @"
                INSERT INTO [MIVATRA_DB_R1].[dbo].[MIVATRA_ORDER_SHIPMENT_LISTITEM]
                    ([ORDER_NUMBER], [ORDER_LISTITEM_ID], [TRACKING_NUMBER], [CREATE_DATE])
                VALUES
                    (@OrderNumber, @OrderListItemId, @TrackingNumber, @CreateDate)";

            using (var command = new SqlCommand(sql, connection, transaction))
            {
                command.Parameters.AddWithValue("@OrderNumber", shipmentRequest.OrderNumber);
                command.Parameters.AddWithValue("@OrderListItemId", (object)shipmentRequest.OrderListItemId ?? DBNull.Value);
                command.Parameters.AddWithValue("@TrackingNumber", (object)shipmentRequest.TrackingNumber ?? DBNull.Value);
                command.Parameters.AddWithValue("@CreateDate", DateTime.Now);

                command.ExecuteNonQuery();
                Logger.Log($"[Step 2] MIVATRA_ORDER_SHIPMENT_LISTITEM inserted for OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId} | TrackingNumber: {shipmentRequest.TrackingNumber}");
            }
        }

        /// <summary>
        /// True when a row already exists for this exact order number and list-item id pair.
        /// COUNT(1) without GROUP BY always returns one int row, so the cast of ExecuteScalar does
        /// not meet null.
        /// </summary>
        private bool OrderShipmentListItemExists(SqlConnection connection, SqlTransaction transaction, string orderNumber, string orderListItemId)
        {
            Logger.Log($"[START] OrderShipmentListItemExists — OrderNumber: {orderNumber} | OrderListItemId: {orderListItemId}");

            const string sql = @"SELECT COUNT(1) FROM [MIVATRA_DB_R1].[dbo].[MIVATRA_ORDER_SHIPMENT_LISTITEM]
                                   WHERE ORDER_NUMBER = @OrderNumber AND ORDER_LISTITEM_ID = @OrderListItemId";

            using (var command = new SqlCommand(sql, connection, transaction))
            {
                command.Parameters.AddWithValue("@OrderNumber", orderNumber);
                command.Parameters.AddWithValue("@OrderListItemId", (object)orderListItemId ?? DBNull.Value);

                var countResult = (int)command.ExecuteScalar();
                return countResult > 0;
            }
        }

        /// <summary>
        /// Reads two counts in one round trip. ReceivedCount counts all list-item rows for the
        /// order, whichever list item they carry; orderListItemId is used only in the log line.
        /// ExpectedCount sums per-product-type counts, which equals the number of order item rows
        /// that join to a product. ISNULL turns the no-row case into 0.
        /// </summary>
        private bool IsAllListItemsReceived(SqlConnection connection, SqlTransaction transaction, string orderNumber, string orderListItemId)
        {
            Logger.Log($"[START] IsAllListItemsReceived — OrderNumber: {orderNumber} | OrderListItemId: {orderListItemId}");

            const string sql = @"
                SELECT
                    (SELECT COUNT(1)
                     FROM [MIVATRA_DB_R1].[dbo].[MIVATRA_ORDER_SHIPMENT_LISTITEM]
                     WHERE ORDER_NUMBER = @OrderNumber) AS ReceivedCount,
                    ISNULL(
                        (SELECT SUM(RecordCount)
                         FROM (
                             SELECT COUNT(*) AS RecordCount
                             FROM mivatra_order o
                             JOIN mivatra_order_item oi ON o.order_id   = oi.order_id
                             JOIN mivatra_product     p  ON oi.product_id = p.product_id
                             WHERE o.order_number = @OrderNumber
                             GROUP BY p.product_type_id
                         ) t), 0) AS ExpectedCount";

            using (var command = new SqlCommand(sql, connection, transaction))
            {
                command.Parameters.AddWithValue("@OrderNumber", orderNumber);

                using (var reader = command.ExecuteReader())
                {
                    // The outer SELECT has no FROM clause and so yields one row; this guard only
                    // covers an empty result.
                    if (!reader.Read())
                    {
                        return false;
                    }

                    var receivedCount = reader.GetInt32(0);
                    var expectedCount = reader.GetInt32(1);

                    Logger.Log($"[Step 3] List-item count: {receivedCount} | Expected order-item count: {expectedCount} for OrderNumber: {orderNumber} | OrderListItemId: {orderListItemId}");

                    // Example: two order items of product type A and one of type B give group
                    // counts 2 and 1, so ExpectedCount is 3, and 3 list-item rows return true. An
                    // order with no joined items gives 0 and 0, which the expectedCount > 0 test
                    // turns into false.
                    return receivedCount == expectedCount && expectedCount > 0;
                }
            }
        }

        /// <summary>
        /// Writes the shipping and package rows for a completed order, in dependency order. The
        /// order id is needed for the shipping row, and the identity returned for the shipping row
        /// is written into the package row.
        /// </summary>
        private void InsertOrderShipmentSelectTable(SqlConnection connection, SqlTransaction transaction, ShipmentRequest shipmentRequest)
        {
            Logger.Log($"[START] InsertOrderShipmentSelectTable — OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId}");

            long orderId = GetOrderId(connection, transaction, shipmentRequest.OrderNumber);
            Logger.Log($"[Step 4] ORDER_ID retrieved: {orderId} | OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId}");

            long mivatraShippingId = InsertMivatraShipping(connection, transaction, orderId, shipmentRequest);
            Logger.Log($"[Step 5] MIVATRA_SHIPPING_ID retrieved: {mivatraShippingId} | OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId}");

            // Stored on the request so that SaveShipment can include the new id in its success log
            // after commit.
            shipmentRequest.MIVATRAShippingId = (int)mivatraShippingId;
            InsertMivatraShippingPackage(connection, transaction, mivatraShippingId, shipmentRequest);
            Logger.Log($"[END] InsertOrderShipmentSelectTable completed — OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId} | MIVATRAShippingId: {shipmentRequest.MIVATRAShippingId}");
        }

        /// <summary>
        /// Sets ALL_ITEMS_RECEIVED on every header row with this order number. InsertOrderShipment
        /// ran earlier in this transaction, so a header is present unless that step failed.
        /// </summary>
        private void MarkAllItemsReceived(SqlConnection connection, SqlTransaction transaction, string orderNumber, string orderListItemId)
        {
            Logger.Log($"[START] MarkAllItemsReceived — OrderNumber: {orderNumber} | OrderListItemId: {orderListItemId}");

            const string sql = @"UPDATE [MIVATRA_DB_R1].[dbo].[MIVATRA_ORDER_SHIPMENT] SET ALL_ITEMS_RECEIVED = 1
                                    WHERE ORDER_NUMBER = @OrderNumber";

            using (var command = new SqlCommand(sql, connection, transaction))
            {
                command.Parameters.AddWithValue("@OrderNumber", orderNumber);
                command.ExecuteNonQuery();
                Logger.Log($"[Step 3a] ALL_ITEMS_RECEIVED set to 1 for OrderNumber: {orderNumber} | OrderListItemId: {orderListItemId}");
            }
        }

        /// <summary>
        /// Matches header rows on order number alone, unlike the list-item check, which also uses
        /// the list-item id.
        /// </summary>
        private bool OrderShipmentExists(SqlConnection connection, SqlTransaction transaction, string orderNumber)
        {
            Logger.Log($"[START] OrderShipmentExists — OrderNumber: {orderNumber}");

            const string checkSql = "SELECT COUNT(1) FROM [MIVATRA_DB_R1].[dbo].[MIVATRA_ORDER_SHIPMENT] WHERE ORDER_NUMBER = @OrderNumber";

            using (var command = new SqlCommand(checkSql, connection, transaction))
            {
                command.Parameters.AddWithValue("@OrderNumber", orderNumber);
                var countResult = (int)command.ExecuteScalar();
                return countResult > 0;
            }
        }

        /// <summary>
        /// ExecuteScalar yields null when no row matches. That case, or a NULL ORDER_ID, throws,
        /// which SaveShipment turns into a rollback. If several orders share the number, the first
        /// row returned is used.
        /// </summary>
        private long GetOrderId(SqlConnection connection, SqlTransaction transaction, string orderNumber)
        {
            Logger.Log($"[START] GetOrderId — OrderNumber: {orderNumber}");

            const string sql = "SELECT ORDER_ID FROM MIVATRA_ORDER WHERE ORDER_NUMBER = @OrderNumber";

            using (var command = new SqlCommand(sql, connection, transaction))
            {
                command.Parameters.AddWithValue("@OrderNumber", orderNumber);
                var result = command.ExecuteScalar();

                if (result == null || result == DBNull.Value)
                {
                    throw new InvalidOperationException($"Order not found for Order Number: {orderNumber}");
                }

                return Convert.ToInt64(result);
            }
        }

        private long InsertMivatraShipping(SqlConnection connection, SqlTransaction transaction, long orderId, ShipmentRequest shipmentRequest)
        {
            Logger.Log($"[START] InsertMivatraShipping — OrderId: {orderId} | OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId} | CarrierId: {shipmentRequest.CarrierId} | ShipmentDate: {shipmentRequest.ShipmentDate} | TotalOrderQuantity: {shipmentRequest.TotalOrderQuantity} | TotalShipmentWeight: {shipmentRequest.TotalShipmentWeight} | TotalShipmentCost: {shipmentRequest.TotalShipmentCost} | TotalShipmentPackages: {shipmentRequest.TotalShipmentPackages} | DateAdded: {shipmentRequest.DateAdded} | DateUpdated: {shipmentRequest.DateUpdated}");

            // The INSERT and SELECT run as one batch. The INSERT returns no result set, so
            // ExecuteScalar reads the SCOPE_IDENTITY value, which covers this scope only and
            // ignores identities generated by triggers.
            const string sql = @"
                INSERT INTO [MIVATRA_DB_R1].[dbo].[MIVATRA_SHIPPING]
                    (ORDER_ID, CARRIER_ID, SHIPMENT_DATE, TOTAL_ORDER_QUANTITY,
                     TOTAL_SHIPMENT_WEIGHT, TOTAL_SHIPMENT_COST,
                     TOTAL_SHIPMENT_PACKAGES, DATE_ADDED, DATE_UPDATED)
                VALUES
                    (@OrderId, @CarrierId, @ShipmentDate, @TotalOrderQuantity,
                     @TotalShipmentWeight, @TotalShipmentCost,
                     @TotalShipmentPackages, @DateAdded, @DateUpdated);
                SELECT CAST(SCOPE_IDENTITY() AS BIGINT);";

            using (var command = new SqlCommand(sql, connection, transaction))
            {
                command.Parameters.AddWithValue("@OrderId", orderId);
                command.Parameters.AddWithValue("@CarrierId", shipmentRequest.CarrierId);
                command.Parameters.AddWithValue("@ShipmentDate", shipmentRequest.ShipmentDate);
                command.Parameters.AddWithValue("@TotalOrderQuantity", shipmentRequest.TotalOrderQuantity);
                command.Parameters.AddWithValue("@TotalShipmentWeight", shipmentRequest.TotalShipmentWeight);
                command.Parameters.AddWithValue("@TotalShipmentCost", shipmentRequest.TotalShipmentCost);
                command.Parameters.AddWithValue("@TotalShipmentPackages", shipmentRequest.TotalShipmentPackages);
                command.Parameters.AddWithValue("@DateAdded", shipmentRequest.DateAdded);
                command.Parameters.AddWithValue("@DateUpdated", shipmentRequest.DateUpdated);

                var result = command.ExecuteScalar();
                // A null, DBNull or zero id counts as a failed insert and throws, so no package
                // row is written without a parent shipping id.
                long mivatraShippingId = result != null && result != DBNull.Value ? Convert.ToInt64(result) : 0L;
                if (mivatraShippingId == 0L)
                {
                    throw new InvalidOperationException($"InsertMivatraShipping failed to retrieve a valid MIVATRA_SHIPPING_ID for Order ID: {orderId}");
                }

                return mivatraShippingId;
            }
        }

        /// <summary>
        /// Writes a single package row. The request's total quantity, weight and cost are reused as
        /// this package's values, and PackageSize and TrackingNumber may be stored as NULL.
        /// </summary>
        private void InsertMivatraShippingPackage(SqlConnection connection, SqlTransaction transaction, long mivatraShippingId, ShipmentRequest shipmentRequest)
        {
            Logger.Log($"[START] InsertMivatraShippingPackage — MivatraShippingId: {mivatraShippingId} | OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId} | TrackingNumber: {shipmentRequest.TrackingNumber} | TotalOrderQuantity: {shipmentRequest.TotalOrderQuantity} | TotalShipmentWeight: {shipmentRequest.TotalShipmentWeight} | TotalShipmentCost: {shipmentRequest.TotalShipmentCost} | PackageSize: {shipmentRequest.PackageSize} | ShippingChargesPublished: {shipmentRequest.ShippingChargesPublished}");

            const string sql = @"
                INSERT INTO [MIVATRA_DB_R1].[dbo].[MIVATRA_SHIPPING_PACKAGE]
                    (MIVATRA_SHIPPING_ID, TRACKING_NUMBER, ORDER_QUANTITY,
                     SHIPMENT_WEIGHT, SHIPMENT_COST, PACKAGE_SIZE,
                     DATE_ADDED, DATE_UPDATED, SHIPPING_CHARGES_PUBLISHED)
                VALUES
                    (@MivatraShippingId, @TrackingNumber, @OrderQuantity,
                     @ShipmentWeight, @ShipmentCost, @PackageSize,
                     @DateAdded, @DateUpdated, @ShippingChargesPublished)";

            using (var command = new SqlCommand(sql, connection, transaction))
            {
                command.Parameters.AddWithValue("@MivatraShippingId", mivatraShippingId);
                command.Parameters.AddWithValue("@TrackingNumber", (object)shipmentRequest.TrackingNumber ?? DBNull.Value);
                command.Parameters.AddWithValue("@OrderQuantity", shipmentRequest.TotalOrderQuantity);
                command.Parameters.AddWithValue("@ShipmentWeight", shipmentRequest.TotalShipmentWeight);
                command.Parameters.AddWithValue("@ShipmentCost", shipmentRequest.TotalShipmentCost);
                command.Parameters.AddWithValue("@PackageSize", (object)shipmentRequest.PackageSize ?? DBNull.Value);
                command.Parameters.AddWithValue("@DateAdded", shipmentRequest.DateAdded);
                command.Parameters.AddWithValue("@DateUpdated", shipmentRequest.DateUpdated);
                command.Parameters.AddWithValue("@ShippingChargesPublished", shipmentRequest.ShippingChargesPublished);

                command.ExecuteNonQuery();
                Logger.Log($"[END] InsertMivatraShippingPackage inserted successfully — MivatraShippingId: {mivatraShippingId} | OrderNumber: {shipmentRequest.OrderNumber} | OrderListItemId: {shipmentRequest.OrderListItemId}");
            }
        }

        /// <summary>
        /// Confirms that the list-item id names an item of the given order before anything is
        /// written. item_id is cast to text so it can be compared with the string id, so the match
        /// is textual: an item_id of 42 matches the string "42".
        /// </summary>
        private void ValidateOrderAndListItem(SqlConnection connection, SqlTransaction transaction, string orderNumber, string orderListItemId)
        {
            Logger.Log($"[START] ValidateOrderAndListItem — OrderNumber: {orderNumber} | OrderListItemId: {orderListItemId}");

            const string sql = @"
                SELECT COUNT(1) 
                FROM mivatra_order o
                INNER JOIN mivatra_order_item oi ON o.order_id = oi.order_id
                WHERE o.order_number = @OrderNumber 
                  AND CAST(oi.item_id AS NVARCHAR(MAX)) = @OrderListItemId";

            using (var command = new SqlCommand(sql, connection, transaction))
            {
                command.Parameters.AddWithValue("@OrderNumber", orderNumber);
                // No DBNull mapping is needed here because SaveShipment has already rejected a
                // null or blank id.
                command.Parameters.AddWithValue("@OrderListItemId", orderListItemId);

                int count = (int)command.ExecuteScalar();
                if (count == 0)
                {
                    Logger.Log($"[VALIDATION FAILED] OrderListItemId {orderListItemId} does not belong to OrderNumber {orderNumber}");
                    throw new InvalidOperationException($"Invalid OrderListItemId '{orderListItemId}' for OrderNumber '{orderNumber}'. The item does not exist in the order.");
                }
                Logger.Log($"[VALIDATION PASSED] OrderNumber: {orderNumber} | OrderListItemId: {orderListItemId} exist in database");
            }
        }
    }
}
