/*
 * Exposes the Java class's compile-time build constants (application id, build type, debug flag,
 * version code and name) as managed constants, and lets managed code wrap or construct the Java
 * class. The JNI class handle is looked up on first use through class_ref and kept in
 * java_class_handle. The parameterless constructor uses that handle and a cached constructor ID,
 * or the runtime type when subclassed, to create the Java instance.
 */
using System;
using Android.Runtime;

namespace IR.Callarix.Client
{
	/// <summary>
	/// <para>The BuildConfig class provides the compile-time constant flags and related constant meta-information.</para>
	/// </summary>
	/// <java-name>
	/// ir/callarix/client/BuildConfig
	/// </java-name>
	[global::Android.Runtime.Register ("ir/callarix/client/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object
	{
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = "ir.callarix.client";

		[Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		[Register ("DEBUG")]
		public const bool Debug = false;

		[Register ("FLAVOR")]
		public const string Flavor = "";

		[Register ("VERSION_CODE")]
		public const int VersionCode = 1;

		[Register ("VERSION_NAME")]
		public const string VersionName = "1.0";

		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Passing java_class_handle by ref lets FindClass fill it on the first access and reuse it
		/// afterwards, so later reads skip the lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ir/callarix/client/BuildConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells whether this object takes ownership of
		/// that reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ir.callarix.client']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the object is already bound to a Java instance, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets its Java instance from its own registered type,
				// bypassing the BuildConfig class reference and the cached constructor ID.
				if (GetType () != typeof (BuildConfig)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor's method ID is looked up once and shared by every later
				// construction of this exact type.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
