/*
 * Forwards OrderMicrobiologyItem operations to the remote service through one shared
 * RestCoreFramework. Each method builds a request object holding the framework's current token and
 * one key value, names the server action, and returns the typed response from the framework. The
 * constructor must run first, since every method reads Framework when it is called. The async
 * methods await CallRestFunctionAsync, and the blocking ones call CallRestFunction and return its
 * result directly. No argument is checked here, so an id of 0 or -1 is sent exactly as given.
 */
using System;
using System.Threading.Tasks;


using fenlaNex.Core.Api;
using fenlaNex.Core.Rest;


namespace fenlaNex.Core.Rest
{
	/// <summary>
	/// Wraps the "OrderMicrobiologyItem" remote controller at Service version 1. Every operation
	/// has an async and a blocking form with the same action name and request shape.
	/// </summary>
	public class RestOrderMicrobiologyItem : IOrderMicrobiologyItem
	{
		/// <summary>
		/// The six async and six blocking calls all pass this value as the controller argument, so
		/// a mistake here breaks all twelve together.
		/// </summary>
		private const string RemoteControllerName = "OrderMicrobiologyItem";

		/// <summary>
		/// The item object is sent as the OrderMicrobiologyItem field.
		/// </summary>
		public async Task<Core.Service.V1.OrderMicrobiologyItem.CreateByTemplateResponse> CreateByTemplateAsync (Core.Service.V1.OrderMicrobiologyItem.GetByIdResponse.OrderMicrobiologyItemInfo orderMicrobiologyItem)
		{
			// A null item is not checked here. It goes into the request unchanged.
			return await Framework.CallRestFunctionAsync<Core.Service.V1.OrderMicrobiologyItem.CreateByTemplateResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new Core.Service.V1.OrderMicrobiologyItem.CreateByTemplateRequest () {Token = Framework.AuthenticationToken, OrderMicrobiologyItem = orderMicrobiologyItem});
		}

		/// <summary>
		/// This delete request names its key field plain Id, whereas GetById uses
		/// OrderMicrobiologyItemId. The property names must match each request type.
		/// </summary>
		public async Task<Core.Service.V1.OrderMicrobiologyItem.DeleteByIdResponse> DeleteByIdAsync (int id)
		{
			// This uses the same Service type, version and action name as the blocking DeleteById,
			// so both reach one server action.
			return await Framework.CallRestFunctionAsync<Core.Service.V1.OrderMicrobiologyItem.DeleteByIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteById", new Core.Service.V1.OrderMicrobiologyItem.DeleteByIdRequest () {Token = Framework.AuthenticationToken, Id = id});
		}

