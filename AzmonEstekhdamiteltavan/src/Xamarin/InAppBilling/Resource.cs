#pragma warning disable 1591

namespace Xamarin.InAppBilling {
	/// <summary>The billing library's resources; the app's Resource.UpdateIdValues sets their values.</summary>
	public partial class Resource {
		
		public partial class String {
			
			// aapt resource value: 0x7f050000
			public static int library_name = 2131034112;
		}
	}
}
