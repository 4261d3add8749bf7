// Stand-in of the Java VM behind JNI: one table of handles (Java objects, strings, arrays, classes) and the Java side of bound classes, found by Java class name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace StandIn
{
	/// <summary>Marks a C# class or interface as the Java side of the named Java class ("pkg/Name"); its methods carry the Java names.</summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
	public sealed class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute (string name) { Name = name; }
		public string Name { get; }
	}

	public static unsafe class JavaVM
	{
		sealed class Entry { public object Java; public IJavaObject Peer; }
		sealed class ClassRef { public string Name; }

		static readonly Dictionary<IntPtr, Entry> handles = new Dictionary<IntPtr, Entry> ();
		static readonly Dictionary<object, IntPtr> ids = new Dictionary<object, IntPtr> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<string, IntPtr> classRefs = new Dictionary<string, IntPtr> ();
		static readonly List<string> methods = new List<string> ();
		static Dictionary<string, Type> classes;
		static long last;

		static IntPtr Add (object java, IJavaObject peer)
		{
			lock (handles) {
				var h = (IntPtr) (++last);
				handles [h] = new Entry { Java = java, Peer = peer };
				if (java != null && !(java is string) && !(java is Array))
					ids [java] = h;
				return h;
			}
		}

		static Entry Get (IntPtr h)
		{
			lock (handles)
				return handles.TryGetValue (h, out var e) ? e : throw new ArgumentException ("Invalid JNI handle 0x" + h.ToString ("x"));
		}

		/// <summary>A handle for a managed object that has no Java side of its own (a listener, a Runnable ...).</summary>
		internal static IntPtr NewPeer (IJavaObject peer) => Add (null, peer);

		internal static void SetPeer (IntPtr h, IJavaObject peer)
		{
			var e = Get (h);
			lock (handles)
				e.Peer ??= peer;
		}

		internal static void Release (IntPtr h, IJavaObject peer)
		{
			lock (handles) {
				if (!handles.TryGetValue (h, out var e) || e.Peer != peer)
					return;
				e.Peer = null;
				if (e.Java == null)
					handles.Remove (h);
			}
		}

		/// <summary>Deletes a local reference: strings and arrays die with it, objects live on.</summary>
		internal static void Delete (IntPtr h)
		{
			lock (handles)
				if (handles.TryGetValue (h, out var e) && (e.Java is string || e.Java is Array))
					handles.Remove (h);
		}

		/// <summary>The object behind a handle, as the Java side sees it: its Java-side object, else the managed peer.</summary>
		public static object Resolve (IntPtr h)
		{
			if (h == IntPtr.Zero)
				return null;
			var e = Get (h);
			return e.Java ?? e.Peer;
		}

		/// <summary>A (new local) handle for an object of the Java side, a managed peer, a string or an array.</summary>
		public static IntPtr ToHandle (object o)
		{
			if (o == null)
				return IntPtr.Zero;
			if (o is IJavaObject j)
				return j.Handle;
			// looked up and added under one lock, so one object never gets two handles
			lock (handles)
				return ids.TryGetValue (o, out var h) ? h : Add (o, null);
		}

		internal static IntPtr ClassRefOf (string name)
		{
			lock (handles) {
				if (!classRefs.TryGetValue (name, out var h))
					classRefs [name] = h = Add (new ClassRef { Name = name }, null);
				return h;
			}
		}

		internal static IntPtr MethodId (string nameAndSig)
		{
			lock (methods) {
				int i = methods.IndexOf (nameAndSig);
				if (i < 0) {
					methods.Add (nameAndSig);
					i = methods.Count - 1;
				}
				return (IntPtr) (i + 1);
			}
		}

		internal static string MethodOf (IntPtr id)
		{
			lock (methods)
				return methods [(int) id - 1];
		}

		static string NameOf (Type t) =>
			t.GetCustomAttribute<JavaClassAttribute> (false)?.Name ?? (t.GetCustomAttribute<RegisterAttribute> (false)?.Name is string n && n.Contains ('/') ? n : null);

		/// <summary>The Java class names an object is an instance of (its class, superclasses and interfaces).</summary>
		static IEnumerable<string> ClassNames (object o)
		{
			switch (o) {
			case ClassRef _: return new [] { "java/lang/Class", "java/lang/Object" };
			case string _: return new [] { "java/lang/String", "java/lang/CharSequence", "java/lang/Object" };
			case byte [] _: return new [] { "[B", "java/lang/Object" };
			}
			return Hierarchy (o.GetType ()).Select (NameOf).Where (n => n != null).Append ("java/lang/Object");
		}

		/// <summary>The type, its base classes, then its interfaces.</summary>
		static IEnumerable<Type> Hierarchy (Type type)
		{
			for (var t = type; t != null; t = t.BaseType)
				yield return t;
			foreach (var i in type.GetInterfaces ())
				yield return i;
		}

		internal static string ClassName (IntPtr h) => ClassNames (Resolve (h)).First ();

		internal static bool IsInstanceOf (IntPtr obj, IntPtr cls) => obj != IntPtr.Zero && ClassNames (Resolve (obj)).Contains (((ClassRef) Resolve (cls)).Name);

		/// <summary>The C# class that is the Java side of a Java class, or null.</summary>
		public static Type FindClass (string name)
		{
			lock (methods) {
				if (classes == null) {
					// the Java side of outside libraries lives in the library stand-ins
					try { Assembly.Load ("Libraries"); } catch (System.IO.FileNotFoundException) { }
					classes = new Dictionary<string, Type> ();
					foreach (var a in AppDomain.CurrentDomain.GetAssemblies ())
						if (a == typeof (JavaVM).Assembly || a.GetReferencedAssemblies ().Any (r => r.Name == "Mono.Android"))
							foreach (var t in Types (a))
								if (t.GetCustomAttribute<JavaClassAttribute> (false) is JavaClassAttribute j)
									classes [j.Name] = t;
				}
				return classes.TryGetValue (name, out var c) ? c : null;
			}
		}

		static IEnumerable<Type> Types (Assembly a)
		{
			try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null); }
		}

		static Type Class (string name) => FindClass (name) ?? throw new TypeLoadException ("java.lang.NoClassDefFoundError: " + name);

		/// <summary>Allocates and constructs an instance of a Java class; an ACW of a managed class ("mono/...") is just a fresh handle.</summary>
		internal static IntPtr New (string className, string ctorSig, long* args)
		{
			if (FindClass (className) == null && className.StartsWith ("mono/"))
				return Add (null, null);
			var t = Class (className);
			var a = Args (ctorSig, args);
			var ctor = t.GetConstructors (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault (c => Fits (c.GetParameters (), a))
				?? throw new MissingMethodException (className, "<init>" + ctorSig);
			return Add (ctor.Invoke (BindingFlags.DoNotWrapExceptions, null, Adapt (ctor.GetParameters (), a), null), null);
		}

		/// <summary>Sends a bound call ("name.signature") to the object behind a handle.</summary>
		internal static object Invoke (IntPtr self, string id, long* args)
		{
			int dot = id.IndexOf ('.');
			string name = id.Substring (0, dot), sig = id.Substring (dot + 1);
			return Call (Resolve (self) ?? throw new NullReferenceException (id), name, sig, Args (sig, args));
		}

		internal static object InvokeStatic (string className, string id, long* args)
		{
			int dot = id.IndexOf ('.');
			string name = id.Substring (0, dot), sig = id.Substring (dot + 1);
			return CallJava (Class (className), null, name, sig, Args (sig, args));
		}

		/// <summary>
		/// Calls a Java method by name and signature: on an object of the Java side its method of that name,
		/// on a managed object (a listener, a Runnable ...) the member registered with that name and signature.
		/// </summary>
		public static object Call (object target, string name, string sig, params object [] args)
		{
			if (!(target is IJavaObject))
				return CallJava (target.GetType (), target, name, sig, args);
			foreach (var t in Hierarchy (target.GetType ()))
				foreach (var m in t.GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (m.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r && r.Name == name && r.Signature == sig)
						return m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, Adapt (m.GetParameters (), args), null);
			throw new MissingMethodException (target.GetType ().FullName, name + sig);
		}

		static object CallJava (Type t, object target, string name, string sig, object [] args)
		{
			var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			var m = t.GetMethods (flags).FirstOrDefault (x => x.Name == name && Fits (x.GetParameters (), args))
				?? throw new MissingMethodException (NameOf (t) ?? t.FullName, name + sig);
			return m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, Adapt (m.GetParameters (), args), null);
		}

		static bool Fits (ParameterInfo [] ps, object [] args) =>
			ps.Length == args.Length && ps.Zip (args, (p, a) => a == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType (a) || typeof (IJavaObject).IsAssignableFrom (p.ParameterType)).All (b => b);

		// a Java-side object handed to a managed parameter is wrapped in its managed peer
		static object [] Adapt (ParameterInfo [] ps, object [] args) =>
			ps.Select ((p, i) => args [i] == null || p.ParameterType.IsInstanceOfType (args [i]) ? args [i] : GetObject (ToHandle (args [i]), p.ParameterType)).ToArray ();

		/// <summary>The arguments of a call, read from a JNI argument array by the signature's parameter types.</summary>
		static object [] Args (string sig, long* args)
		{
			var list = new List<object> ();
			for (int i = 1; sig [i] != ')'; i++) {
				long raw = args [list.Count];
				switch (sig [i]) {
				case 'Z': list.Add ((byte) raw != 0); break;
				case 'B': list.Add ((sbyte) raw); break;
				case 'C': list.Add ((char) raw); break;
				case 'S': list.Add ((short) raw); break;
				case 'I': list.Add ((int) raw); break;
				case 'J': list.Add (raw); break;
				case 'F': list.Add (BitConverter.Int32BitsToSingle ((int) raw)); break;
				case 'D': list.Add (BitConverter.Int64BitsToDouble (raw)); break;
				default:
					while (sig [i] == '[')
						i++;
					if (sig [i] == 'L')
						i = sig.IndexOf (';', i);
					list.Add (Resolve ((IntPtr) raw));
					break;
				}
			}
			return list.ToArray ();
		}

		/// <summary>The managed peer of a handle as type <paramref name="type"/>: the known peer, or a new wrapper (an interface gets its Invoker).</summary>
		internal static object GetObject (IntPtr h, Type type)
		{
			if (h == IntPtr.Zero)
				return null;
			var e = Get (h);
			if (type.IsInstanceOfType (e.Peer))
				return e.Peer;
			if (type.IsInstanceOfType (e.Java))
				return e.Java;
			if (type.IsInterface)
				type = type.Assembly.GetType (type.FullName + "Invoker") ?? throw new InvalidCastException ("No invoker for " + type.FullName);
			return Activator.CreateInstance (type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DoNotWrapExceptions, null, new object [] { h, JniHandleOwnership.DoNotTransfer }, null);
		}
	}
}

namespace StandIn.JavaSide
{
	/// <summary>Java side of java.lang.Throwable.</summary>
	[JavaClass ("java/lang/Throwable")]
	public class Throwable
	{
		readonly string message;
		public Throwable (string message) { this.message = message; }
		public string getMessage () => message;
	}
}
