/*
 * Exposes the static methods of the Java class ir/callarix/client/Callarix to C# through JNI.
 * These are banner-ad switches and a query for their state, an initialize call taking a Context,
 * command execution from a JSONObject, and preparing and showing interstitial ads. Every wrapper
 * resolves the Java class through class_ref and looks up its own method ID on first use. It caches
 * that ID in a static field, then invokes the static Java method. No managed state beyond these
 * cached handles is kept, and the managed side enforces no order between the calls.
 */
using System;

using Android.Runtime;
using Org.Json;
using Android.Content;

namespace IR.Callarix.Client 
{
	[Register ("ir/callarix/client/Callarix", DoNotGenerateAcw = true)]
	public sealed class Callarix : Java.Lang.Object
	{
		/// <summary>
		/// Cached class reference; FindClass fills it on the first access of class_ref and hands
		/// back the stored value afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ir/callarix/client/Callarix", ref java_class_handle);
			}
		}

		/// <summary>
		/// These report the Java class and managed type this binding was generated for, which the
		/// runtime compares against an object's actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Callarix); }
		}

		/// <summary>
		/// Wraps an already existing Java reference; transfer says whether the wrapper takes
		/// ownership of that reference.
		/// </summary>
		internal Callarix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_areBannerAdsEnabled;
		[Register ("areBannerAdsEnabled", "()Z", "")]
		public static bool AreBannerAdsEnabled ()
		{
			// Zero means the method ID has not been resolved yet; it is looked up once and reused
			// on later calls, the same pattern every method below follows.
			if (id_areBannerAdsEnabled == IntPtr.Zero)
				id_areBannerAdsEnabled = JNIEnv.GetStaticMethodID (class_ref, "areBannerAdsEnabled", "()Z");
			try {
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_areBannerAdsEnabled);
			} finally {
			}
		}

		static IntPtr id_disableBannerAds;
		[Register ("disableBannerAds", "()V", "")]
		public static void DisableBannerAds ()
		{
			if (id_disableBannerAds == IntPtr.Zero)
				id_disableBannerAds = JNIEnv.GetStaticMethodID (class_ref, "disableBannerAds", "()V");
			try {
				JNIEnv.CallStaticVoidMethod (class_ref, id_disableBannerAds);
			} finally {
			}
		}

		static IntPtr id_enableBannerAds;
		[Register ("enableBannerAds", "()V", "")]
		public static void EnableBannerAds ()
		{
			if (id_enableBannerAds == IntPtr.Zero)
				id_enableBannerAds = JNIEnv.GetStaticMethodID (class_ref, "enableBannerAds", "()V");
			try {
				JNIEnv.CallStaticVoidMethod (class_ref, id_enableBannerAds);
			} finally {
			}
		}

		static IntPtr id_executeCommand_Lorg_json_JSONObject_;
		[Register ("executeCommand", "(Lorg/json/JSONObject;)V", "")]
		public static unsafe void ExecuteCommand (JSONObject p0)
		{
			if (id_executeCommand_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_executeCommand_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "executeCommand", "(Lorg/json/JSONObject;)V");
			try {
				// One-slot argument array on the stack; it lives only until this method returns,
				// which is enough because the JNI call completes before then.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_executeCommand_Lorg_json_JSONObject_, __args);
			} finally {
			}
		}

		static IntPtr id_initialize_Landroid_content_Context_;
		[Register ("initialize", "(Landroid/content/Context;)V", "")]
		public static unsafe void Initialize (Context p0)
		{
			if (id_initialize_Landroid_content_Context_ == IntPtr.Zero)
				id_initialize_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "initialize", "(Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_initialize_Landroid_content_Context_, __args);
			} finally {
			}
		}

		static IntPtr id_prepareInterstitialAd;
		[Register ("prepareInterstitialAd", "()V", "")]
		public static void PrepareInterstitialAd ()
		{
			if (id_prepareInterstitialAd == IntPtr.Zero)
				id_prepareInterstitialAd = JNIEnv.GetStaticMethodID (class_ref, "prepareInterstitialAd", "()V");
			try {
				JNIEnv.CallStaticVoidMethod (class_ref, id_prepareInterstitialAd);
			} finally {
			}
		}

		/// <summary>
		/// Separate cached ID for the overload taking a listener; the JNI signature, not the name,
		/// tells the two prepareInterstitialAd methods apart.
		/// </summary>
		static IntPtr id_prepareInterstitialAd_Lir_callarix_client_InterstitialAdListener_;
		[Register ("prepareInterstitialAd", "(Lir/callarix/client/InterstitialAdListener;)V", "")]
		public static unsafe void PrepareInterstitialAd (IInterstitialAdListener p0)
		{
			if (id_prepareInterstitialAd_Lir_callarix_client_InterstitialAdListener_ == IntPtr.Zero)
				id_prepareInterstitialAd_Lir_callarix_client_InterstitialAdListener_ = JNIEnv.GetStaticMethodID (class_ref, "prepareInterstitialAd", "(Lir/callarix/client/InterstitialAdListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_prepareInterstitialAd_Lir_callarix_client_InterstitialAdListener_, __args);
			} finally {
			}
		}

		static IntPtr id_showInterstitialAd_Landroid_content_Context_;
		[Register ("showInterstitialAd", "(Landroid/content/Context;)V", "")]
		public static unsafe void ShowInterstitialAd (Context p0)
		{
			if (id_showInterstitialAd_Landroid_content_Context_ == IntPtr.Zero)
				id_showInterstitialAd_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "showInterstitialAd", "(Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod (class_ref, id_showInterstitialAd_Landroid_content_Context_, __args);
			} finally {
			}
		}
	}
}
