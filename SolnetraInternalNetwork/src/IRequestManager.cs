/*
 * Declares the managed view of the Java interface com/solnetra/internal/network/RequestManager.
 * Each method's Register attribute gives the Java name, the JNI signature, and the handler getter
 * on IRequestManagerInvoker that connects Java calls to managed implementations. Requests are
 * PushRequest objects, sent either without waiting, with a callback, with a string and a callback,
 * or synchronously returning a Result. The remaining methods set the base or reverse proxy URL,
 * disable the reverse proxy, or log an error.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Internal.Network {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.internal.network']/interface[@name='RequestManager']"
	[Register ("com/solnetra/internal/network/RequestManager", "", "Solnetra.Internal.Network.IRequestManagerInvoker")]
	public partial interface IRequestManager : IJavaObject, IJavaPeerable {
		[Register ("disableReverseProxy", "()V", "GetDisableReverseProxyHandler:Solnetra.Internal.Network.IRequestManagerInvoker, SolnetraInternalNetwork")]
		void DisableReverseProxy ();

		[Register ("logError", "(Ljava/lang/String;)V", "GetLogError_Ljava_lang_String_Handler:Solnetra.Internal.Network.IRequestManagerInvoker, SolnetraInternalNetwork")]
		void LogError (string? p0);

		/// <summary>
		/// The three sendRequest overloads share one Java name and differ only in JNI signature.
		/// That signature is how each overload is matched to its own handler getter.
		/// </summary>
		[Register ("sendRequest", "(Lcom/solnetra/internal/network/PushRequest;)V", "GetSendRequest_Lcom_solnetra_internal_network_PushRequest_Handler:Solnetra.Internal.Network.IRequestManagerInvoker, SolnetraInternalNetwork")]
		void SendRequest (global::Solnetra.Internal.Network.PushRequest? p0);

		[Register ("sendRequest", "(Lcom/solnetra/internal/network/PushRequest;Lcom/solnetra/function/Callback;)V", "GetSendRequest_Lcom_solnetra_internal_network_PushRequest_Lcom_solnetra_function_Callback_Handler:Solnetra.Internal.Network.IRequestManagerInvoker, SolnetraInternalNetwork")]
		void SendRequest (global::Solnetra.Internal.Network.PushRequest? p0, global::Solnetra.Function.ICallback? p1);

		[Register ("sendRequest", "(Lcom/solnetra/internal/network/PushRequest;Ljava/lang/String;Lcom/solnetra/function/Callback;)V", "GetSendRequest_Lcom_solnetra_internal_network_PushRequest_Ljava_lang_String_Lcom_solnetra_function_Callback_Handler:Solnetra.Internal.Network.IRequestManagerInvoker, SolnetraInternalNetwork")]
		void SendRequest (global::Solnetra.Internal.Network.PushRequest? p0, string? p1, global::Solnetra.Function.ICallback? p2);

		/// <summary>
		/// These blocking variants hand back the Java Result directly instead of reporting through
		/// an ICallback.
		/// </summary>
		[Register ("sendRequestSync", "(Lcom/solnetra/internal/network/PushRequest;)Lcom/solnetra/function/Result;", "GetSendRequestSync_Lcom_solnetra_internal_network_PushRequest_Handler:Solnetra.Internal.Network.IRequestManagerInvoker, SolnetraInternalNetwork")]
		global::Solnetra.Function.Result SendRequestSync (global::Solnetra.Internal.Network.PushRequest? p0);

		/// <summary>
		/// p1 is passed through unchanged as a Java int.
		/// </summary>
		[Register ("sendRequestSync", "(Lcom/solnetra/internal/network/PushRequest;I)Lcom/solnetra/function/Result;", "GetSendRequestSync_Lcom_solnetra_internal_network_PushRequest_IHandler:Solnetra.Internal.Network.IRequestManagerInvoker, SolnetraInternalNetwork")]
		global::Solnetra.Function.Result SendRequestSync (global::Solnetra.Internal.Network.PushRequest? p0, int p1);

		/// <summary>
		/// Both URL setters take a nullable string, so null reaches Java as a null String.
		/// </summary>
		[Register ("setReverseProxyUrl", "(Ljava/lang/String;)V", "GetSetReverseProxyUrl_Ljava_lang_String_Handler:Solnetra.Internal.Network.IRequestManagerInvoker, SolnetraInternalNetwork")]
		void SetReverseProxyUrl (string? p0);

		[Register ("updateBaseUrl", "(Ljava/lang/String;)V", "GetUpdateBaseUrl_Ljava_lang_String_Handler:Solnetra.Internal.Network.IRequestManagerInvoker, SolnetraInternalNetwork")]
		void UpdateBaseUrl (string? p0);
	}
}
