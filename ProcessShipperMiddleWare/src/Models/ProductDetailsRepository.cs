/*
 * Looks up the cover file, inner work file and product number for an order item by joining the
 * order tables with product tables in a second database. The connection string is read once when
 * the repository is built, and each lookup opens and disposes its own connection. The start, end
 * and failure of each lookup are logged, and failures are rethrown after logging.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ProcessShipperMiddleWare.Helpers;

namespace ProcessShipperMiddleWare.Models
{
    /// <summary>
    /// Data access repository for ProductDetails lookups.
    /// Wraps the database operations for product details.
    /// </summary>
    public class ProductDetailsRepository
    {
        private readonly string _connectionString;

        /// <summary>
        /// Fails fast with InvalidOperationException when the named connection string is absent, so
        /// no instance exists without one.
        /// </summary>
        public ProductDetailsRepository()
        {
            var connSetting = ConfigurationManager.ConnectionStrings["DefaultConnectionDigitalSelect"];
            if (connSetting == null)
                throw new InvalidOperationException("Connection string 'DefaultConnectionDigitalSelect' is missing from configuration.");

            _connectionString = connSetting.ConnectionString;
        }

        /// <summary>
        /// Looks up the most recent matching order item and returns its
        /// cover file, inner work file and product number as a ProductDetailsResponse.
        /// Returns an empty response if no row is found.
        /// </summary>
        public ProductDetailsResponse GetProductDetails(ProductDetailsRequest request)
        {
            // The request is dereferenced here, before the try, so a null request throws without
            // an error log.
            Logger.Log($"[START] GetProductDetails — OrderNumber: {request.SelectOrderNumber}, OrderItemId: {request.SelectOrderItemId}", "GetProductDetails");
            var response = new ProductDetailsResponse();


            try
            {
                using (var conn = new SqlConnection(_connectionString))

                {
                    // TOP 1 with ORDER BY DATE_ADDED DESC keeps the newest matching order, and an
                    // item ID of 0 matches every item of that order. The inner joins drop items
                    // whose product number has no SEW_PRODUCT row, which gives an empty response.
                    // The left joins keep the row with null file names when cover or inner work
                    // data is missing.
                    String query = @"SELECT TOP 1
                            O.ORDER_NUMBER,
                            OI.ITEM_ID,
                            SPC.COVER_FILE_NAME,
                            SPIW.INNER_WORK_FILE_NAME,
                            SWP.PRODUCT_NUMBER
                        FROM SGGS_ORDER O 
                        INNER JOIN SGGS_ORDER_ITEM OI ON O.ORDER_ID = OI.ORDER_ID 

                        INNER JOIN SGGS_PRODUCT SP ON OI.PRODUCT_ID = SP.PRODUCT_ID 
                        -- Cross DB Join
                        INNER JOIN SEW_DB_R1.dbo.SEW_PRODUCT SWP  ON SP.PRODUCT_NUMBER = SWP.PRODUCT_NUMBER
 
                        LEFT JOIN SEW_DB_R1.dbo.SEW_PRODUCT_COVER SPC ON SWP.PRODUCT_ID = SPC.PRODUCT_ID
 
                        LEFT JOIN SEW_DB_R1.dbo.SEW_PRODUCT_INNER_WORK SPIW ON SWP.PRODUCT_ID = SPIW.PRODUCT_ID
 
                        WHERE O.ORDER_NUMBER = @OrderNumber AND (@OrderItemId = 0 OR OI.ITEM_ID = @OrderItemId) 
                        ORDER BY O.DATE_ADDED DESC;";

                    using (var cmd = new SqlCommand(query, conn))
                    {
                        cmd.Parameters.Add("@OrderNumber", SqlDbType.NVarChar, 50)
                           .Value = request.SelectOrderNumber;
                        // The item ID is sent as text and compared in the query with 0 and
                        // ITEM_ID, so a value of "0" widens the match to the whole order.
                        cmd.Parameters.Add("@OrderItemId", SqlDbType.NVarChar, 50)
                          .Value = request.SelectOrderItemId;

                        conn.Open();

                        using (var reader = cmd.ExecuteReader())
                        {
                            // TOP 1 returns at most one row, so this body runs once or not at all;
                            // with no row, the response keeps its default values.
                            while (reader.Read())
                            {
                                response.SelectOrderNumber = reader["ORDER_NUMBER"].ToString();
                                response.SelectOrderItemId = reader["ITEM_ID"].ToString();
                                // The left joins can yield DBNull, which is mapped to null instead
                                // of an empty string.
                                response.CoverPath = reader["COVER_FILE_NAME"] != DBNull.Value
                                    ? reader["COVER_FILE_NAME"].ToString() : null;
                                response.TextPath = reader["INNER_WORK_FILE_NAME"] != DBNull.Value
                                    ? reader["INNER_WORK_FILE_NAME"].ToString() : null;
                                response.ProductNumber = reader["PRODUCT_NUMBER"] != DBNull.Value
                                    ? reader["PRODUCT_NUMBER"].ToString() : null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // throw; rethrows with the original stack trace, and the END entry below is
                // written only when the lookup succeeds.
                Logger.Log($"[ERROR] GetProductDetails failed for OrderNumber: {request.SelectOrderNumber}, OrderItemId: {request.SelectOrderItemId} — {ex.Message}\n{ex.StackTrace}", "GetProductDetails");
                throw;
            }
            Logger.Log($"[END] GetProductDetails — OrderNumber: {request.SelectOrderNumber}, OrderItemId: {request.SelectOrderItemId}", "GetProductDetails");
            return response;
        }
    }
}
