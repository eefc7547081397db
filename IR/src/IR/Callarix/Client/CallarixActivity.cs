/*
 * Binds the Java activity ir/callarix/client/CallarixActivity so C# can create it, subclass it,
 * fetch its static instance and call or override continueFinish. Calls from C# go down through
 * cached JNI method IDs. When Java calls continueFinish on a managed subclass, the registered
 * handler routes it back up to the C# override.
 */
using System;

using Android.App;
using Android.Runtime;

namespace IR.Callarix.Client
{
	[Register ("ir/callarix/client/CallarixActivity", DoNotGenerateAcw = true)]
	public class CallarixActivity : Activity
	{
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ir/callarix/client/CallarixActivity", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (CallarixActivity); }
		}

		protected CallarixActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public CallarixActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already exists for this wrapper, so no new one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java class generated for that subclass is
				// instantiated instead of the base class, so its overrides are reachable from
				// Java.
				if (GetType () != typeof (CallarixActivity)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
			} finally {
			}
		}

		static IntPtr id_getInstance;
		public static CallarixActivity Instance {
			[Register ("getInstance", "()Lir/callarix/client/CallarixActivity;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lir/callarix/client/CallarixActivity;");
				try {
					return Java.Lang.Object.GetObject<CallarixActivity> (JNIEnv.CallStaticObjectMethod (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate built once and handed to the runtime when continueFinish is overridden;
		/// n_ContinueFinish is its target.
		/// </summary>
		static Delegate cb_continueFinish;
		static Delegate GetContinueFinishHandler ()
		{
			if (cb_continueFinish == null)
				cb_continueFinish = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ContinueFinish);
			return cb_continueFinish;
		}

		static void n_ContinueFinish (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference still belongs to the Java caller.
			CallarixActivity __this = Java.Lang.Object.GetObject<CallarixActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ContinueFinish ();
		}

		static IntPtr id_continueFinish;
		[Register ("continueFinish", "()V", "GetContinueFinishHandler")]
		public virtual void ContinueFinish ()
		{
			if (id_continueFinish == IntPtr.Zero)
				id_continueFinish = JNIEnv.GetMethodID (class_ref, "continueFinish", "()V");
			try {
				// A subclass gets a nonvirtual call to the Java base method, because a virtual
				// call would dispatch back into the managed override and recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_continueFinish);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "continueFinish", "()V"));
			} finally {
			}
		}
	}
}
