using System.Text.Json;

namespace Xamarin.InAppBilling
{
    /// <summary>A purchase as the store's purchase data describes it.</summary>
    public class Purchase
    {
        public string ProductId { get; set; }
        public string PurchaseToken { get; set; }

        public static Purchase FromJson(string json)
        {
            return JsonSerializer.Deserialize<Purchase>(json, new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase });
        }
    }
}
