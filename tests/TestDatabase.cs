/*
 * Runs a SQL server process for the test run and gives the tests helpers to seed and query it.
 * xUnit builds one TestDatabase for the "Database" collection, which starts the process with the
 * configured port and Schema.sql, and kills it when the collection ends. The static helpers open a
 * fresh SqlConnection for each statement and take unique keys from a shared counter.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace ProcessShipperMiddleWare.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in with Schema.sql on the port of the test config, once for all
    /// tests, and seeds rows through SqlClient with parameterised statements.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        /// <summary>
        /// Shared by every seeding call; the first id handed out is 1001.
        /// </summary>
        private static long lngNextId = 1000;
        private readonly Process objServer;

        public TestDatabase()
        {
            // Goes two levels up from the test output folder to reach the folder that holds both
            // projects.
            string strRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));
            // The data source must have the form "host,port"; without a comma, index 1 throws.
            string strPort = new SqlConnectionStringBuilder(ConnectionString).DataSource.Split(',')[1];
            objServer = Process.Start(new ProcessStartInfo("dotnet",
                $"\"{Path.Combine(strRoot, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll")}\" {strPort} " +
                $"\"{Path.Combine(strRoot, "ProcessShipperMiddleWare", "src", "Database", "Schema.sql")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the server prints its first line, so no test connects before it is
            // listening.
            objServer.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            objServer.Kill();
        }

        public static string ConnectionString => ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString;

        /// <summary>
        /// Interlocked keeps ids unique even if two threads seed at once.
        /// </summary>
        public static long NewId() => Interlocked.Increment(ref lngNextId);

        /// <summary>Runs sql with its values bound as @p0, @p1, ...; returns the first column of the first row.</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var conn = new SqlConnection(ConnectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                conn.Open();
                // Gives null for INSERTs and for queries that return no row.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns a null result into 0.
        /// </summary>
        public static int ScalarInt(string sql, params object[] values) => Convert.ToInt32(Scalar(sql, values));

        public static long SeedOrder(string strOrderNumber, string strPayType = "1", string strCountry = "USA",
            string strShippingMethod = "FedEx Ground", string strAccount = null, string strShippingTerm = null, DateTime? dtAdded = null)
        {
            // Transaction, order and distribution each get a fresh key, and the address row is
            // keyed by the distribution.
            long lngTransaction = NewId(), lngOrder = NewId(), lngDistribution = NewId();
            Scalar("INSERT INTO SDE_TRANSACTION (TRANSACTION_ID) VALUES (@p0)", lngTransaction);
            Scalar("INSERT INTO SGGS_ORDER (ORDER_ID, TRANSACTION_ID, ORDER_NUMBER, SPECIAL_INSTRUCTIONS, PURCHASE_ORDER_NUMBER, DATE_ADDED) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                lngOrder, lngTransaction, strOrderNumber, "Leave at door", "PO-" + strOrderNumber, dtAdded ?? new DateTime(2026, 1, 1));
            Scalar("INSERT INTO SGGS_DISTRIBUTION (DISTRIBUTION_ID, ORDER_ID) VALUES (@p0, @p1)", lngDistribution, lngOrder);
            Scalar("INSERT INTO SGGS_DISTRIBUTION_ADDRESS (DISTRIBUTION_ID, NAME, ORGANIZATION, LABEL_LINE_2, LABEL_LINE_3, CITY, STATE, ZIP, COUNTRY, PHONE, SHIPPING_METHOD, PAY_TYPE, THIRD_PARTY_ACCT_NBR) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                lngDistribution, "Ann Reader", "Books Inc", "1 Main St", "Suite 2", "Springfield", "IL", "62701", strCountry, "555-0100", strShippingMethod, strPayType, strAccount);
            // The shipping term is left NULL unless given, so pay type decides the term.
            Scalar("INSERT INTO SGGS_ORDER_ADDRESS (ORDER_ADDRESS_ID, ORDER_ID, SHIPPING_TERM) VALUES (@p0, @p1, @p2)", NewId(), lngOrder, strShippingTerm);
            return lngOrder;
        }

        /// <summary>A book item of the order; returns its item id. Its product number is "PN-" and that id.</summary>
        public static long SeedBookItem(long lngOrder, string strTitle, string strIsbn, string strQuantity)
        {
            long lngItem = NewId(), lngBook = NewId();
            // The product id equals the item id, which makes "PN-" plus the item id the product
            // number.
            Scalar("INSERT INTO SGGS_PRODUCT (PRODUCT_ID, PRODUCT_TYPE_ID, PRODUCT_NUMBER) VALUES (@p0, 7, @p1)", lngItem, "PN-" + lngItem);
            // The quantity is stored as given, as a string, so non-numeric values can be seeded.
            Scalar("INSERT INTO SGGS_ORDER_ITEM (ITEM_ID, ORDER_ID, PRODUCT_ID, PRINT_QUANTITY) VALUES (@p0, @p1, @p0, @p2)", lngItem, lngOrder, strQuantity);
            Scalar("INSERT INTO SGGS_BOOK (BOOK_ID, BOOK_TITLE, BOOK_NUMBER) VALUES (@p0, @p1, @p2)", lngBook, strTitle, strIsbn);
            Scalar("INSERT INTO SGGS_BOOK_INSTANCE (PRODUCT_ID, BOOK_ID) VALUES (@p0, @p1)", lngItem, lngBook);
            return lngItem;
        }

        public static void SeedFiles(long lngItem, string strCover, string strText)
        {
            long lngProduct = NewId();
            // The SEW product gets its own id and matches the order item only through the product
            // number.
            Scalar("INSERT INTO SEW_PRODUCT (PRODUCT_ID, PRODUCT_NUMBER) VALUES (@p0, @p1)", lngProduct, "PN-" + lngItem);
            Scalar("INSERT INTO SEW_PRODUCT_COVER (PRODUCT_ID, COVER_FILE_NAME) VALUES (@p0, @p1)", lngProduct, strCover);
            Scalar("INSERT INTO SEW_PRODUCT_INNER_WORK (PRODUCT_ID, INNER_WORK_FILE_NAME) VALUES (@p0, @p1)", lngProduct, strText);
        }

        /// <summary>An order of the MIVATRA database with the given item ids; returns its order id.</summary>
        public static long SeedMivatraOrder(string strOrderNumber, params long[] lngItems)
        {
            long lngOrder = NewId();
            Scalar("INSERT INTO MIVATRA_ORDER (ORDER_ID, ORDER_NUMBER) VALUES (@p0, @p1)", lngOrder, strOrderNumber);
            foreach (long lngItem in lngItems)
            {
                // As in SeedBookItem, product id and item id are the same value.
                Scalar("INSERT INTO MIVATRA_PRODUCT (PRODUCT_ID, PRODUCT_TYPE_ID) VALUES (@p0, 7)", lngItem);
                Scalar("INSERT INTO MIVATRA_ORDER_ITEM (ITEM_ID, ORDER_ID, PRODUCT_ID) VALUES (@p0, @p1, @p0)", lngItem, lngOrder);
            }
            return lngOrder;
        }
    }

    /// <summary>
    /// Every class marked [Collection("Database")] shares this one fixture, and xUnit runs those
    /// classes one after another, not in parallel.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<TestDatabase>
    {
    }
}
