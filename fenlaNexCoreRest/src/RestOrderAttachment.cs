/*
 * Exposes three functions of the remote "OrderAttachment" controller, each in awaitable and
 * blocking form: creating from a template object, fetching by id, and listing by order id. Every
 * method builds a new request with the framework's current authentication token and its arguments.
 * It then calls the shared RestCoreFramework as a Service call at version 1 and returns the typed
 * response. The async and sync versions of each function send the same request.
 */
using System;
using System.Threading.Tasks;
using fenlaNex.Core.Api;
using fenlaNex.Core.Rest;


namespace fenlaNex.Core.Rest
{
	public class RestOrderAttachment : IOrderAttachment
	{
		/// <summary>
		/// Controller name shared by all six calls.
		/// </summary>
		private const string RemoteControllerName = "OrderAttachment";

		/// <summary>
		/// The template object is placed whole in the OrderAttachment field, and nothing here
		/// checks it for null.
		/// </summary>
		public async Task<Core.Service.V1.OrderAttachment.CreateByTemplateResponse> CreateByTemplateAsync(Core.Service.V1.OrderAttachment.GetByIdResponse.OrderAttachmentInfo orderAttachment)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.OrderAttachment.CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new Core.Service.V1.OrderAttachment.CreateByTemplateRequest() { Token = Framework.AuthenticationToken, OrderAttachment = orderAttachment });
		}

		public async Task<Core.Service.V1.OrderAttachment.GetByIdResponse> GetByIdAsync(int id)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.OrderAttachment.GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new Core.Service.V1.OrderAttachment.GetByIdRequest() { Token = Framework.AuthenticationToken, OrderAttachmentId = id });
		}

		public async Task<Core.Service.V1.OrderAttachment.GetListByOrderIdResponse> GetListByOrderIdAsync(int orderId)
		{
			// orderId fills the request's OrderId field, and the token is read fresh from
			// Framework on each call.
			return await Framework.CallRestFunctionAsync<Core.Service.V1.OrderAttachment.GetListByOrderIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByOrderId", new Core.Service.V1.OrderAttachment.GetListByOrderIdRequest() { Token = Framework.AuthenticationToken, OrderId = orderId });
		}

		public RestCoreFramework Framework { get; private set; }

		/// <summary>
		/// Internal, and rejects a null framework with ArgumentNullException, so Framework is set
		/// before any method runs.
		/// </summary>
		internal RestOrderAttachment(RestCoreFramework framework)
		{
			if (framework == null)
				throw new ArgumentNullException("framework");

			Framework = framework;
		}

		/// <summary>
		/// Blocking twin of CreateByTemplateAsync; any change to the request built here should be
		/// repeated there.
		/// </summary>
		public Core.Service.V1.OrderAttachment.CreateByTemplateResponse CreateByTemplate(Core.Service.V1.OrderAttachment.GetByIdResponse.OrderAttachmentInfo orderAttachment)
		{
			return Framework.CallRestFunction<Core.Service.V1.OrderAttachment.CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new Core.Service.V1.OrderAttachment.CreateByTemplateRequest() { Token = Framework.AuthenticationToken, OrderAttachment = orderAttachment });
		}

		public Core.Service.V1.OrderAttachment.GetByIdResponse GetById(int id)
		{
			return Framework.CallRestFunction<Core.Service.V1.OrderAttachment.GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new Core.Service.V1.OrderAttachment.GetByIdRequest() { Token = Framework.AuthenticationToken, OrderAttachmentId = id });
		}

		public Core.Service.V1.OrderAttachment.GetListByOrderIdResponse GetListByOrderId(int orderId)
		{
			return Framework.CallRestFunction<Core.Service.V1.OrderAttachment.GetListByOrderIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByOrderId", new Core.Service.V1.OrderAttachment.GetListByOrderIdRequest() { Token = Framework.AuthenticationToken, OrderId = orderId });
		}
	}
}
