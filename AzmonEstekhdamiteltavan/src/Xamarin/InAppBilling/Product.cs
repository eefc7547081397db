using System.Text.Json;

namespace Xamarin.InAppBilling
{
    /// <summary>A product as the store's sku details describe it.</summary>
    public class Product
    {
        public string ProductId { get; set; }

        public static Product FromJson(string json)
        {
            return JsonSerializer.Deserialize<Product>(json, new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase });
        }
    }
}
