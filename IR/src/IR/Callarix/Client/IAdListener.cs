/*
 * Connects a Java listener interface to managed code in both directions. It has four callbacks:
 * load failed, loaded, message received with a JSON object, and remove-ads requested.
 * IAdListenerInvoker wraps a Java object that implements the interface, so managed calls become
 * JNI CallVoidMethod calls. Its static n_ methods, handed out by the Get...Handler factories named
 * in the interface's Register attributes, turn Java calls back into calls on the managed
 * IAdListener. IAdListenerImplementor is a Java-visible peer that forwards each callback to an
 * optional EventHandler field with a fixed sender, and MessageReceiveEventArgs carries the JSON
 * payload to its handler.
 */
using System;
using Android.Runtime;

namespace IR.Callarix.Client {
	[global::Android.Runtime.Register("ir/callarix/client/AdListener", DoNotGenerateAcw=true)]
	internal class IAdListenerInvoker : global::Java.Lang.Object, IAdListener
	{
		
		/// <summary>
		/// Validate runs before the base constructor, so a handle that is not an AdListener throws
		/// InvalidCastException before anything is wrapped; the object's concrete class is then
		/// held as a global reference because the local one is freed right away.
		/// </summary>
		public IAdListenerInvoker(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
		{
			global::System.IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
		}
		
		/// <summary>
		/// Global reference to the wrapped object's own class, owned by this instance and released
		/// in Dispose.
		/// </summary>
		global::System.IntPtr class_ref;
		
		private static global::System.IntPtr Validate(global::System.IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref)) throw new global::System.InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "ir.callarix.client.AdListener"));
			return handle;
		}
		
		protected override void Dispose(bool disposing)
		{
			// The reference is zeroed after release, so a second Dispose does not delete it again.
			if (this.class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef(this.class_ref);
			this.class_ref = global::System.IntPtr.Zero;
			base.Dispose(disposing);
		}
		
		public static IAdListener GetObject(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAdListener>(handle, transfer); 
		}
		
		/// <summary>
		/// Interface class looked up once at type initialization and used only by Validate for the
		/// instance check.
		/// </summary>
		private static global::System.IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass("ir/callarix/client/AdListener");
		
		/// <summary>
		/// Returns the implementing object's class rather than the interface class, so method IDs
		/// below are resolved against it.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass
		{
			get
			{
				return this.class_ref;
			}
		}
		
		protected override global::System.Type ThresholdType
		{
			get
			{
				return typeof(global::IR.Callarix.Client.IAdListenerInvoker);
			}
		}
		
		/// <summary>
		/// Cached so every request for this handler returns the same delegate.
		/// </summary>
		private static global::System.Delegate cb_onAdFailedToLoad;
		/// <summary>
		/// Named in the Register attribute on IAdListener.OnAdFailedToLoad; CreateDelegate wraps
		/// n_OnAdFailedToLoad so the runtime can bind it as the Java method's native
		/// implementation.
		/// </summary>
		private static global::System.Delegate GetOnAdFailedToLoadHandler()
		{
			if (cb_onAdFailedToLoad == null)
				cb_onAdFailedToLoad = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr>(n_OnAdFailedToLoad));
			return cb_onAdFailedToLoad;
		}
		
		/// <summary>
		/// Native entry point: finds the managed object behind native__this without taking
		/// ownership of the reference, then calls its method.
		/// </summary>
		private static void n_OnAdFailedToLoad(global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			IAdListener __this = global::Java.Lang.Object.GetObject<IAdListener>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnAdFailedToLoad();
		}
		
		/// <summary>
		/// Per-instance method ID, zero until the first call looks it up on class_ref.
		/// </summary>
		global::System.IntPtr id_onAdFailedToLoad;
		public void OnAdFailedToLoad()
		{
			if (id_onAdFailedToLoad == global::System.IntPtr.Zero)
				id_onAdFailedToLoad = global::Android.Runtime.JNIEnv.GetMethodID(this.class_ref, "onAdFailedToLoad", "()V");
			global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_onAdFailedToLoad);
		}
		
		private static global::System.Delegate cb_onAdLoaded;
		/// <summary>
		/// Same caching and wrapping as the failed-load handler, for onAdLoaded.
		/// </summary>
		private static global::System.Delegate GetOnAdLoadedHandler()
		{
			if (cb_onAdLoaded == null)
				cb_onAdLoaded = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr>(n_OnAdLoaded));
			return cb_onAdLoaded;
		}
		
		private static void n_OnAdLoaded(global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			IAdListener __this = global::Java.Lang.Object.GetObject<IAdListener>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnAdLoaded();
		}
		
		global::System.IntPtr id_onAdLoaded;
		public void OnAdLoaded()
		{
			if (id_onAdLoaded == global::System.IntPtr.Zero)
				id_onAdLoaded = global::Android.Runtime.JNIEnv.GetMethodID(this.class_ref, "onAdLoaded", "()V");
			global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_onAdLoaded);
		}
		
		private static global::System.Delegate cb_onMessageReceive_Lorg_json_JSONObject_;
		/// <summary>
		/// Uses a three-argument delegate because the Java method takes one object parameter
		/// besides the environment and this pointer.
		/// </summary>
		private static global::System.Delegate GetOnMessageReceive_Lorg_json_JSONObject_Handler()
		{
			if (cb_onMessageReceive_Lorg_json_JSONObject_ == null)
				cb_onMessageReceive_Lorg_json_JSONObject_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>(n_OnMessageReceive_Lorg_json_JSONObject_));
			return cb_onMessageReceive_Lorg_json_JSONObject_;
		}
		
		/// <summary>
		/// The JSON argument is wrapped without taking ownership, like the listener itself, before
		/// being passed on.
		/// </summary>
		private static void n_OnMessageReceive_Lorg_json_JSONObject_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
		{
			IAdListener __this = global::Java.Lang.Object.GetObject<IAdListener>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnMessageReceive(p0);
		}
		
		global::System.IntPtr id_onMessageReceive_Lorg_json_JSONObject_;
		/// <summary>
		/// Unsafe because the single argument is placed in a stack-allocated JValue array matching
		/// the (Lorg/json/JSONObject;)V signature.
		/// </summary>
		public unsafe void OnMessageReceive(global::Org.Json.JSONObject p0)
		{
			if (id_onMessageReceive_Lorg_json_JSONObject_ == global::System.IntPtr.Zero)
				id_onMessageReceive_Lorg_json_JSONObject_ = global::Android.Runtime.JNIEnv.GetMethodID(this.class_ref, "onMessageReceive", "(Lorg/json/JSONObject;)V");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
			__args[0] = new global::Android.Runtime.JValue(p0);
			global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_onMessageReceive_Lorg_json_JSONObject_, __args);
		}
		
		private static global::System.Delegate cb_onRemoveAdsRequested;
		/// <summary>
		/// Same caching and wrapping as the other handlers, for onRemoveAdsRequested.
		/// </summary>
		private static global::System.Delegate GetOnRemoveAdsRequestedHandler()
		{
			if (cb_onRemoveAdsRequested == null)
				cb_onRemoveAdsRequested = global::Android.Runtime.JNINativeWrapper.CreateDelegate(new global::System.Action<global::System.IntPtr, global::System.IntPtr>(n_OnRemoveAdsRequested));
			return cb_onRemoveAdsRequested;
		}
		
		private static void n_OnRemoveAdsRequested(global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			IAdListener __this = global::Java.Lang.Object.GetObject<IAdListener>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnRemoveAdsRequested();
		}
		
		global::System.IntPtr id_onRemoveAdsRequested;
		public void OnRemoveAdsRequested()
		{
			if (id_onRemoveAdsRequested == global::System.IntPtr.Zero)
				id_onRemoveAdsRequested = global::Android.Runtime.JNIEnv.GetMethodID(this.class_ref, "onRemoveAdsRequested", "()V");
			global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_onRemoveAdsRequested);
		}
		
	}
	
	/// <summary>
	/// Holds the JSONObject given to the constructor; P0 returns that same reference.
	/// </summary>
	public class MessageReceiveEventArgs : global::System.EventArgs
	{
		
		private global::Org.Json.JSONObject p0;
		
		public MessageReceiveEventArgs(global::Org.Json.JSONObject p0)
		{
			this.p0 = p0;
		}
		
		public global::Org.Json.JSONObject P0
		{
			get
			{
				return this.p0;
			}
		}
	}

	/// <summary>
	/// Java-visible peer whose callbacks raise managed event handlers instead of calling into Java.
	/// </summary>
	[global::Android.Runtime.Register("mono/ir/callarix/client/AdListenerImplementor")]
	internal sealed class IAdListenerImplementor : global::Java.Lang.Object, global::IR.Callarix.Client.IAdListener
	{
		
		/// <summary>
		/// Passed as the first argument to every handler; fixed at construction.
		/// </summary>
		private object sender;
		
		public global::System.EventHandler OnAdFailedToLoadHandler;
		
		public global::System.EventHandler OnAdLoadedHandler;
		
		public global::System.EventHandler<MessageReceiveEventArgs > OnMessageReceiveHandler;
		
		public global::System.EventHandler OnRemoveAdsRequestedHandler;
		
		/// <summary>
		/// Creates the Java peer through its no-argument constructor, taking over the local
		/// reference that StartCreateInstance returns.
		/// </summary>
		public IAdListenerImplementor(object sender) : base(global::Android.Runtime.JNIEnv.StartCreateInstance("mono/ir/callarix/client/AdListenerImplementor", "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
			this.sender = sender;
		}
		
		public void OnAdFailedToLoad()
		{
			global::System.EventHandler handler;
			// The field is copied to a local before the null check, so a handler cleared between
			// the check and the call cannot cause a null invocation.
			handler = this.OnAdFailedToLoadHandler;
			if (handler != null)
				handler(this.sender, new global::System.EventArgs());
		}
		
		public void OnAdLoaded()
		{
			global::System.EventHandler handler;
			handler = this.OnAdLoadedHandler;
			if (handler != null)
				handler(this.sender, new global::System.EventArgs());
		}
		
		public void OnMessageReceive(global::Org.Json.JSONObject p0)
		{
			global::System.EventHandler<MessageReceiveEventArgs > handler;
			handler = this.OnMessageReceiveHandler;
			// Each call builds a new MessageReceiveEventArgs around the received object.
			if (handler != null)
				handler(this.sender, new MessageReceiveEventArgs(p0));
		}
		
		public void OnRemoveAdsRequested()
		{
			global::System.EventHandler handler;
			handler = this.OnRemoveAdsRequestedHandler;
			if (handler != null)
				handler(this.sender, new global::System.EventArgs());
		}
		
		/// <summary>
		/// True only when all four handler fields are null; for example, with only
		/// OnAdLoadedHandler set it returns false.
		/// </summary>
		internal static bool __IsEmpty(global::IR.Callarix.Client.IAdListenerImplementor value)
		{
			return value.OnAdFailedToLoadHandler == null && value.OnAdLoadedHandler == null && value.OnMessageReceiveHandler == null && value.OnRemoveAdsRequestedHandler == null;
		}
	}
}

