/*
 * Stand-in for the Java VM that JNI talks to: an in-process object table, with no SDK logic.
 * A handle names an object of a Java class. Objects answer calls with plain object behaviour:
 * - a constructor makes an object of its class, holding the constructor's arguments;
 * - a static getInstance() gives one object per class;
 * - setX(v) keeps v on the object (static ones on the class); getX() or isX() gives it back, or the
 *   type's default before any set; a static getter with nothing kept gives a new object the first
 *   time and keeps it;
 * - a method whose JNI return type is the object's own class returns that object (builder chains);
 * - any other method that returns an object gives a new object of the returned class holding the
 *   call's name and arguments and the values kept on the object it was called on (so build()
 *   carries the builder's values); a String comes back as the call written out, e.g. "projectId()";
 * - strings and lists go in and come back out unchanged; enums have the constants their peer
 *   class names, with valueOf and values;
 * - an object made for a managed class that derives from a bound class or implements a bound
 *   interface answers a virtual call through the connector its [Register] names (the Get...Handler
 *   delegate and its n_... method), as the Java side would reach such handlers.
 * Every call goes into CallLog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;

namespace Android.Runtime
{
    /// <summary>A Java object in the table.</summary>
    public class JniInstance
    {
        readonly JniClass @class;

        internal JniInstance (JniClass cls)
        {
            @class = cls;
        }

        internal virtual JniClass Class {
            get { return @class; }
        }

        public string ClassName {
            get { return Class.Name; }
        }

        /// <summary>The values kept by setX calls, by X.</summary>
        public Dictionary<string, object> Fields { get; } = new Dictionary<string, object> ();

        /// <summary>The name of the call that made this object ("&lt;init&gt;" for a constructor).</summary>
        public string Call { get; internal set; }

        /// <summary>That call's arguments: strings, boxed primitives, JniInstance objects, lists.</summary>
        public IList<object> Args { get; internal set; } = new object [0];

        /// <summary>The elements, for a list or an array.</summary>
        public IList<object> Items { get; internal set; }

        internal string ConstantName;
        internal IJavaObject Peer;

        public override string ToString ()
        {
            return JniObjectTable.Describe (this, 0);
        }
    }

    sealed class JniClass : JniInstance
    {
        public readonly string Name;
        Type managed;
        bool resolved;
        public JniInstance Instance;
        List<JniInstance> constants;

        public JniClass (string name) : base (null)
        {
            Name = name;
        }

        internal override JniClass Class {
            get { return JniObjectTable.GetClass ("java/lang/Class"); }
        }

        /// <summary>The managed peer type of this class: the type whose [Register] names it, or the managed class it was made for.</summary>
        public Type ManagedType {
            get {
                if (!resolved) {
                    managed = JniObjectTable.FindRegisteredType (Name);
                    resolved = managed != null;
                }
                return managed;
            }
            set { managed = value; resolved = true; }
        }

        /// <summary>True for a class made for a managed type that is not itself a binding of a Java type.</summary>
        public bool IsManaged {
            get { return ManagedType != null && !JniObjectTable.IsBound (ManagedType); }
        }

        public List<JniInstance> Constants {
            get {
                if (constants == null) {
                    constants = new List<JniInstance> ();
                    Type type = ManagedType;
                    if (type != null && typeof (Java.Lang.Enum).IsAssignableFrom (type))
                        foreach (var p in type.GetProperties (BindingFlags.Public | BindingFlags.Static).OrderBy (p => p.MetadataToken)) {
                            var r = p.GetCustomAttribute<RegisterAttribute> ();
                            if (r != null && r.Signature == null && p.PropertyType == type)
                                constants.Add (new JniInstance (this) { ConstantName = r.Name });
                        }
                }
                return constants;
            }
        }
    }

    /// <summary>One call made through JNIEnv.</summary>
    public sealed class JniCall
    {
        internal JniCall (string className, string name, string signature, bool isStatic, object [] args)
        {
            ClassName = className;
            Name = name;
            Signature = signature;
            IsStatic = isStatic;
            Args = args;
        }

        /// <summary>The class the method was looked up in.</summary>
        public string ClassName { get; }
        public string Name { get; }
        public string Signature { get; }
        public bool IsStatic { get; }
        public IList<object> Args { get; }

        public override string ToString ()
        {
            return ClassName + (IsStatic ? "::" : ".") + Name + Signature + " (" +
                string.Join (", ", Args.Select (a => JniObjectTable.Describe (a, 1))) + ")";
        }
    }

    public static class JniObjectTable
    {
        sealed class JniMember
        {
            public JniClass Class;
            public string Name, Signature;
            public bool IsStatic;
            public List<string> Parameters;
            public string Return;
        }

        static readonly object gate = new object ();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object> ();
        static readonly Dictionary<string, JniClass> classes = new Dictionary<string, JniClass> ();
        static readonly List<JniMember> members = new List<JniMember> ();
        static readonly Dictionary<string, IntPtr> memberIds = new Dictionary<string, IntPtr> ();
        static readonly List<JniCall> log = new List<JniCall> ();
        static readonly Dictionary<string, Type> registered = new Dictionary<string, Type> ();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();
        static long next = 0x1000;

        /// <summary>Every call made so far, oldest first.</summary>
        public static IReadOnlyList<JniCall> CallLog {
            get { lock (gate) return log.ToArray (); }
        }

        public static void ClearCallLog ()
        {
            lock (gate) log.Clear ();
        }

        /// <summary>The object a handle names: null, a string, or a JniInstance.</summary>
        public static object Resolve (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate) {
                if (refs.TryGetValue (handle, out var value))
                    return value;
            }
            // JNI leaves the use of a deleted reference undefined; here any handle that is no
            // longer in the table throws.
            throw new ArgumentException ("Not a live JNI reference: 0x" + handle.ToString ("x"));
        }

        public static string Describe (IntPtr handle)
        {
            return Describe (Resolve (handle), 0);
        }

        internal static IntPtr NewRef (object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (gate) {
                var handle = new IntPtr (next++);
                refs [handle] = value;
                return handle;
            }
        }

        internal static void DeleteRef (IntPtr handle)
        {
            lock (gate) refs.Remove (handle);
        }

        internal static JniClass GetClass (string name)
        {
            lock (gate) {
                if (!classes.TryGetValue (name, out var cls))
                    classes [name] = cls = new JniClass (name);
                return cls;
            }
        }

        internal static JniClass ClassOf (object value)
        {
            if (value is JniInstance inst)
                return inst.Class;
            if (value is string)
                return GetClass ("java/lang/String");
            return GetClass ("java/lang/Object");
        }

        // Classes and interfaces

        internal static bool IsBound (Type type)
        {
            var r = type.GetCustomAttribute<RegisterAttribute> (false);
            return r != null && (r.DoNotGenerateAcw || type.IsInterface);
        }

        internal static string JavaName (Type type)
        {
            var r = type.GetCustomAttribute<RegisterAttribute> (false);
            if (r != null)
                return r.Name;
            string ns = type.Namespace ?? "";
            return ns.ToLowerInvariant ().Replace ('.', '/') + "/" + type.FullName.Substring (ns.Length == 0 ? 0 : ns.Length + 1).Replace ('+', '_');
        }

        internal static JniClass ClassFor (Type type)
        {
            var cls = GetClass (JavaName (type));
            if (!IsBound (type))
                cls.ManagedType = type;
            return cls;
        }

        internal static Type FindRegisteredType (string javaName)
        {
            lock (gate) {
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
                    if (!scanned.Add (asm))
                        continue;
                    Type [] types;
                    try {
                        types = asm.GetTypes ();
                    } catch (ReflectionTypeLoadException e) {
                        types = e.Types.Where (t => t != null).ToArray ();
                    }
                    foreach (var t in types) {
                        var r = t.GetCustomAttribute<RegisterAttribute> (false);
                        // an invoker carries the name of the type it wraps: the type itself wins
                        if (r != null && (!registered.ContainsKey (r.Name) || !t.Name.EndsWith ("Invoker")))
                            registered [r.Name] = t;
                    }
                }
                registered.TryGetValue (javaName, out var type);
                return type;
            }
        }

        internal static bool IsInstance (object value, JniClass cls)
        {
            if (value == null || cls.Name == "java/lang/Object")
                return true;
            var of = ClassOf (value);
            if (of == cls)
                return true;
            Type target = cls.ManagedType, type = of.ManagedType;
            return target != null && type != null && target.IsAssignableFrom (type);
        }

        // Peers

        internal static IntPtr Adopt (IJavaObject peer, IntPtr handle, JniHandleOwnership transfer)
        {
            object value = Resolve (handle);
            if (value is JniInstance inst && inst.Peer == null)
                inst.Peer = peer;
            if (transfer == JniHandleOwnership.TransferGlobalRef)
                return handle;
            IntPtr own = NewRef (value);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteRef (handle);
            return own;
        }

        internal static IJavaObject GetPeer (IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            object value = Resolve (handle);
            if (value == null)
                return null;
            if (value is JniInstance inst && inst.Peer != null && type.IsInstanceOfType (inst.Peer)) {
                if (transfer == JniHandleOwnership.TransferLocalRef)
                    DeleteRef (handle);
                return inst.Peer;
            }
            try {
                return (IJavaObject) Activator.CreateInstance (PeerType (value, type),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
                throw;
            }
        }

        static Type PeerType (object value, Type type)
        {
            Type own = ClassOf (value).ManagedType;
            if (own != null && type.IsAssignableFrom (own) && !own.IsAbstract && !own.IsInterface)
                return own;
            if (!type.IsAbstract && !type.IsInterface)
                return type;
            return type.Assembly.GetType (type.FullName + "Invoker")
                ?? throw new InvalidCastException ("No peer type for " + ClassOf (value).Name + " as " + type.FullName);
        }

        internal static object ToJava (object value)
        {
            if (value is IJavaObject obj)
                return Resolve (obj.Handle);
            return value;
        }

        internal static object ToManaged (object value, Type type)
        {
            if (value is JniInstance inst) {
                if (inst.Items != null && !typeof (IJavaObject).IsAssignableFrom (type))
                    return inst.Items.Select (i => ToManaged (i, typeof (object))).ToList ();
                return GetPeer (NewRef (inst), JniHandleOwnership.TransferLocalRef,
                    typeof (IJavaObject).IsAssignableFrom (type) ? type : typeof (Java.Lang.Object));
            }
            if (value == null || type == typeof (object) || type.IsInstanceOfType (value))
                return value;
            return Convert.ChangeType (value, type, CultureInfo.InvariantCulture);
        }

        internal static JniInstance NewList (string className, IEnumerable items)
        {
            var list = new List<object> ();
            if (items != null)
                foreach (var i in items)
                    list.Add (ToJava (i));
            return new JniInstance (GetClass (className)) { Items = list };
        }

        // Methods and fields

        internal static IntPtr GetMember (IntPtr cls, string name, string signature, bool isStatic)
        {
            return GetMember ((JniClass) Resolve (cls), name, signature, isStatic);
        }

        static IntPtr GetMember (JniClass cls, string name, string signature, bool isStatic)
        {
            string key = cls.Name + (isStatic ? "::" : ".") + name + signature;
            lock (gate) {
                if (memberIds.TryGetValue (key, out var id))
                    return id;
            }
            var member = new JniMember {
                Class = cls, Name = name, Signature = signature, IsStatic = isStatic,
                Parameters = new List<string> (), Return = signature,
            };
            if (signature.StartsWith ("(")) {
                int i = 1;
                while (signature [i] != ')') {
                    int start = i;
                    while (signature [i] == '[')
                        i++;
                    i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
                    member.Parameters.Add (signature.Substring (start, i - start));
                }
                member.Return = signature.Substring (i + 1);
            }
            lock (gate) {
                members.Add (member);
                return memberIds [key] = new IntPtr (members.Count);
            }
        }

        static JniMember Member (IntPtr id)
        {
            lock (gate) return members [(int) id - 1];
        }

        internal static object GetStaticField (IntPtr cls, IntPtr fieldId)
        {
            var field = Member (fieldId);
            var owner = (JniClass) Resolve (cls);
            if (field.Signature == "L" + owner.Name + ";") {
                var constant = owner.Constants.FirstOrDefault (c => c.ConstantName == field.Name);
                if (constant != null)
                    return constant;
            }
            // A static field that is neither an enum constant of its class nor set through a
            // setter reads as null here, where a JVM gives the field's real value.
            owner.Fields.TryGetValue (field.Name, out var value);
            return value;
        }

        internal static IntPtr NewInstance (JniClass cls)
        {
            return NewRef (new JniInstance (cls));
        }

        internal static unsafe void Construct (IntPtr handle, string signature, IntPtr ctorId, JValue* args)
        {
            var inst = (JniInstance) Resolve (handle);
            var ctor = ctorId != IntPtr.Zero ? Member (ctorId) : Member (GetMember (inst.Class, "<init>", signature, false));
            inst.Call = "<init>";
            inst.Args = Arguments (ctor, args);
            Log (ctor, inst.Args);
        }

        static unsafe object [] Arguments (JniMember m, JValue* args)
        {
            var values = new object [m.Parameters.Count];
            for (int i = 0; i < values.Length; i++) {
                switch (m.Parameters [i] [0]) {
                case 'Z': values [i] = args [i].z; break;
                case 'B': values [i] = args [i].b; break;
                case 'C': values [i] = args [i].c; break;
                case 'S': values [i] = args [i].s; break;
                case 'I': values [i] = args [i].i; break;
                case 'J': values [i] = args [i].j; break;
                case 'F': values [i] = args [i].f; break;
                case 'D': values [i] = args [i].d; break;
                default: values [i] = Resolve (args [i].l); break;
                }
            }
            return values;
        }

        static void Log (JniMember m, IList<object> values)
        {
            lock (gate) log.Add (new JniCall (m.Class.Name, m.Name, m.Signature, m.IsStatic, values.ToArray ()));
        }

        /// <summary>Runs one call and gives its result as a Java value (null, a boxed primitive, a string or a JniInstance).</summary>
        internal static unsafe object Call (IntPtr self, IntPtr methodId, JValue* args, bool virtualCall)
        {
            var m = Member (methodId);
            var values = Arguments (m, args);
            Log (m, values);
            object target = m.IsStatic ? m.Class : Resolve (self);
            if (virtualCall && target is JniInstance inst && inst.Peer != null && inst.Class.IsManaged) {
                var handler = FindHandler (inst.Peer.GetType (), m.Name, m.Signature);
                if (handler != null)
                    return CallManaged (handler, self, m, args);
            }
            return Answer (target as JniInstance, m, values);
        }

        static object Answer (JniInstance target, JniMember m, object [] values)
        {
            string name = m.Name, ret = m.Return;
            bool returnsObject = ret [0] == 'L' || ret [0] == '[';
            if (target == null)
                return Default (ret);
            // Java's Object.toString gives the class name, '@' and a hash code; here the table's
            // description of the object is returned.
            if (name == "toString" && values.Length == 0)
                return Describe (target, 0);
            var cls = target as JniClass;
            // Java's valueOf throws java.lang.IllegalArgumentException for an unknown name; here a
            // System.ArgumentException is thrown instead.
            if (m.IsStatic && name == "valueOf" && cls.Constants.Count > 0)
                return cls.Constants.FirstOrDefault (c => c.ConstantName == (string) values [0])
                    ?? throw new ArgumentException ("No enum constant " + cls.Name.Replace ('/', '.') + "." + values [0]);
            if (m.IsStatic && name == "values" && cls.Constants.Count > 0)
                return new JniInstance (GetClass (ret)) { Items = cls.Constants.Cast<object> ().ToList () };
            if (m.IsStatic && name == "getInstance" && values.Length == 0 && returnsObject)
                return cls.Instance ?? (cls.Instance = Made (target, ret, m, values));
            if (name.StartsWith ("set") && values.Length == 1) {
                target.Fields [name.Substring (3)] = values [0];
                if (ret == "V")
                    return null;
            } else if (values.Length == 0 && ret != "V" && (name.StartsWith ("get") || name.StartsWith ("is"))) {
                string key = name.Substring (name.StartsWith ("is") ? 2 : 3);
                if (target.Fields.TryGetValue (key, out var kept))
                    return kept;
                if (!m.IsStatic || !returnsObject || ret == "Ljava/lang/String;")
                    return Default (ret);
                return target.Fields [key] = Made (target, ret, m, values);
            }
            if (!returnsObject)
                return Default (ret);
            if (!m.IsStatic && ret.StartsWith ("L") && ret != "Ljava/lang/Object;" && IsInstance (target, GetClass (ret.Substring (1, ret.Length - 2))))
                return target;
            if (ret == "Ljava/lang/String;")
                return name + "(" + string.Join (", ", values.Select (v => Describe (v, 1))) + ")";
            return Made (target, ret, m, values);
        }

        static JniInstance Made (JniInstance target, string ret, JniMember m, object [] values)
        {
            string name = ret [0] == 'L' ? ret.Substring (1, ret.Length - 2) : ret;
            var made = new JniInstance (GetClass (name)) { Call = m.Name, Args = values };
            if (ret [0] == '[' || name == "java/util/List" || name == "java/util/ArrayList" || name == "java/util/Collection")
                made.Items = new List<object> ();
            if (!(target is JniClass))
                foreach (var f in target.Fields)
                    made.Fields [f.Key] = f.Value;
            return made;
        }

        static object Default (string type)
        {
            switch (type [0]) {
            case 'Z': return false;
            case 'B': return (sbyte) 0;
            case 'C': return '\0';
            case 'S': return (short) 0;
            case 'I': return 0;
            case 'J': return 0L;
            case 'F': return 0f;
            case 'D': return 0d;
            default: return null;
            }
        }

        // Calls into managed code

        static readonly Dictionary<string, Delegate> handlers = new Dictionary<string, Delegate> ();

        static Delegate FindHandler (Type type, string name, string signature)
        {
            string key = type.AssemblyQualifiedName + " " + name + signature;
            lock (gate) {
                if (handlers.TryGetValue (key, out var known))
                    return known;
            }
            Delegate found = null;
            const BindingFlags all = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = type; t != null && found == null; t = t.BaseType) {
                if (!IsBound (t))
                    continue;
                foreach (var m in t.GetMethods (all)) {
                    var r = m.GetCustomAttribute<RegisterAttribute> ();
                    if (r == null || r.Name != name || r.Signature != signature || string.IsNullOrEmpty (r.Connector))
                        continue;
                    // reached only when a managed type overrides the Java method
                    var definition = m.GetBaseDefinition ();
                    for (Type d = type; d != t; d = d.BaseType)
                        if (!IsBound (d) && d.GetMethods (all).Any (o => o.GetBaseDefinition () == definition)) {
                            found = Connector (t, r.Connector);
                            break;
                        }
                    break;
                }
            }
            foreach (var i in type.GetInterfaces ()) {
                if (found != null)
                    break;
                var map = type.GetInterfaceMap (i);
                for (int k = 0; k < map.InterfaceMethods.Length && found == null; k++) {
                    var r = map.InterfaceMethods [k].GetCustomAttribute<RegisterAttribute> ();
                    if (r != null && r.Name == name && r.Signature == signature && !string.IsNullOrEmpty (r.Connector)
                            && !IsBound (map.TargetMethods [k].DeclaringType))
                        found = Connector (i, r.Connector);
                }
            }
            lock (gate) handlers [key] = found;
            return found;
        }

        // "GetXHandler" names a static method of the declaring type; "GetXHandler:Type, Assembly" one of that type.
        static Delegate Connector (Type declaring, string connector)
        {
            string method = connector, typeName = null;
            int colon = connector.IndexOf (':');
            if (colon >= 0) {
                method = connector.Substring (0, colon);
                typeName = connector.Substring (colon + 1).Split (',') [0].Trim ();
            }
            Type owner = typeName == null ? declaring : Type.GetType (connector.Substring (colon + 1))
                ?? declaring.Assembly.GetType (typeName)
                ?? AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (typeName)).FirstOrDefault (t => t != null);
            var getter = owner?.GetMethod (method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                ?? throw new MissingMethodException (typeName ?? declaring.FullName, method);
            return (Delegate) getter.Invoke (null, null);
        }

        static unsafe object CallManaged (Delegate handler, IntPtr self, JniMember m, JValue* args)
        {
            var parameters = handler.Method.GetParameters ();
            var values = new object [parameters.Length];
            // A JVM passes the calling thread's JNIEnv pointer as the first argument; here it is
            // zero, and the second argument is the caller's own handle, not a new local reference.
            values [0] = IntPtr.Zero;
            values [1] = self;
            for (int i = 2; i < values.Length; i++) {
                JValue v = args [i - 2];
                switch (m.Parameters [i - 2] [0]) {
                case 'Z': values [i] = v.z; break;
                case 'B': values [i] = v.b; break;
                case 'C': values [i] = v.c; break;
                case 'S': values [i] = v.s; break;
                case 'I': values [i] = v.i; break;
                case 'J': values [i] = v.j; break;
                case 'F': values [i] = v.f; break;
                case 'D': values [i] = v.d; break;
                default: values [i] = v.l; break;
                }
            }
            object result;
            try {
                result = handler.DynamicInvoke (values);
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
                throw;
            }
            if (result is IntPtr handle) {
                object value = Resolve (handle);
                DeleteRef (handle);
                return value;
            }
            return result;
        }

        // Text

        internal static string Describe (object value, int depth)
        {
            switch (value) {
            case null: return "null";
            case string s: return depth == 0 ? s : "\"" + s + "\"";
            case bool b: return b ? "true" : "false";
            case IFormattable f: return f.ToString (null, CultureInfo.InvariantCulture);
            case JniClass c: return "class " + c.Name.Replace ('/', '.');
            case JniInstance inst:
                if (inst.ConstantName != null)
                    return inst.ConstantName;
                if (inst.Items != null && inst.Call == null)
                    return "[" + string.Join (", ", inst.Items.Select (i => Describe (i, depth + 1))) + "]";
                if (depth > 4)
                    return inst.ClassName.Replace ('/', '.') + "{...}";
                var text = new StringBuilder (inst.ClassName.Replace ('/', '.')).Append ('{');
                if (inst.Call != null)
                    text.Append (inst.Call == "<init>" ? "new" : inst.Call)
                        .Append ('(').Append (string.Join (", ", inst.Args.Select (a => Describe (a, depth + 1)))).Append (')');
                foreach (var f in inst.Fields)
                    text.Append (text [text.Length - 1] == '{' ? "" : " ").Append (f.Key).Append ('=').Append (Describe (f.Value, depth + 1));
                return text.Append ('}').ToString ();
            default: return value.ToString ();
            }
        }
    }
}
