/*
 * Exposes the remote "DataBox" controller as typed methods, each in a blocking form and an
 * awaitable form. Every method builds a new request object, stamps it with the framework's current
 * authentication token, and hands it to the shared RestCoreFramework. Along with the request it
 * passes an implementation type, a version number, the controller name and a function name string,
 * and it returns the framework's typed response unchanged. Most calls go to the Service side at
 * version 1, while the export and availability calls go to the Api side at version 2, using
 * request and response types from the V2 namespaces. The constructor must receive a non-null
 * framework, which every method then uses.
 */
using System;
using System.Threading.Tasks;


using fenlaNex.Core.Api;
using fenlaNex.Core.Rest;


namespace fenlaNex.Core.Rest
{
	public class RestDataBox : IDataBox
	{
		/// <summary>
		/// Passed as the controller name on every call in this class, so a change here affects all
		/// twenty-two methods at once.
		/// </summary>
		private const string RemoteControllerName = "DataBox";

		/// <summary>
		/// The async methods mirror the synchronous ones further down: they use the same
		/// implementation type, version, function name and request fields, and differ only in
		/// calling CallRestFunctionAsync instead of CallRestFunction. Keep each pair in step when
		/// editing. The databox object is sent whole in the request's DataBox field.
		/// </summary>
		public async Task<Core.Service.V1.DataBox.CreateByTemplateResponse> CreateByTemplateAsync (Core.Service.V1.DataBox.GetByIdResponse.DataBoxInformation databox)
		{
			// The token is read from the framework at call time rather than cached here, so a
			// token the framework holds later is the one used on the next call.
			return await Framework.CallRestFunctionAsync<Core.Service.V1.DataBox.CreateByTemplateResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new Core.Service.V1.DataBox.CreateByTemplateRequest () {Token = Framework.AuthenticationToken, DataBox = databox});
		}

