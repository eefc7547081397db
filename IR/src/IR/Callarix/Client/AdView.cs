/*
 * Wraps the Java class ir/callarix/client/AdView as an abstract object built only from an existing
 * Java reference; ThresholdType reports AdView to the binding runtime.
 */
using System;
using Android.Runtime;

namespace IR.Callarix.Client
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ir.callarix.client']/class[@name='AdView']"
	[global::Android.Runtime.Register ("ir/callarix/client/AdView", DoNotGenerateAcw=true)]
	public abstract class AdView : global::Java.Lang.Object
	{
		protected AdView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdView); }
		}
	}
}
