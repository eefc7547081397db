/*
 * Wraps a Java AdView reference already held by a JNI handle in a concrete managed subclass that
 * reports itself as the threshold type.
 */
using System;
using Android.Runtime;

namespace IR.Callarix.Client
{
	[global::Android.Runtime.Register ("ir/callarix/client/AdView", DoNotGenerateAcw=true)]
	internal class AdViewInvoker : AdView
	{
		public AdViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdViewInvoker); }
		}
	}
}