namespace IR.Callarix.Client {

	// Metadata.xml XPath interface reference: path="/api/package[@name='ir.callarix.client']/interface[@name='AdListener']"
	[Register ("ir/callarix/client/AdListener", "", "IR.Callarix.Client.IAdListenerInvoker")]
	public partial interface IAdListener : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The third Register argument names the handler factory and the invoker type in the
		/// IR.Callarix assembly that the runtime uses to route Java calls of this method.
		/// </summary>
		[Register ("onAdFailedToLoad", "()V", "GetOnAdFailedToLoadHandler:IR.Callarix.Client.IAdListenerInvoker, IR.Callarix")]
		void OnAdFailedToLoad ();

		[Register ("onAdLoaded", "()V", "GetOnAdLoadedHandler:IR.Callarix.Client.IAdListenerInvoker, IR.Callarix")]
		void OnAdLoaded ();

		[Register ("onMessageReceive", "(Lorg/json/JSONObject;)V", "GetOnMessageReceive_Lorg_json_JSONObject_Handler:IR.Callarix.Client.IAdListenerInvoker, IR.Callarix")]
		void OnMessageReceive (global::Org.Json.JSONObject p0);

		[Register ("onRemoveAdsRequested", "()V", "GetOnRemoveAdsRequestedHandler:IR.Callarix.Client.IAdListenerInvoker, IR.Callarix")]
		void OnRemoveAdsRequested ();
	}
}
