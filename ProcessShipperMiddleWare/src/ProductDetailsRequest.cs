/*
 * Plain property holders: the request carries an order number and item ID, and the response
 * repeats both and adds cover path, text path and product number.
 */
using System.ServiceModel;

public class ProductDetailsRequest
{
    public string SelectOrderNumber { get; set; }

    public string SelectOrderItemId { get; set; }
}

public class ProductDetailsResponse
{
    public string SelectOrderNumber { get; set; }

    public string SelectOrderItemId { get; set; }

    public string CoverPath { get; set; }

    public string TextPath { get; set; }
    public string ProductNumber { get; set; }
}