		/// <summary>
		/// This deletes by the owning order's id, sent as OrderId, not by an item id.
		/// </summary>
		public async Task<Core.Service.V1.OrderMicrobiologyItem.DeleteByOrderIdResponse> DeleteByOrderIdAsync (int orderId)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.OrderMicrobiologyItem.DeleteByOrderIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteByOrderId", new Core.Service.V1.OrderMicrobiologyItem.DeleteByOrderIdRequest () {Token = Framework.AuthenticationToken, OrderId = orderId});
		}

		public async Task<Core.Service.V1.OrderMicrobiologyItem.GetByIdResponse> GetByIdAsync (int id)
		{
			// The id fills OrderMicrobiologyItemId, not the plain Id field that the delete request
			// uses.
			return await Framework.CallRestFunctionAsync<Core.Service.V1.OrderMicrobiologyItem.GetByIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new Core.Service.V1.OrderMicrobiologyItem.GetByIdRequest () {Token = Framework.AuthenticationToken, OrderMicrobiologyItemId = id});
		}

		/// <summary>
		/// Two list lookups exist here: this one is keyed by LaboratoryOrderId, and
		/// GetListByOrderId is keyed by OrderId. They are separate server actions.
		/// </summary>
		public async Task<Core.Service.V1.OrderMicrobiologyItem.GetListByLaboratoryOrderIdResponse> GetListByLaboratoryOrderIdAsync (int laboratoryOrderId)
		{
			// The generic argument fixes the response type, so it has to change together with the
			// action name string.
			return await Framework.CallRestFunctionAsync<Core.Service.V1.OrderMicrobiologyItem.GetListByLaboratoryOrderIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByLaboratoryOrderId", new Core.Service.V1.OrderMicrobiologyItem.GetListByLaboratoryOrderIdRequest () {Token = Framework.AuthenticationToken, LaboratoryOrderId = laboratoryOrderId});
		}

		public async Task<Core.Service.V1.OrderMicrobiologyItem.GetListByOrderIdResponse> GetListByOrderIdAsync (int orderId)
		{
			// This fills the same OrderId field as DeleteByOrderId, so one order id value works
			// for both calls.
			return await Framework.CallRestFunctionAsync<Core.Service.V1.OrderMicrobiologyItem.GetListByOrderIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByOrderId", new Core.Service.V1.OrderMicrobiologyItem.GetListByOrderIdRequest () {Token = Framework.AuthenticationToken, OrderId = orderId});
		}
		/// <summary>
		/// Only the constructor assigns this property. The token is read from it each time a
		/// request is built, so a token change on the framework shows up in the next call.
		/// </summary>
		public RestCoreFramework Framework { get; private set; }

		/// <summary>
		/// The constructor is internal and rejects a null framework, so Framework is never null
		/// after construction.
		/// </summary>
		internal RestOrderMicrobiologyItem (RestCoreFramework framework)
		{
			// Failing here keeps every later method free of null checks on Framework.
			if (framework == null)
				throw new ArgumentNullException ("framework");

			// No other member of this class writes Framework after this assignment.
			Framework = framework;
		}

		public Core.Service.V1.OrderMicrobiologyItem.CreateByTemplateResponse CreateByTemplate (Core.Service.V1.OrderMicrobiologyItem.GetByIdResponse.OrderMicrobiologyItemInfo orderMicrobiologyItem)
		{
			// This is the blocking twin of CreateByTemplateAsync. The calling thread waits until
			// CallRestFunction returns.
			return Framework.CallRestFunction<Core.Service.V1.OrderMicrobiologyItem.CreateByTemplateResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new Core.Service.V1.OrderMicrobiologyItem.CreateByTemplateRequest () {Token = Framework.AuthenticationToken, OrderMicrobiologyItem = orderMicrobiologyItem});
		}

		public Core.Service.V1.OrderMicrobiologyItem.DeleteByIdResponse DeleteById (int id)
		{
			// As in DeleteByIdAsync, the key goes into the plain Id field.
			return Framework.CallRestFunction<Core.Service.V1.OrderMicrobiologyItem.DeleteByIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteById", new Core.Service.V1.OrderMicrobiologyItem.DeleteByIdRequest () {Token = Framework.AuthenticationToken, Id = id});
		}

		public Core.Service.V1.OrderMicrobiologyItem.DeleteByOrderIdResponse DeleteByOrderId (int orderId)
		{
			// The order id goes into OrderId, matching DeleteByOrderIdAsync.
			return Framework.CallRestFunction<Core.Service.V1.OrderMicrobiologyItem.DeleteByOrderIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteByOrderId", new Core.Service.V1.OrderMicrobiologyItem.DeleteByOrderIdRequest () {Token = Framework.AuthenticationToken, OrderId = orderId});
		}

		public Core.Service.V1.OrderMicrobiologyItem.GetByIdResponse GetById (int id)
		{
			// This must keep OrderMicrobiologyItemId, as its async twin GetByIdAsync does.
			return Framework.CallRestFunction<Core.Service.V1.OrderMicrobiologyItem.GetByIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new Core.Service.V1.OrderMicrobiologyItem.GetByIdRequest () {Token = Framework.AuthenticationToken, OrderMicrobiologyItemId = id});
		}

		public Core.Service.V1.OrderMicrobiologyItem.GetListByLaboratoryOrderIdResponse GetListByLaboratoryOrderId (int laboratoryOrderId)
		{
			// The value fills LaboratoryOrderId. Passing an OrderId value here queries a different
			// key on the server.
			return Framework.CallRestFunction<Core.Service.V1.OrderMicrobiologyItem.GetListByLaboratoryOrderIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByLaboratoryOrderId", new Core.Service.V1.OrderMicrobiologyItem.GetListByLaboratoryOrderIdRequest () {Token = Framework.AuthenticationToken, LaboratoryOrderId = laboratoryOrderId});
		}

		public Core.Service.V1.OrderMicrobiologyItem.GetListByOrderIdResponse GetListByOrderId (int orderId)
		{
			// This is the blocking form of GetListByOrderIdAsync, with the same action name and
			// request type.
			return Framework.CallRestFunction<Core.Service.V1.OrderMicrobiologyItem.GetListByOrderIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByOrderId", new Core.Service.V1.OrderMicrobiologyItem.GetListByOrderIdRequest () {Token = Framework.AuthenticationToken, OrderId = orderId});
		}
	}
}