		public async Task<Core.Service.V1.DataBox.GetByIdResponse> GetByIdAsync (int id)
		{
			// The int parameter id is mapped onto the request's DataBoxId field.
			return await Framework.CallRestFunctionAsync<Core.Service.V1.DataBox.GetByIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new Core.Service.V1.DataBox.GetByIdRequest () {Token = Framework.AuthenticationToken, DataBoxId = id});
		}

		public async Task<Core.Service.V1.DataBox.UpdateResponse> UpdateAsync (Core.Service.V1.DataBox.GetByIdResponse.DataBoxInformation databox)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.DataBox.UpdateResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "Update", new Core.Service.V1.DataBox.UpdateRequest () {Token = Framework.AuthenticationToken, DataBox = databox});
		}

		public async Task<Core.Service.V1.DataBox.GetListResponse> GetListAsync ()
		{
			// GetList sends only the token and sets no filter fields.
			return await Framework.CallRestFunctionAsync<Core.Service.V1.DataBox.GetListResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetList", new Core.Service.V1.DataBox.GetListRequest () {Token = Framework.AuthenticationToken});
		}

		public async Task<Core.Service.V1.DataBox.GetListBySenderIdResponse> GetListBySenderIdAsync (int senderId)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.DataBox.GetListBySenderIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetListBySenderId", new Core.Service.V1.DataBox.GetListBySenderIdRequest () {Token = Framework.AuthenticationToken, SenderId = senderId});
		}

		public async Task<Core.Service.V1.DataBox.GetListByUserIdResponse> GetListByUserIdAsync (int userId)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.DataBox.GetListByUserIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByUserId", new Core.Service.V1.DataBox.GetListByUserIdRequest () { Token = Framework.AuthenticationToken, UserId = userId });
		}

		public async Task<Core.Service.V1.DataBox.GetProcessesByDataBoxIdResponse> GetProcessesByDataBoxIdAsync (int dataBoxId)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.DataBox.GetProcessesByDataBoxIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetProcessesByDataBoxId", new Core.Service.V1.DataBox.GetProcessesByDataBoxIdRequest () { Token = Framework.AuthenticationToken, DataBoxId = dataBoxId });
		}

		/// <summary>
		/// The processes array uses the element type nested in GetProcessesByDataBoxIdResponse, so
		/// an array read by GetProcessesByDataBoxIdAsync can be edited and passed back here. It is
		/// forwarded as given, with no null or empty check in this class.
		/// </summary>
		public async Task<Core.Service.V1.DataBox.SetProcessesByDataBoxIdResponse> SetProcessesByDataBoxIdAsync(int dataBoxId, Core.Service.V1.DataBox.GetProcessesByDataBoxIdResponse.DataBoxProcessInformation[] processes)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.DataBox.SetProcessesByDataBoxIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "SetProcessesByDataBoxId", new Core.Service.V1.DataBox.SetProcessesByDataBoxIdRequest() { Token = Framework.AuthenticationToken, DataBoxId = dataBoxId, Processes = processes });
		}

		/// <summary>
		/// Takes the full DataBoxInformation rather than an int id, and sends it in the request's
		/// DataBox field.
		/// </summary>
		public async Task<Core.Service.V1.DataBox.DeleteByIdResponse> DeleteByIdAsync (Core.Service.V1.DataBox.GetByIdResponse.DataBoxInformation dataBox)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.DataBox.DeleteByIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteById", new Core.Service.V1.DataBox.DeleteByIdRequest () {Token = Framework.AuthenticationToken, DataBox = dataBox});
		}

		/// <summary>
		/// Unlike the Service calls above, this one uses RemoteImplementationType.Api with version
		/// 2, and its request and response types come from the Api.V2 namespaces. The
		/// implementation type, the version and the V2 types go together, so keep them consistent
		/// when editing. The dataBoxIds array is forwarded unchanged.
		/// </summary>
		public async Task<Core.Api.V2.Response.DataBox.GetMessagesForExportResponse> GetMessagesForExportAsync(int[] dataBoxIds)
		{
			return await Framework.CallRestFunctionAsync<Core.Api.V2.Response.DataBox.GetMessagesForExportResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "GetMessagesForExport", new Core.Api.V2.Request.DataBox.GetMessagesForExportRequest() { Token = Framework.AuthenticationToken, DataBoxIds = dataBoxIds });
		}

		/// <summary>
		/// Sends only the token, like GetListAsync, but to the Api side at version 2.
		/// </summary>
		public async Task<Core.Api.V2.Response.DataBox.GetAvailableDataBoxesResponse> GetAvailableDataBoxesAsync()
		{
			return await Framework.CallRestFunctionAsync<Core.Api.V2.Response.DataBox.GetAvailableDataBoxesResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "GetAvailableDataBoxes", new Core.Api.V2.Request.DataBox.GetAvailableDataBoxesRequest() { Token = Framework.AuthenticationToken });
		}

		/// <summary>
		/// The constructor is the only shown writer, so this property is non-null once construction
		/// succeeds, and every call in this class goes through it.
		/// </summary>
		public RestCoreFramework Framework { get; private set; }

		/// <summary>
		/// The constructor is internal, so instances are created inside this assembly. A null
		/// framework fails here with an ArgumentNullException naming the parameter, instead of
		/// later as a NullReferenceException when the first call dereferences Framework.
		/// </summary>
		internal RestDataBox (RestCoreFramework framework)
		{
			if (framework == null)
				throw new ArgumentNullException ("framework");

			Framework = framework;
		}

		/// <summary>
		/// Blocking counterpart of CreateByTemplateAsync; it returns the framework's result
		/// directly, with no await.
		/// </summary>
		public Core.Service.V1.DataBox.CreateByTemplateResponse CreateByTemplate (Core.Service.V1.DataBox.GetByIdResponse.DataBoxInformation databox)
		{
			return Framework.CallRestFunction<Core.Service.V1.DataBox.CreateByTemplateResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new Core.Service.V1.DataBox.CreateByTemplateRequest () {Token = Framework.AuthenticationToken, DataBox = databox});
		}

		public Core.Service.V1.DataBox.GetByIdResponse GetById (int id)
		{
			return Framework.CallRestFunction<Core.Service.V1.DataBox.GetByIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new Core.Service.V1.DataBox.GetByIdRequest () {Token = Framework.AuthenticationToken, DataBoxId = id});
		}

		public Core.Service.V1.DataBox.UpdateResponse Update (Core.Service.V1.DataBox.GetByIdResponse.DataBoxInformation databox)
		{
			return Framework.CallRestFunction<Core.Service.V1.DataBox.UpdateResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "Update", new Core.Service.V1.DataBox.UpdateRequest () {Token = Framework.AuthenticationToken, DataBox = databox});
		}

		public Core.Service.V1.DataBox.GetListResponse GetList ()
		{
			return Framework.CallRestFunction<Core.Service.V1.DataBox.GetListResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetList", new Core.Service.V1.DataBox.GetListRequest () {Token = Framework.AuthenticationToken});
		}

		public Core.Service.V1.DataBox.GetListBySenderIdResponse GetListBySenderId (int senderId)
		{
			return Framework.CallRestFunction<Core.Service.V1.DataBox.GetListBySenderIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetListBySenderId", new Core.Service.V1.DataBox.GetListBySenderIdRequest () {Token = Framework.AuthenticationToken, SenderId = senderId});
		}

		public Core.Service.V1.DataBox.GetListByUserIdResponse GetListByUserId (int userId)
		{
			return Framework.CallRestFunction<Core.Service.V1.DataBox.GetListByUserIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByUserId", new Core.Service.V1.DataBox.GetListByUserIdRequest () { Token = Framework.AuthenticationToken, UserId = userId });
		}

		public Core.Service.V1.DataBox.GetProcessesByDataBoxIdResponse GetProcessesByDataBoxId (int dataBoxId)
		{
			return Framework.CallRestFunction<Core.Service.V1.DataBox.GetProcessesByDataBoxIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetProcessesByDataBoxId", new Core.Service.V1.DataBox.GetProcessesByDataBoxIdRequest () { Token = Framework.AuthenticationToken, DataBoxId = dataBoxId });
		}

		/// <summary>
		/// Builds the same request as SetProcessesByDataBoxIdAsync. The caller's array is placed in
		/// the request without being copied here.
		/// </summary>
		public Core.Service.V1.DataBox.SetProcessesByDataBoxIdResponse SetProcessesByDataBoxId (int dataBoxId, Core.Service.V1.DataBox.GetProcessesByDataBoxIdResponse.DataBoxProcessInformation[] processes)
		{
			return Framework.CallRestFunction<Core.Service.V1.DataBox.SetProcessesByDataBoxIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "SetProcessesByDataBoxId", new Core.Service.V1.DataBox.SetProcessesByDataBoxIdRequest () { Token = Framework.AuthenticationToken, DataBoxId = dataBoxId, Processes = processes });
		}

		public Core.Service.V1.DataBox.DeleteByIdResponse DeleteById (Core.Service.V1.DataBox.GetByIdResponse.DataBoxInformation dataBox)
		{
			return Framework.CallRestFunction<Core.Service.V1.DataBox.DeleteByIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteById", new Core.Service.V1.DataBox.DeleteByIdRequest () {Token = Framework.AuthenticationToken, DataBox = dataBox});
		}

		/// <summary>
		/// Blocking Api version 2 call; the same pairing of implementation type, version and V2
		/// types applies as in GetMessagesForExportAsync.
		/// </summary>
		public Core.Api.V2.Response.DataBox.GetMessagesForExportResponse GetMessagesForExport (int[] dataBoxIds)
		{
			return Framework.CallRestFunction<Core.Api.V2.Response.DataBox.GetMessagesForExportResponse> (RemoteImplementationType.Api, 2, RemoteControllerName, "GetMessagesForExport", new Core.Api.V2.Request.DataBox.GetMessagesForExportRequest () { Token = Framework.AuthenticationToken, DataBoxIds = dataBoxIds });
		}

		public Core.Api.V2.Response.DataBox.GetAvailableDataBoxesResponse GetAvailableDataBoxes ()
		{
			return Framework.CallRestFunction<Core.Api.V2.Response.DataBox.GetAvailableDataBoxesResponse> (RemoteImplementationType.Api, 2, RemoteControllerName, "GetAvailableDataBoxes", new Core.Api.V2.Request.DataBox.GetAvailableDataBoxesRequest () { Token = Framework.AuthenticationToken });
		}
	}
}
