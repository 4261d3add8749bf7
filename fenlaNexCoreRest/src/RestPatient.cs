/*
 * Wraps patient create, lookup, search and update operations as remote calls through one shared
 * RestCoreFramework. Each method builds a request object holding the framework's current
 * AuthenticationToken plus its own arguments. It then passes that request, the service type,
 * version 1, the controller name and an action name string to the framework's call method, and
 * returns the typed response unchanged. The framework handed to the internal constructor is the
 * only state the class keeps.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Components;
using fenlaNex.Core.Api.V2.Common;
using System;
using System.Threading.Tasks;
using PatientService = fenlaNex.Core.Service.V1.Patient;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Client for the remote "Patient" controller, reached through the version 1 service route with
    /// the stored token. Every async method has a blocking twin with the same request.
    /// </summary>
    public class RestPatient : IPatient
    {
		/// <summary>
		/// Must match the server-side controller name.
		/// </summary>
		private const string RemoteControllerName = "Patient";

		/// <summary>
		/// Takes the same PatientInfo type that GetById returns, so a fetched record can be passed
		/// straight in; the object goes into the request without any local checks.
		/// </summary>
		public async Task<PatientService.CreateByTemplateResponse> CreateByTemplateAsync(
			PatientService.GetByIdResponse.PatientInfo patient
		)
		{
			// The action is matched by its text alone, so this string must stay identical to the
			// one in the blocking CreateByTemplate; any exception from the framework's task is
			// rethrown here by the await.
			return await this.Framework.CallRestFunctionAsync<PatientService.CreateByTemplateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"CreateByTemplate",
				new PatientService.CreateByTemplateRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Patient = patient
				}
			);
		}

		public async Task<PatientService.GetByIdResponse> GetByIdAsync(
			int patientId
		)
		{
			// The token is read when the request is built, not when the client is created, so a
			// token the framework replaces later is used by the next call.
			return await this.Framework.CallRestFunctionAsync<PatientService.GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new PatientService.GetByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					PatientId = patientId
				}
			);
		}

		/// <summary>
		/// Because senderIds is a params argument, calling with no ids sends an empty array rather
		/// than null.
		/// </summary>
		public async Task<PatientService.GetListDetectResponse> GetListDetectAsync(
			string firstname,
			string lastname,
			DateZero dateOfBirth,
			Gender gender,
			string insurantIdent,
			params int[] senderIds
		)
		{
			// All five search values and the sender array are forwarded untouched; null strings
			// are sent as null rather than rejected.
			return await this.Framework.CallRestFunctionAsync<PatientService.GetListDetectResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListDetect",
				new PatientService.GetListDetectRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Firstname = firstname,
					Lastname = lastname,
					DateOfBirth = dateOfBirth,
					Gender = gender,
					InsurantIdent = insurantIdent,
					SenderIds = senderIds
				}
			);
		}

		/// <summary>
		/// Shares its argument type with CreateByTemplateAsync; only the request type and action
		/// name differ between creating and updating.
		/// </summary>
		public async Task<PatientService.UpdateByIdResponse> UpdateByIdAsync(
			PatientService.GetByIdResponse.PatientInfo patient
		)
		{
			return await this.Framework.CallRestFunctionAsync<PatientService.UpdateByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"UpdateById",
				new PatientService.UpdateByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Patient = patient
				}
			);
		}

		public async Task<PatientService.GetListBySenderIdResponse> GetListBySenderIdAsync(
			int senderId
		)
		{
			// Takes a single sender id, whereas GetListDetectAsync accepts any number through its
			// params array.
			return await this.Framework.CallRestFunctionAsync<PatientService.GetListBySenderIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListBySenderId",
				new PatientService.GetListBySenderIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					SenderId = senderId
				}
			);
		}

		/// <summary>
		/// Assigned only in the constructor and read for the token on each call.
		/// </summary>
		public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Internal, so only code in this assembly can create instances, handing in the framework
        /// every call goes through.
        /// </summary>
        internal RestPatient(
			RestCoreFramework framework
		) {
            // Null is rejected so calls never run without a framework.
            if (framework == null) throw new ArgumentNullException(nameof(framework));
            this.Framework = framework;
        }

		/// <summary>
		/// The blocking methods mirror the async ones argument for argument; the calling thread
		/// waits until CallRestFunction returns the response.
		/// </summary>
		public PatientService.CreateByTemplateResponse CreateByTemplate(
            PatientService.GetByIdResponse.PatientInfo patient
        )
		{
			return this.Framework.CallRestFunction<PatientService.CreateByTemplateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"CreateByTemplate",
				new PatientService.CreateByTemplateRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Patient = patient
				}
			);
		}

        public PatientService.GetByIdResponse GetById(
            int patientId
        )
        {
			return this.Framework.CallRestFunction<PatientService.GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new PatientService.GetByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					PatientId = patientId
				}
			);
		}

        public PatientService.GetListDetectResponse GetListDetect(
			string firstname,
			string lastname,
			DateZero dateOfBirth,
			Gender gender,
			string insurantIdent,
			params int[] senderIds
		)
		{
			// senderIds is the array built from the params arguments; a caller who explicitly
			// passes a null array sends null.
			return this.Framework.CallRestFunction<PatientService.GetListDetectResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListDetect",
				new PatientService.GetListDetectRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Firstname = firstname,
					Lastname = lastname,
					DateOfBirth = dateOfBirth,
					Gender = gender,
					InsurantIdent = insurantIdent,
					SenderIds = senderIds
				}
			);
		}

		public PatientService.UpdateByIdResponse UpdateById(
            PatientService.GetByIdResponse.PatientInfo patient
        )
		{
			return this.Framework.CallRestFunction<PatientService.UpdateByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"UpdateById",
				new PatientService.UpdateByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Patient = patient
				}
			);
		}

		/// <summary>
		/// Action name and request type must match GetListBySenderIdAsync so both paths reach the
		/// same remote action.
		/// </summary>
		public PatientService.GetListBySenderIdResponse GetListBySenderId(
			int senderId
		)
		{
			return this.Framework.CallRestFunction<PatientService.GetListBySenderIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListBySenderId",
				new PatientService.GetListBySenderIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					SenderId = senderId
				}
			);
		}
	}
}
