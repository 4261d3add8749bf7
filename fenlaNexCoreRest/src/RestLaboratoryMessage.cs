/*
 * Wraps two functions of the remote "LaboratoryMessage" controller, fetching one record by id and
 * deleting by a result id, each as an awaitable and a blocking method. Both forms build the same
 * request, add the framework's current authentication token, and call the shared RestCoreFramework
 * as a Service call at version 1.
 */
using System;
using System.Threading.Tasks;


using fenlaNex.Core.Api;
using fenlaNex.Core.Rest;


namespace fenlaNex.Core.Rest
{
	public class RestLaboratoryMessage : ILaboratoryMessage
	{
		private const string RemoteControllerName = "LaboratoryMessage";

		public async Task<Core.Service.V1.LaboratoryMessage.GetByIdResponse> GetByIdAsync (int id)
		{
			// The id argument is mapped onto LaboratoryMessageId.
			return await Framework.CallRestFunctionAsync<Core.Service.V1.LaboratoryMessage.GetByIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new Core.Service.V1.LaboratoryMessage.GetByIdRequest () {Token = Framework.AuthenticationToken, LaboratoryMessageId = id});
		}

		/// <summary>
		/// The argument fills ResultId, which is a different request field from the
		/// LaboratoryMessageId used by GetById.
		/// </summary>
		public async Task<Core.Service.V1.LaboratoryMessage.DeleteByResultIdResponse> DeleteByResultIdAsync (int resultId)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.LaboratoryMessage.DeleteByResultIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteByResultId", new Core.Service.V1.LaboratoryMessage.DeleteByResultIdRequest () {Token = Framework.AuthenticationToken, ResultId = resultId});
		}
		public RestCoreFramework Framework { get; private set; }

		/// <summary>
		/// Throws ArgumentNullException on a null framework, so every method can rely on Framework
		/// being set.
		/// </summary>
		internal RestLaboratoryMessage (RestCoreFramework framework)
		{
			if (framework == null)
				throw new ArgumentNullException ("framework");

			Framework = framework;
		}

		public Core.Service.V1.LaboratoryMessage.GetByIdResponse GetById (int id)
		{
			return Framework.CallRestFunction<Core.Service.V1.LaboratoryMessage.GetByIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new Core.Service.V1.LaboratoryMessage.GetByIdRequest () {Token = Framework.AuthenticationToken, LaboratoryMessageId = id});
		}

		public Core.Service.V1.LaboratoryMessage.DeleteByResultIdResponse DeleteByResultId (int resultId)
		{
			return Framework.CallRestFunction<Core.Service.V1.LaboratoryMessage.DeleteByResultIdResponse> (RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteByResultId", new Core.Service.V1.LaboratoryMessage.DeleteByResultIdRequest () {Token = Framework.AuthenticationToken, ResultId = resultId});
		}
	}
}
