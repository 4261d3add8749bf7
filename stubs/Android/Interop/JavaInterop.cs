// Stand-in of the Android platform: Java.Interop and Android.Runtime, the JNI surface that bindings call; calls go to StandIn.JavaVM.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using StandIn;

namespace Java.Interop
{
	public interface IJavaPeerable
	{
		JniPeerMembers JniPeerMembers { get; }
		JniObjectReference PeerReference { get; }
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	/// <summary>One JNI argument (jvalue): primitives and handles share one 64-bit slot.</summary>
	public struct JniArgumentValue
	{
		readonly long value;
		public JniArgumentValue (IntPtr value) { this.value = (long) value; }
		public JniArgumentValue (int value) { this.value = value; }
	}

	public sealed class JniType
	{
		public JniType (string name) { Name = name; PeerReference = new JniObjectReference (JavaVM.ClassRefOf (name)); }
		public string Name { get; }
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		JniType type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (jniPeerTypeName);
			StaticMethods = new JniStaticMethods (jniPeerTypeName);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (JniPeerTypeName);
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
	}

	public sealed unsafe class JniInstanceMethods
	{
		readonly string className;
		internal JniInstanceMethods (string className) { this.className = className; }

		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
			new JniObjectReference (JavaVM.New (className, constructorSignature, (long*) parameters));
		// the Java side was constructed by StartCreateInstance
		public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

		public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters);
		public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) Invoke (encodedMember, self, parameters);
		public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
			new JniObjectReference (JavaVM.ToHandle (Invoke (encodedMember, self, parameters)));
		public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters);
		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => InvokeAbstractObjectMethod (encodedMember, self, parameters);

		static object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaVM.Invoke (self.PeerReference.Handle, encodedMember, (long*) parameters);
	}

	public sealed unsafe class JniStaticMethods
	{
		readonly string className;
		internal JniStaticMethods (string className) { this.className = className; }

		public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => JavaVM.InvokeStatic (className, encodedMember, (long*) parameters);
		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
			new JniObjectReference (JavaVM.ToHandle (JavaVM.InvokeStatic (className, encodedMember, (long*) parameters)));
	}
}

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public class XAPeerMembers : Java.Interop.JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	/// <summary>One JNI argument (jvalue), as JNIEnv calls take them.</summary>
	public struct JValue
	{
		readonly long value;
		public JValue (IntPtr value) { this.value = (long) value; }
		public JValue (int value) { this.value = value; }
		public JValue (IJavaObject value) { this.value = value == null ? 0 : (long) value.Handle; }
	}

	/// <summary>
	/// CreateDelegate returns its argument unchanged. Xamarin.Android's version instead wraps the
	/// delegate so that a managed exception thrown during a call from Java is handed to the runtime
	/// rather than crossing into Java.
	/// </summary>
	public static class JNINativeWrapper
	{
		// Java calls managed objects directly here, so the marshal delegate is the delegate itself
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv
	{
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => JavaVM.IsInstanceOf (obj, clazz);
		public static string GetClassNameFromInstance (IntPtr obj) => JavaVM.ClassName (obj).Replace ('/', '.');
		public static IntPtr GetObjectClass (IntPtr obj) => JavaVM.ClassRefOf (JavaVM.ClassName (obj));
		public static IntPtr GetMethodID (IntPtr clazz, string name, string sig) => JavaVM.MethodId (name + "." + sig);

		// handles live as long as their object; only local strings and arrays are freed
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;
		/// <summary>
		/// In JNI, NewGlobalRef returns a new reference that stays valid until DeleteGlobalRef
		/// releases it. Here NewGlobalRef returns the same handle and DeleteGlobalRef does nothing.
		/// </summary>
		public static void DeleteGlobalRef (IntPtr handle) { }
		public static void DeleteLocalRef (IntPtr handle) => JavaVM.Delete (handle);

		public static void CallVoidMethod (IntPtr obj, IntPtr methodId) => CallVoidMethod (obj, methodId, null);
		public static void CallVoidMethod (IntPtr obj, IntPtr methodId, JValue* args) => JavaVM.Invoke (obj, JavaVM.MethodOf (methodId), (long*) args);
		public static IntPtr CallObjectMethod (IntPtr obj, IntPtr methodId, JValue* args) => JavaVM.ToHandle (JavaVM.Invoke (obj, JavaVM.MethodOf (methodId), (long*) args));

		public static IntPtr NewString (string text) => JavaVM.ToHandle (text);
		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var s = (string) JavaVM.Resolve (value);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JavaVM.Delete (value);
			return s;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr NewArray (byte [] array) => array == null ? IntPtr.Zero : JavaVM.ToHandle (array.Clone ());
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var a = (Array) ((Array) JavaVM.Resolve (array_ptr))?.Clone ();
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JavaVM.Delete (array_ptr);
			return a;
		}
		public static void CopyArray (byte [] src, IntPtr dest) => src.CopyTo ((byte []) JavaVM.Resolve (dest), 0);
		public static void CopyArray (IntPtr src, byte [] dest) => ((byte []) JavaVM.Resolve (src)).CopyTo (dest, 0);

		public static IntPtr StartCreateInstance (string jniClassName, string constructorSignature) => JavaVM.New (jniClassName, constructorSignature, null);
		public static void FinishCreateInstance (IntPtr instance, string constructorSignature) { }
	}

	/// <summary>A java.util.List seen from managed code.</summary>
	public class JavaList<T> : List<T>
	{
		/// <summary>
		/// The items are copied into a new managed list, so later changes on either side are not
		/// seen by the other, and the transfer argument is ignored. Xamarin.Android's
		/// JavaList&lt;T&gt; instead wraps the Java list, reads and writes through to it, and takes
		/// ownership of the handle as transfer says.
		/// </summary>
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var list = new JavaList<T> ();
			foreach (var item in (System.Collections.IEnumerable) JavaVM.Resolve (handle))
				list.Add ((T) JavaVM.GetObject (JavaVM.ToHandle (item), typeof (T)));
			return list;
		}
	}

	public static class Extensions
	{
		/// <summary>The object as <typeparamref name="T"/>: itself when it is one, else a wrapper of its Java object.</summary>
		public static T JavaCast<T> (this IJavaObject instance) where T : class, IJavaObject =>
			instance == null ? null : instance as T ?? (T) JavaVM.GetObject (instance.Handle, typeof (T));
	}
}
