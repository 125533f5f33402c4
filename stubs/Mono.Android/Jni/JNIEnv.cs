// Stand-in for Mono.Android's JNI surface (Android.Runtime.JNIEnv, JValue, JNINativeWrapper,
// JavaList): the calls bindings make, answered by the in-process JVM in Jvm.cs.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    /// <summary>
    /// Mono.Android's JValue also carries boolean, long, double and the other primitives; here only
    /// an int or a reference fits.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal IntPtr l;

        public JValue(int value) : this()
        {
            i = value;
        }

        public JValue(IJavaObject value) : this()
        {
            l = Jvm.HandleOf(value);
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate as given; Mono.Android wraps it so a managed exception becomes a
        /// Java one before control goes back to Java, which does not happen here.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }

    public static class JNIEnv
    {
        public static IntPtr FindClass(string classname)
        {
            return Jvm.NewRef(Jvm.FindClass(classname));
        }

        public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(className);
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            var c = (JClass)Jvm.Deref(kls);
            // Interface classes hold no methods here, so a lookup on one is not checked; an
            // unknown method otherwise throws MissingMethodException rather than leaving
            // NoSuchMethodError pending as JNI does.
            if (!c.IsInterface && c.Find(name + signature) == null)
                throw new MissingMethodException("java.lang.NoSuchMethodError: " + c.Name + "." + name + signature);
            return Jvm.MethodId(name + signature);
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            return Jvm.NewRef(Jvm.Deref(jobject).Class);
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            return Jvm.Deref(jobject).Class.Name;
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            return Jvm.Deref(obj).Class.Is((JClass)Jvm.Deref(clazz));
        }

        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            return Jvm.NewRef(Jvm.Deref(jobject));
        }

        /// <summary>
        /// Global and local references are one kind here; both deletes just drop the handle.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr jobject)
        {
            Jvm.DeleteRef(jobject);
        }

        public static void DeleteLocalRef(IntPtr jobject)
        {
            Jvm.DeleteRef(jobject);
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return Jvm.NewRef(Jvm.Wrap(value));
        }

        public static IntPtr NewString(string text)
        {
            return Jvm.NewRef(JString.Of(text));
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var s = (JString)Jvm.Deref(value);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(value);
            return s?.Value;
        }

        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* parms)
        {
            return Jvm.NewRef(Jvm.Allocate(Jvm.ClassOf(type)));
        }

        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* parms)
        {
            return Jvm.NewRef(Jvm.Allocate((JClass)Jvm.Deref(jclass)));
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* parms)
        {
            Jvm.Call(instance, IntPtr.Zero, Jvm.MethodId("<init>" + jniCtorSignature), parms);
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* parms)
        {
            Jvm.Call(instance, jclass, constructorId, parms);
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return Jvm.NewRef((JObject)Jvm.Call(jobject, IntPtr.Zero, jmethod, parms));
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            return CallObjectMethod(jobject, jmethod, null);
        }

        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            return Jvm.NewRef((JObject)Jvm.Call(jobject, jclass, jmethod, parms));
        }

        public static unsafe IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            return CallNonvirtualObjectMethod(jobject, jclass, jmethod, null);
        }

        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod)
        {
            return (bool)Jvm.Call(jobject, IntPtr.Zero, jmethod, null);
        }

        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            return (bool)Jvm.Call(jobject, jclass, jmethod, null);
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod)
        {
            Jvm.Call(jobject, IntPtr.Zero, jmethod, null);
        }

        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod)
        {
            Jvm.Call(jobject, jclass, jmethod, null);
        }
    }

    /// <summary>
    /// A Java list; the stand-in copies it into a .NET list (read through size and get) and back.
    /// </summary>
    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var items = new List<T>();
            var list = Jvm.Deref(handle);
            int count = (int)Jvm.Call(list, "size()I");
            for (int i = 0; i < count; i++)
                items.Add((T)Jvm.PeerOf(Jvm.NewRef((JObject)Jvm.Call(list, "get(I)Ljava/lang/Object;", i)), JniHandleOwnership.TransferLocalRef, typeof(T)));
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef(handle);
            return items;
        }

        public static IntPtr ToLocalJniHandle(IList<T> value)
        {
            if (value == null)
                return IntPtr.Zero;
            var list = new JArrayList();
            foreach (var item in value)
                list.Items.Add(Jvm.Wrap((IJavaObject)item));
            return Jvm.NewRef(list);
        }
    }
}
