/*
 * Exposes laboratory-section lookups and template-based creation as calls to a remote controller
 * named "Section", each offered in an awaitable and a blocking form. Every method builds a request
 * carrying the framework's current authentication token plus its own arguments. It hands that
 * request to RestCoreFramework with the Service implementation type and version 1, and returns the
 * typed response unchanged. The only state is the framework reference fixed by the constructor, so
 * the token is read at call time rather than captured when the object is built.
 */
using System;
using System.Threading.Tasks;
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.LaboratorySection;

namespace fenlaNex.Core.Rest
{
	public class RestLaboratorySection : ILaboratorySection
	{
		/// <summary>
		/// Controller name sent with all eight calls of this class; changing it redirects every one
		/// of them at once.
		/// </summary>
		private const string RemoteControllerName = "Section";

		# region Service V1

		/// <summary>
		/// Asks the remote GetById function for one section; the id travels as SectionId on the
		/// request.
		/// </summary>
		public async Task<GetByIdResponse> GetByIdAsync(int id)
		{
			return await Framework.CallRestFunctionAsync<GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new GetByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					SectionId = id
				});
		}

		/// <summary>
		/// Looks a section up by name within one laboratory; the name is sent as given, with no
		/// trimming or null check here.
		/// </summary>
		public async Task<GetByNameResponse> GetByNameAsync(int laboratoryId, string name)
		{
			return await Framework.CallRestFunctionAsync<GetByNameResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetByName",
				new GetByNameRequest()
				{
					Token = Framework.AuthenticationToken,
					LaboratoryId = laboratoryId,
					SectionName = name
				});
		}

		/// <summary>
		/// Finds the section for a laboratory test identifier within one laboratory; both arguments
		/// are copied onto the request unchanged.
		/// </summary>
		public async Task<GetByLaboratoryTestIdentResponse> GetByLaboratoryTestIdentAsync(int laboratoryId, string laboratoryTestIdent)
		{
			return await Framework.CallRestFunctionAsync<GetByLaboratoryTestIdentResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetByLaboratoryTestIdent",
				new GetByLaboratoryTestIdentRequest()
				{
					Token = Framework.AuthenticationToken,
					LaboratoryId = laboratoryId,
					LaboratoryTestIdent = laboratoryTestIdent
				});
		}

		/// <summary>
		/// Sends a section description shaped like the one a GetById response carries, so the
		/// server can create a section from it; the object is attached as passed.
		/// </summary>
		public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.LaboratorySectionInfo laboratorySectionInfo)
		{
			return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"CreateByTemplate",
				new CreateByTemplateRequest()
				{
					Token = Framework.AuthenticationToken, 
					LaboratorySection = laboratorySectionInfo
				});
		}

		# endregion

		public RestCoreFramework Framework { get; private set; }

		/// <summary>
		/// Internal, so only code in this assembly can create an instance; a null framework throws
		/// ArgumentNullException up front because every call dereferences Framework.
		/// </summary>
		internal RestLaboratorySection(RestCoreFramework framework)
		{
			if (framework == null)
				throw new ArgumentNullException("framework");

			this.Framework = framework;
		}

		/// <summary>
		/// Blocking counterpart of GetByIdAsync, calling CallRestFunction with the same controller,
		/// function name and request shape.
		/// </summary>
		public GetByIdResponse GetById(int id)
		{
			return Framework.CallRestFunction<GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new GetByIdRequest()
				{
					Token = Framework.AuthenticationToken,
					SectionId = id
				});
		}

		public GetByNameResponse GetByName(int laboratoryId, string name)
		{
			return Framework.CallRestFunction<GetByNameResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetByName",
				new GetByNameRequest()
				{
					Token = Framework.AuthenticationToken,
					LaboratoryId = laboratoryId,
					SectionName = name
				});
		}

		public GetByLaboratoryTestIdentResponse GetByLaboratoryTestIdent(int laboratoryId, string laboratoryTestIdent)
		{
			return Framework.CallRestFunction<GetByLaboratoryTestIdentResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetByLaboratoryTestIdent",
				new GetByLaboratoryTestIdentRequest()
				{
					Token = Framework.AuthenticationToken,
					LaboratoryId = laboratoryId,
					LaboratoryTestIdent = laboratoryTestIdent
				});
		}

		public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.LaboratorySectionInfo laboratorySectionInfo)
		{
			return Framework.CallRestFunction<CreateByTemplateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"CreateByTemplate",
				new CreateByTemplateRequest()
				{
					Token = Framework.AuthenticationToken,
					LaboratorySection = laboratorySectionInfo
				});
		}
	}
}
