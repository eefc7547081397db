using System;
using Android.Runtime;

namespace IR.Callarix.Client
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='ir.callarix.client']/interface[@name='InterstitialAdListener']"
	[Register ("ir/callarix/client/InterstitialAdListener", "", "IR.Callarix.Client.IInterstitialAdListenerInvoker")]
	public partial interface IInterstitialAdListener : global::Android.Runtime.IJavaObject
	{
	}
}
