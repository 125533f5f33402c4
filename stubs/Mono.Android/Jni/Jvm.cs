// Stand-in for the Java VM behind Mono.Android's JNI: a table of handles to C# objects that play
// the Java objects, the classes they belong to (C# replacements marked [Java], and classes made
// for managed types, whose methods reach managed code through the [Register] connectors), and
// the one managed peer of each Java object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// Marks a C# class or interface that plays a Java one ("bolts/Task"), or a method of it
    /// ("getResult()Ljava/lang/Object;").
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    internal sealed class JavaAttribute : Attribute
    {
        public JavaAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    internal delegate object JavaMethod(JObject self, object[] args);

    [Java("java/lang/Object")]
    internal class JObject
    {
        JClass type;

        public JClass Class
        {
            get { return type ?? (type = Jvm.ClassOfJava(GetType())); }
            set { type = value; }
        }

        /// <summary>The managed peer, once there is one.</summary>
        public IJavaObject Peer;

        [Java("<init>()V")]
        void Init()
        {
        }
    }

    [Java("java/lang/String")]
    internal sealed class JString : JObject
    {
        public string Value;

        public static JString Of(string value)
        {
            return value == null ? null : new JString { Value = value };
        }
    }

    internal sealed class JClass : JObject
    {
        public string Name;
        public JClass Super;
        public bool IsInterface;
        public Type Impl;
        public readonly List<JClass> Interfaces = new List<JClass>();
        public readonly Dictionary<string, JavaMethod> Methods = new Dictionary<string, JavaMethod>();

        public JavaMethod Find(string key)
        {
            for (var c = this; c != null; c = c.Super)
                if (c.Methods.TryGetValue(key, out var m))
                    return m;
            return null;
        }

        public bool Is(JClass other)
        {
            return this == other || (Super != null && Super.Is(other)) || Interfaces.Any(i => i.Is(other));
        }
    }

    internal static class Jvm
    {
        /// <summary>The JNIEnv pointer handed to native callbacks; nothing reads it.</summary>
        internal static readonly IntPtr Env = (IntPtr)1;

        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, JObject> refs = new Dictionary<IntPtr, JObject>();
        static long next = 0x100;
        static readonly Dictionary<string, JClass> classes = new Dictionary<string, JClass>();
        static readonly Dictionary<Type, JClass> byImpl = new Dictionary<Type, JClass>();
        static readonly Dictionary<Type, JClass> byPeer = new Dictionary<Type, JClass>();
        static readonly List<string> keys = new List<string>();
        static Dictionary<string, Type> framework;

        static Jvm()
        {
            var types = typeof(Jvm).Assembly.GetTypes().Where(t => t.IsDefined(typeof(JavaAttribute), false)).ToList();
            foreach (var t in types)
                byImpl[t] = classes[t.GetCustomAttribute<JavaAttribute>().Name] = new JClass { Name = t.GetCustomAttribute<JavaAttribute>().Name, IsInterface = t.IsInterface, Impl = t };
            foreach (var t in types)
            {
                var c = byImpl[t];
                if (!t.IsInterface && t != typeof(JObject))
                    c.Super = ClassOfJava(t.BaseType);
                c.Interfaces.AddRange(t.GetInterfaces().Where(byImpl.ContainsKey).Select(i => byImpl[i]));
                foreach (var m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    var java = m.GetCustomAttribute<JavaAttribute>();
                    if (java != null)
                        c.Methods[java.Name] = (self, args) => Unwrap(() => m.Invoke(self, args));
                }
            }
        }

        /// <summary>
        /// A managed exception from a played method or a connector handler reaches the caller of
        /// Call as itself, with its stack kept; JNI would instead return with a Java exception
        /// pending.
        /// </summary>
        static object Unwrap(Func<object> call)
        {
            try {
                return call();
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        internal static JClass ClassOfJava(Type impl)
        {
            while (!byImpl.ContainsKey(impl))
                impl = impl.BaseType;
            return byImpl[impl];
        }

        /// <summary>
        /// JNI's FindClass returns null and leaves NoClassDefFoundError pending; this throws
        /// TypeLoadException.
        /// </summary>
        internal static JClass FindClass(string name)
        {
            lock (gate)
                return classes.TryGetValue(name, out var c) ? c : throw new TypeLoadException("java.lang.NoClassDefFoundError: " + name);
        }

        /// <summary>
        /// The Java class of a managed type: the one the JVM has under its [Register] name, else one
        /// made for it below its base type's class, implementing the Java interfaces it declares;
        /// its methods are those interfaces' and the overridden bound methods, reached through the
        /// handler each [Register] connector names.
        /// </summary>
        internal static JClass ClassOf(Type t)
        {
            lock (gate)
            {
                if (byPeer.TryGetValue(t, out var c))
                    return c;
                var reg = t.GetCustomAttribute<RegisterAttribute>(false);
                // Mono.Android generates these Java classes at build time; here one is made at
                // first use, and a managed type takes the class its [Register] name finds if the
                // JVM already has one.
                if (reg == null || !classes.TryGetValue(reg.Name, out c))
                {
                    c = new JClass { Name = reg?.Name ?? t.FullName.Replace('.', '/'), IsInterface = t.IsInterface };
                    classes[c.Name] = c;
                    if (!t.IsInterface)
                    {
                        c.Super = typeof(IJavaObject).IsAssignableFrom(t.BaseType) ? ClassOf(t.BaseType) : FindClass("java/lang/Object");
                        var declared = t.GetInterfaces().Except(t.BaseType.GetInterfaces()).Where(i => i.IsDefined(typeof(RegisterAttribute), false)).ToList();
                        c.Interfaces.AddRange(declared.Select(ClassOf));
                        var overrides = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                            .Select(m => m.GetBaseDefinition()).Where(m => m.DeclaringType != t);
                        foreach (var m in declared.SelectMany(i => i.GetMethods()).Concat(overrides))
                        {
                            var r = m.GetCustomAttribute<RegisterAttribute>(false);
                            if (!string.IsNullOrEmpty(r?.Connector))
                                c.Methods[r.Name + r.Signature] = Native(m.DeclaringType, r.Connector);
                        }
                    }
                }
                return byPeer[t] = c;
            }
        }

        static JavaMethod Native(Type declaring, string connector)
        {
            Delegate handler = null;
            return (self, args) => {
                if (handler == null) {
                    var parts = connector.Split(new[] { ':' }, 2);
                    var type = parts.Length > 1 ? Type.GetType(parts[1], true) : declaring;
                    handler = (Delegate)type.GetMethod(parts[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
                }
                var local = new List<IntPtr>();
                Func<JObject, IntPtr> toRef = o => { var h = NewRef(o); local.Add(h); return h; };
                var a = new object[args.Length + 2];
                a[0] = Env;
                a[1] = toRef(self);
                for (int i = 0; i < args.Length; i++)
                    a[i + 2] = args[i] == null || args[i] is JObject ? toRef((JObject)args[i]) : args[i];
                try {
                    var r = Unwrap(() => handler.DynamicInvoke(a));
                    if (!(r is IntPtr))
                        return r;
                    var o = Deref((IntPtr)r);
                    DeleteRef((IntPtr)r);
                    return o;
                } finally {
                    foreach (var h in local)
                        DeleteRef(h);
                }
            };
        }

        internal static JObject Allocate(JClass c)
        {
            var impl = c;
            while (impl.Impl == null)
                impl = impl.Super;
            var o = (JObject)Activator.CreateInstance(impl.Impl, true);
            o.Class = c;
            return o;
        }

        internal static IntPtr NewRef(JObject o)
        {
            if (o == null)
                return IntPtr.Zero;
            lock (gate) {
                var h = (IntPtr)(++next);
                refs[h] = o;
                return h;
            }
        }

        internal static JObject Deref(IntPtr h)
        {
            if (h == IntPtr.Zero)
                return null;
            lock (gate)
                return refs.TryGetValue(h, out var o) ? o : throw new ArgumentException("JNI: no such reference 0x" + h.ToString("x"));
        }

        internal static void DeleteRef(IntPtr h)
        {
            lock (gate)
                refs.Remove(h);
        }

        /// <summary>
        /// JNI method IDs belong to a class; these stand for a name plus signature alone, so one ID
        /// works on any class, and the method is looked up in the receiver's or the given class on
        /// each call.
        /// </summary>
        internal static IntPtr MethodId(string key)
        {
            lock (gate) {
                int i = keys.IndexOf(key);
                if (i < 0) {
                    keys.Add(key);
                    i = keys.Count - 1;
                }
                return (IntPtr)(i + 1);
            }
        }

        internal static string KeyOf(IntPtr id)
        {
            lock (gate)
                return keys[(int)id - 1];
        }

        internal static unsafe object Call(IntPtr obj, IntPtr klass, IntPtr method, JValue* args)
        {
            var self = Deref(obj);
            var key = KeyOf(method);
            var values = new List<object>();
            // Only int arguments (I) are read as numbers; every other kind, Z, J, D and the rest,
            // is read from the reference slot and dereferenced, so only int and object parameters
            // work here.
            for (int i = key.IndexOf('(') + 1; key[i] != ')'; i++) {
                char kind = key[i];
                while (key[i] == '[')
                    i++;
                if (key[i] == 'L')
                    i = key.IndexOf(';', i);
                var v = args[values.Count];
                values.Add(kind == 'I' ? v.i : (object)Deref(v.l));
            }
            return Invoke(self, klass == IntPtr.Zero ? self.Class : (JClass)Deref(klass), key, values.ToArray());
        }

        internal static object Call(JObject self, string key, params object[] args)
        {
            return Invoke(self, self.Class, key, args);
        }

        static object Invoke(JObject self, JClass c, string key, object[] args)
        {
            var m = c.Find(key) ?? throw new MissingMethodException("java.lang.NoSuchMethodError: " + c.Name + "." + key);
            return m(self, args);
        }

        /// <summary>The handle of a managed peer; one made outside JNI gets its Java object here.</summary>
        internal static IntPtr HandleOf(IJavaObject value)
        {
            if (value == null)
                return IntPtr.Zero;
            var peer = value as Java.Lang.Object;
            if (peer == null)
                return value.Handle;
            // Mono.Android's Object constructor makes the Java object at once; here a peer built
            // with new gets one only when first handed to Java, allocated with no Java constructor
            // run.
            lock (peer) {
                if (peer.Handle == IntPtr.Zero)
                    peer.SetHandle(NewRef(Allocate(ClassOf(peer.GetType()))), JniHandleOwnership.TransferLocalRef);
                return peer.Handle;
            }
        }

        internal static JObject Wrap(IJavaObject value)
        {
            return Deref(HandleOf(value));
        }

        /// <summary>This assembly's own bound classes, by their [Register] names.</summary>
        static Type Framework(string name)
        {
            lock (gate) {
                if (framework == null)
                    framework = typeof(Jvm).Assembly.GetTypes().Where(t => t.IsClass && t.IsDefined(typeof(RegisterAttribute), false))
                        .GroupBy(t => t.GetCustomAttribute<RegisterAttribute>().Name).ToDictionary(g => g.Key, g => g.First());
                return framework.TryGetValue(name, out var t) ? t : null;
            }
        }

        /// <summary>
        /// The managed peer of a Java object: the one it has, else a new one of the type registered
        /// for its class or the nearest super class that fits, or the invoker an interface names.
        /// </summary>
        internal static object PeerOf(IntPtr handle, JniHandleOwnership transfer, Type target)
        {
            var o = Deref(handle);
            if (o == null || o.Peer != null) {
                if (transfer == JniHandleOwnership.TransferLocalRef)
                    DeleteRef(handle);
                return o?.Peer;
            }
            Type type = null;
            for (var c = o.Class; c != null && type == null; c = c.Super) {
                type = TypeManager.GetJavaToManagedType(c.Name) ?? Framework(c.Name);
                if (type != null && !target.IsAssignableFrom(type))
                    type = null;
            }
            if (type == null)
                type = target.IsInterface ? target.Assembly.GetType(target.GetCustomAttribute<RegisterAttribute>().Connector, true) : typeof(Java.Lang.Object);
            return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }
    }
}
