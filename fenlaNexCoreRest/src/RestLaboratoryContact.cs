/*
 * Gives typed access to the remote "LaboratoryContact" controller, with five blocking methods
 * followed by their five awaitable twins. Each method creates a fresh request holding the
 * framework's current authentication token plus its own arguments. It passes that request to the
 * shared RestCoreFramework as a Service call at version 1, under this controller name and a
 * per-method function name. The response object comes straight back from the framework. The
 * constructor rejects a null framework, which every method depends on.
 */
using System;
using System.Threading.Tasks;
using fenlaNex.Core.Api;
using fenlaNex.Core.Rest;


namespace fenlaNex.Core.Rest
{
	public class RestLaboratoryContact : ILaboratoryContact
	{
		/// <summary>
		/// Used as the controller name in all ten calls below.
		/// </summary>
		private const string RemoteControllerName = "LaboratoryContact";

		/// <summary>
		/// Assigned once in the constructor, its only shown writer, so it stays non-null for the
		/// object's lifetime.
		/// </summary>
		public RestCoreFramework Framework { get; private set; }

		/// <summary>
		/// The internal constructor means code outside this assembly cannot create instances. The
		/// null check throws ArgumentNullException naming the parameter before any method can
		/// dereference Framework.
		/// </summary>
		internal RestLaboratoryContact (RestCoreFramework framework)
		{
			if (framework == null)
				throw new ArgumentNullException ("framework");

			Framework = framework;
		}

		public Core.Service.V1.LaboratoryContact.GetByIdResponse GetById(int id)
		{
			// The id argument fills LaboratoryContactId, and the token is read from Framework on
			// each call rather than stored.
			return Framework.CallRestFunction<Core.Service.V1.LaboratoryContact.GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new Core.Service.V1.LaboratoryContact.GetByIdRequest() { Token = Framework.AuthenticationToken, LaboratoryContactId = id });
		}

		public Core.Service.V1.LaboratoryContact.GetListByLaboratoryIdResponse GetListByLaboratoryId(int laboratoryId)
		{
			return Framework.CallRestFunction<Core.Service.V1.LaboratoryContact.GetListByLaboratoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByLaboratoryId", new Core.Service.V1.LaboratoryContact.GetListByLaboratoryIdRequest() { Token = Framework.AuthenticationToken, LaboratoryId = laboratoryId });
		}

		/// <summary>
		/// The parameter named laboratoryRequest is a contact info object placed in the request's
		/// LaboratoryContact field; the async twin names the same argument laboratoryContact.
		/// </summary>
		public Core.Service.V1.LaboratoryContact.CreateByTemplateResponse CreateByTemplate(Core.Service.V1.LaboratoryContact.GetByIdResponse.LaboratoryContactInfo laboratoryRequest)
		{
			return Framework.CallRestFunction<Core.Service.V1.LaboratoryContact.CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new Core.Service.V1.LaboratoryContact.CreateByTemplateRequest() { Token = Framework.AuthenticationToken, LaboratoryContact = laboratoryRequest });
		}

		/// <summary>
		/// Unlike GetById, this method has no id parameter: the request carries only the token and
		/// the whole contact object.
		/// </summary>
		public Core.Service.V1.LaboratoryContact.UpdateByIdResponse UpdateById(Core.Service.V1.LaboratoryContact.GetByIdResponse.LaboratoryContactInfo laboratoryContact)
		{
			return Framework.CallRestFunction<Core.Service.V1.LaboratoryContact.UpdateByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "UpdateById", new Core.Service.V1.LaboratoryContact.UpdateByIdRequest() { Token = Framework.AuthenticationToken, LaboratoryContact = laboratoryContact });
		}

		/// <summary>
		/// Both the laboratory id and the array are forwarded unchanged. This class does not check
		/// the array for null, duplicates or order, so the request holds the ids in exactly the
		/// order the caller passed them.
		/// </summary>
		public Core.Service.V1.LaboratoryContact.SetOrderByIdsResponse SetOrderByIds(int laboratoryId, int[] orderedLaboratoryContactIds)
		{
			return Framework.CallRestFunction<Core.Service.V1.LaboratoryContact.SetOrderByIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "SetOrderByIds", new Core.Service.V1.LaboratoryContact.SetOrderByIdsRequest() { Token = Framework.AuthenticationToken, LaboratoryId = laboratoryId, OrderedLaboratoryContactIds = orderedLaboratoryContactIds });
		}

		/// <summary>
		/// Awaitable twins of the methods above. Each builds the identical request and differs only
		/// in calling CallRestFunctionAsync, so an edit to one method of a pair should be repeated
		/// in the other.
		/// </summary>
		public async Task<Core.Service.V1.LaboratoryContact.GetByIdResponse> GetByIdAsync(int id)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.LaboratoryContact.GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new Core.Service.V1.LaboratoryContact.GetByIdRequest() { Token = Framework.AuthenticationToken, LaboratoryContactId = id });
		}

		public async Task<Core.Service.V1.LaboratoryContact.GetListByLaboratoryIdResponse> GetListByLaboratoryIdAsync(int laboratoryId)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.LaboratoryContact.GetListByLaboratoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByLaboratoryId", new Core.Service.V1.LaboratoryContact.GetListByLaboratoryIdRequest() { Token = Framework.AuthenticationToken, LaboratoryId = laboratoryId });
		}

		public async Task<Core.Service.V1.LaboratoryContact.CreateByTemplateResponse> CreateByTemplateAsync(Core.Service.V1.LaboratoryContact.GetByIdResponse.LaboratoryContactInfo laboratoryContact)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.LaboratoryContact.CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new Core.Service.V1.LaboratoryContact.CreateByTemplateRequest() { Token = Framework.AuthenticationToken, LaboratoryContact = laboratoryContact });
		}

		public async Task<Core.Service.V1.LaboratoryContact.UpdateByIdResponse> UpdateByIdAsync(Core.Service.V1.LaboratoryContact.GetByIdResponse.LaboratoryContactInfo laboratoryContact)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.LaboratoryContact.UpdateByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "UpdateById", new Core.Service.V1.LaboratoryContact.UpdateByIdRequest() { Token = Framework.AuthenticationToken, LaboratoryContact = laboratoryContact });
		}

		/// <summary>
		/// Builds the same request as SetOrderByIds; the array is not copied here, so the request
		/// refers to the caller's array.
		/// </summary>
		public async Task<Core.Service.V1.LaboratoryContact.SetOrderByIdsResponse> SetOrderByIdsAsync(int laboratoryId, int[] orderedLaboratoryContactIds)
		{
			return await Framework.CallRestFunctionAsync<Core.Service.V1.LaboratoryContact.SetOrderByIdsResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "SetOrderByIds", new Core.Service.V1.LaboratoryContact.SetOrderByIdsRequest() { Token = Framework.AuthenticationToken, LaboratoryId = laboratoryId, OrderedLaboratoryContactIds = orderedLaboratoryContactIds });
		}
	}
}
