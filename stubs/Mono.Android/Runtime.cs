// Stand-in for Mono.Android's Java bridge (Android.Runtime, Java.Lang.Object, Java.Interop): an in-process
// "Java heap" of handles. A handle names a Java object (an instance of a stand-in Java class, or the managed
// object itself when managed code created it) and, once wrapped, its managed peer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name) { Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>
    /// Only the boolean, int, long and reference members share the storage here; Mono.Android's
    /// JValue also has byte, char, short, float and double members, which this stub cannot carry.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal IntPtr l;
        public JValue(bool value) : this() { z = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// The delegate comes back unwrapped, so an exception thrown in it reaches its caller
        /// unchanged; Mono.Android wraps the delegate so that exceptions go to the runtime's
        /// unhandled-exception handling.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    /// <summary>Calls the app's Resource.UpdateIdValues once, as the runtime does at start.</summary>
    public static class ResourceIdManager
    {
        static bool done;
        public static void UpdateIdValues()
        {
            if (done) return;
            done = true;
            StandIn.Device.AppResourceType?.GetMethod("UpdateIdValues")?.Invoke(null, null);
        }
    }

    public static unsafe class JNIEnv
    {
        sealed class JavaClass { public string Name; public Type Type; }

        static readonly Dictionary<IntPtr, object> objects = new();
        static readonly Dictionary<IntPtr, Java.Lang.Object> peers = new();
        static readonly Dictionary<object, IntPtr> handles = new(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<string, IntPtr> classes = new();
        static readonly Dictionary<string, Assembly> jars = new();
        static long next = 0x1000;

        // Objects are made on any thread (the billing helper's task makes bundles), as on Android.
        internal static IntPtr NewHandle(object javaObject)
        {
            lock (objects)
            {
                var h = new IntPtr(next += 8);
                if (javaObject != null) { objects[h] = javaObject; handles[javaObject] = h; }
                return h;
            }
        }

        internal static void AddPeer(IntPtr h, Java.Lang.Object peer)
        {
            lock (objects)
            {
                peers[h] = peer;
                if (!objects.ContainsKey(h)) { objects[h] = peer; handles[peer] = h; }
            }
        }

        /// <summary>The Java object that a handle names.</summary>
        public static object GetJavaObject(IntPtr h) => h == IntPtr.Zero ? null : objects[h];

        static IntPtr HandleOf(object o) => o == null ? IntPtr.Zero : handles.TryGetValue(o, out var h) ? h : NewHandle(o);

        internal static T GetPeer<T>(IntPtr h) where T : class
        {
            if (h == IntPtr.Zero) return null;
            if (peers.TryGetValue(h, out var p) && p is T t) return t;
            var type = typeof(T);
            if (type.IsInterface || type.IsAbstract)
                type = type.Assembly.GetType(type.FullName + "Invoker") ?? type;
            return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { h, JniHandleOwnership.DoNotTransfer }, null);
        }

        // ---- classes: a stand-in Java class is the type named after it (ir/x/Y is ir.x.Y) in the libraries
        // that the loaded bindings carry ([assembly: JavaLibraryReference("file.dll")]).
        public static IntPtr FindClass(string name) => ClassHandle(name, null);

        public static IntPtr FindClass(string name, ref IntPtr cache)
        {
            if (cache == IntPtr.Zero) cache = FindClass(name);
            return cache;
        }

        static IntPtr ClassHandle(string name, Type type)
        {
            if (!classes.TryGetValue(name, out var h))
                classes[name] = h = NewHandle(new JavaClass { Name = name, Type = type ?? Load(name) });
            return h;
        }

        static Type Load(string name)
        {
            var full = name.Replace('/', '.').Replace('$', '+');
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies().ToList())
                foreach (var lib in asm.GetCustomAttributes<Java.Interop.JavaLibraryReferenceAttribute>())
                {
                    if (!jars.TryGetValue(lib.Filename, out var jar))
                        jars[lib.Filename] = jar = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, lib.Filename));
                    var t = jar.GetType(full);
                    if (t != null) return t;
                }
            throw new Java.Lang.ClassNotFoundException(name);
        }

        static Type ClassType(IntPtr klass) => ((JavaClass)objects[klass]).Type;

        static string JavaName(Type t) => t.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? t.FullName.Replace('.', '/');

        public static IntPtr GetObjectClass(IntPtr handle)
        {
            var t = objects[handle].GetType();
            return ClassHandle(JavaName(t), t);
        }

        public static bool IsInstanceOf(IntPtr handle, IntPtr klass) => ClassType(klass).IsInstanceOfType(objects[handle]);
        public static string GetClassNameFromInstance(IntPtr handle) => JavaName(objects[handle].GetType());
        /// <summary>
        /// A global ref here is the same handle, and deleting a ref does nothing, so every handle
        /// and its object stay in the tables; JNI makes a new global ref and frees a ref when it is
        /// deleted.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;
        public static void DeleteLocalRef(IntPtr handle) { }
        public static void DeleteGlobalRef(IntPtr handle) { }

        // ---- methods: a method id names the stand-in class's member of that name and parameter count.
        public static IntPtr GetMethodID(IntPtr klass, string name, string sig) => MethodId(klass, name, sig, BindingFlags.Instance);
        public static IntPtr GetStaticMethodID(IntPtr klass, string name, string sig) => MethodId(klass, name, sig, BindingFlags.Static);

        static IntPtr MethodId(IntPtr klass, string name, string sig, BindingFlags kind)
        {
            var type = ClassType(klass);
            int count = ArgCount(sig);
            // A method is chosen by name and parameter count alone, taking the first match; JNI
            // matches the full signature, so it can tell apart overloads that have the same count
            // but different types.
            MethodBase m = name == "<init>"
                ? type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == count)
                : type.GetMethods(BindingFlags.Public | kind).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == count);
            if (m == null) throw new Java.Lang.NoSuchMethodError(((JavaClass)objects[klass]).Name + "." + name + sig);
            return HandleOf(m);
        }

        static int ArgCount(string sig)
        {
            int n = 0;
            for (int i = 1; sig[i] != ')'; i++)
            {
                while (sig[i] == '[') i++;
                if (sig[i] == 'L') i = sig.IndexOf(';', i);
                n++;
            }
            return n;
        }

        static object Invoke(IntPtr target, IntPtr id, JValue* args)
        {
            var m = (MethodBase)objects[id];
            var ps = m.GetParameters();
            var values = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                var t = ps[i].ParameterType;
                values[i] = t == typeof(bool) ? args[i].z : t == typeof(int) ? args[i].i : t == typeof(long) ? args[i].j : GetJavaObject(args[i].l);
            }
            try { return m.Invoke(target == IntPtr.Zero ? null : objects[target], values); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Throw(e.InnerException); throw; }
        }

        static object Invoke(IntPtr target, IntPtr id, JValue[] args)
        {
            fixed (JValue* p = args) return Invoke(target, id, p);
        }

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod) => Invoke(IntPtr.Zero, jmethod, (JValue*)null);
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Invoke(IntPtr.Zero, jmethod, parms);
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod) => (bool)Invoke(IntPtr.Zero, jmethod, (JValue*)null);
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) => HandleOf(Invoke(IntPtr.Zero, jmethod, (JValue*)null));
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Invoke(jobject, jmethod, (JValue*)null);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Invoke(jobject, jmethod, parms);
        /// <summary>
        /// The class argument is ignored and reflection dispatches virtually, so an override in the
        /// object's type runs; JNI's CallNonvirtualVoidMethod runs the given class's own
        /// implementation.
        /// </summary>
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Invoke(jobject, jmethod, (JValue*)null);

        // ---- instances: Start allocates the Java object, Finish runs its constructor (as AllocObject and <init>).
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId) => NewHandle(RuntimeHelpers.GetUninitializedObject(ClassType(jclass)));
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue[] constructorParameters) => StartCreateInstance(jclass, constructorId);
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId) => Invoke(instance, constructorId, (JValue*)null);
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue[] constructorParameters) => Invoke(instance, constructorId, constructorParameters);

        /// <summary>A managed subclass: its Java object is an instance of the nearest bound Java class, whose
        /// peer the managed object becomes; with no bound base, the managed object is the Java object.</summary>
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var reg = t.GetCustomAttribute<RegisterAttribute>(false);
                if (reg != null && reg.DoNotGenerateAcw && t.Assembly != typeof(JNIEnv).Assembly)
                    return StartCreateInstance(FindClass(reg.Name), IntPtr.Zero);
            }
            return NewHandle(null);
        }

        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) => NewHandle(null);

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
            var obj = objects[instance];
            if (obj is Java.Lang.Object) return;
            var klass = ClassHandle(obj.GetType().FullName.Replace('.', '/'), obj.GetType());
            Invoke(instance, MethodId(klass, "<init>", jniCtorSignature, BindingFlags.Instance), constructorParameters);
        }
    }
}

