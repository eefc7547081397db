// Stand-in for Mono.Android's Android.App, Android.Content and Android.OS: activities, intents, bundles and
// binders, each doing its part on the stand-in device (StandIn.Device).
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using StandIn;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : Context
    {
        public static Context Context => Device.Application;
    }

    public class ActionBar : Java.Lang.Object
    {
        public Android.Graphics.Drawables.Drawable Background { get; private set; }
        public bool IsShowing { get; private set; } = true;
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) => Background = d;
        public void Hide() => IsShowing = false;
    }

    public class Activity : Context
    {
        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get; set; }
        public string Title { get; set; }
        public View ContentView { get; private set; }
        public ActionBar ActionBar { get; } = new ActionBar();
        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        internal void Create(Bundle state) => OnCreate(state);

        public void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));
        public void SetContentView(View view) => ContentView = view;
        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);

        /// <summary>Runs the sender (another app's activity) and hands its result to OnActivityResult.</summary>
        public void StartIntentSenderForResult(IntentSender intent, int requestCode, Intent fillInIntent, ActivityFlags flagsMask, ActivityFlags flagsValues, int extraFlags)
        {
            // Runs the other app's activity at once and calls OnActivityResult before returning,
            // whereas Android delivers the result later, after this call has returned.
            var (code, data) = Device.StartForResult(intent.Pending.Intent);
            OnActivityResult(requestCode, code, data);
        }

        public void Finish() => Device.Finish(this);
    }

    public class TabActivity : Activity
    {
        public Android.Widget.TabHost TabHost => FindViewById<Android.Widget.TabHost>(Android.Resource.Id.TabHost);
    }

    public enum PendingIntentFlags { UpdateCurrent = 134217728 }

    public sealed class PendingIntent : Java.Lang.Object, IParcelable
    {
        internal Intent Intent;
        /// <summary>
        /// This stub keeps only the intent and ignores context, requestCode and flags, whereas
        /// Android uses them to identify and update pending intents.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent { Intent = intent };
        public IntentSender IntentSender => new IntentSender { Pending = this };
    }
}

namespace Android.Content
{
    public enum Bind { AutoCreate = 1 }

    [Flags]
    public enum ActivityFlags { NewTask = 268435456 }

    public class ActivityNotFoundException : Java.Lang.Throwable
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public abstract class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context ApplicationContext => Android.App.Application.Context;
        public Android.Content.Res.Resources Resources => Device.Resources;
        public Android.Content.Res.AssetManager Assets => Device.Assets;
        public string PackageName => Device.PackageName;

        public virtual void StartActivity(Intent intent) => Device.StartActivity(this, intent);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        /// <summary>Binds a service of an installed app; false when none answers the intent.</summary>
        public bool BindService(Intent service, IServiceConnection conn, Bind flags) => Device.BindService(service, conn);
    }

    public sealed class IntentSender : Java.Lang.Object
    {
        internal Android.App.PendingIntent Pending;
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        /// <summary>
        /// Both arguments are dropped in this stub, unlike Android, whose ComponentName keeps the
        /// package and class names.
        /// </summary>
        public ComponentName(string pkg, string cls) { }
    }

    public interface IServiceConnection : IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionEdit = "android.intent.action.EDIT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        public Intent() { }
        public Intent(string action) { Action = action; }
        /// <summary>
        /// The context is ignored here and Component holds the Type itself, whereas in Mono.Android
        /// Component is a ComponentName built from the context's package and the class.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }

        /// <summary>The activity class of an explicit intent.</summary>
        public Type Component { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }
        public string Package { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public Bundle Extras { get; } = new Bundle();

        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent PutExtra(string name, string value) { Extras.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { Extras.PutInt(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { Extras.PutParcelable(name, value); return this; }
        public string GetStringExtra(string name) => Extras.GetString(name);

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        public override string ToString()
        {
            var s = Action ?? Component?.Name;
            if (Type != null) s += " type=" + Type;
            if (Data != null) s += " " + Data;
            if (Package != null) s += " package=" + Package;
            foreach (var key in Extras.KeySet()) s += " " + key + "=" + Extras.Get(key);
            return s;
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Keyboard = 16, KeyboardHidden = 32, Orientation = 128, ScreenSize = 1024 }
}

namespace Android.Content.Res
{
    public sealed class Resources : Java.Lang.Object
    {
        public class NotFoundException : Java.Lang.Throwable { public NotFoundException(string message) : base(message) { } }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id) =>
            new Android.Graphics.Drawables.Drawable { Name = Device.ResourceFile("drawable", "Drawable", id) };
    }

    public sealed class AssetManager : Java.Lang.Object
    {
        /// <summary>
        /// Reads from an Assets folder on disk beside the app, not from the packaged APK as
        /// Android's AssetManager does.
        /// </summary>
        public System.IO.Stream Open(string fileName) => System.IO.File.OpenRead(System.IO.Path.Combine(Device.AppDirectory, "Assets", fileName));
    }
}

namespace Android.OS
{
    public interface IParcelable : IJavaObject { }

    public interface IInterface : IJavaObject
    {
        IBinder AsBinder();
    }

    public interface IBinder : IJavaObject
    {
        IInterface QueryLocalInterface(string descriptor);
    }

    public class Binder : Java.Lang.Object, IBinder
    {
        IInterface owner;
        string descriptor;
        public void AttachInterface(IInterface owner, string descriptor) { this.owner = owner; this.descriptor = descriptor; }
        public IInterface QueryLocalInterface(string descriptor) => descriptor == this.descriptor ? owner : null;
    }

    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> values = new();
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public ICollection<string> KeySet() => values.Keys;
        public object Get(string key) => values.GetValueOrDefault(key);
        public void PutInt(string key, int value) => values[key] = value;
        /// <summary>
        /// A stored value that is not an int throws InvalidCastException here, whereas Android's
        /// getInt returns 0.
        /// </summary>
        public int GetInt(string key) => values.TryGetValue(key, out var v) ? (int)v : 0;
        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => values.GetValueOrDefault(key) as string;
        public void PutStringArrayList(string key, IList<string> value) => values[key] = value;
        public IList<string> GetStringArrayList(string key) => values.GetValueOrDefault(key) as IList<string>;
        public void PutParcelable(string key, IParcelable value) => values[key] = value;
        public Java.Lang.Object GetParcelable(string key) => values.GetValueOrDefault(key) as Java.Lang.Object;
    }
}
