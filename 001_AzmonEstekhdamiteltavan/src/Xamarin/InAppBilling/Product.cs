using System.Text.Json;

namespace Xamarin.InAppBilling
{
    /// <summary>A product as the store's sku details describe it.</summary>
    public class Product
    {
        public string ProductId { get; set; }
        public string Type { get; set; }
        public string Price { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        public static Product FromJson(string json)
        {
            return JsonSerializer.Deserialize<Product>(json, new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase });
        }
    }
}
