/*
 * Wraps the result of ShipmentPutbackMethod in an envelope carrying a success flag, a message, an
 * error code and the processed request. The two factory methods set these fields consistently. The
 * constructor stamps the creation time.
 */
using System;

namespace ProcessShipperMiddleWare.Models
{
    /// <summary>
    /// Response envelope returned by ShipmentPutbackMethod.
    /// </summary>
    public class ShipmentResponse
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public string ErrorCode { get; set; }
        public ShipmentRequest Data { get; set; }
        public DateTime ResponseTimestamp { get; set; }

        public ShipmentResponse()
        {
            // Runs for both factories too, since object initializers call this constructor first,
            // so every envelope carries its UTC creation time.
            ResponseTimestamp = DateTime.UtcNow;
        }

        /// <summary>
        /// Returns a successful response envelope.
        /// </summary>
        public static ShipmentResponse Success(ShipmentRequest data, string message = "Shipment processed successfully")
        {
            return new ShipmentResponse
            {
                IsSuccess = true,
                Message = message,
                Data = data,
                ErrorCode = null
            };
        }

        /// <summary>
        /// Returns a failure response envelope.
        /// </summary>
        public static ShipmentResponse Failure(string message, string errorCode = "INTERNAL_ERROR", ShipmentRequest data = null)
        {
            // The error code defaults to INTERNAL_ERROR, and Data is optional, so a failure can
            // still return the request.
            return new ShipmentResponse
            {
                IsSuccess = false,
                Message = message,
                ErrorCode = errorCode,
                Data = data
            };
        }
    }
}