namespace Java.Interop
{
    /// <summary>Names the Java library (here an assembly beside the app) that a binding assembly carries.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class JavaLibraryReferenceAttribute : Attribute
    {
        public JavaLibraryReferenceAttribute(string filename) { Filename = filename; }
        public string Filename { get; }
    }

    public static class TypeManager
    {
        /// <summary>
        /// Registers nothing in this stub; Mono.Android keeps the lookups to map Java type names to
        /// managed types.
        /// </summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) { }

        public static string LookupTypeMapping(string[] mappings, string javaType) =>
            mappings.FirstOrDefault(m => m.StartsWith(javaType + ":"))?.Substring(javaType.Length + 1);
    }
}

namespace Java.Lang
{
    using Android.Runtime;

    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject
    {
        public IntPtr Handle { get; private set; }

        public Object() { SetHandle(JNIEnv.NewHandle(this), JniHandleOwnership.TransferLocalRef); }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero) SetHandle(handle, transfer);
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            JNIEnv.AddPeer(value, this);
        }

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        /// <summary>
        /// The ownership argument is ignored here; Mono.Android uses it to decide whether to
        /// release the reference it was passed.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => JNIEnv.GetPeer<T>(handle);
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => JNIEnv.GetPeer<T>(handle);

        public void Dispose() => Dispose(true);
        /// <summary>
        /// Disposing does nothing here, so the handle and peer stay registered; in Mono.Android,
        /// disposing releases the object's reference and unregisters the peer.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }
    }

    public interface ICharSequence : IJavaObject { }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value; }
        public override string ToString() => value;
    }

    public class Throwable : Exception { public Throwable(string message) : base(message) { } }
    public class ClassNotFoundException : Throwable { public ClassNotFoundException(string name) : base(name) { } }
    public class NoSuchMethodError : Throwable { public NoSuchMethodError(string name) : base(name) { } }
}
