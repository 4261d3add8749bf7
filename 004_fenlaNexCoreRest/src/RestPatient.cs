using fenlaNex.Core.Api;
using fenlaNex.Core.Components;
using fenlaNex.Core.Api.V2.Common;
using System;
using System.Threading.Tasks;
using lilo = fenlaNex.Core.Service.V1.Patient;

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

		public async Task<lilo.CreateByTemplateResponse> CreateByTemplateAsync(
			lilo.GetByIdResponse.PatientInfo patient
		)
		{
			return await this.Framework.CallRestFunctionAsync<lilo.CreateByTemplateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"CreateByTemplate",
				new lilo.CreateByTemplateRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Patient = patient
				}
			);
		}

		public async Task<lilo.GetByIdResponse> GetByIdAsync(
			int patientId
		)
		{
			return await this.Framework.CallRestFunctionAsync<lilo.GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new lilo.GetByIdRequest()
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
		public async Task<lilo.GetListDetectResponse> GetListDetectAsync(
			string firstname,
			string lastname,
			DateZero dateOfBirth,
			Gender gender,
			string insurantIdent,
			params int[] senderIds
		)
		{
			return await this.Framework.CallRestFunctionAsync<lilo.GetListDetectResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListDetect",
				new lilo.GetListDetectRequest()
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

		public async Task<lilo.UpdateByIdResponse> UpdateByIdAsync(
			lilo.GetByIdResponse.PatientInfo patient
		)
		{
			return await this.Framework.CallRestFunctionAsync<lilo.UpdateByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"UpdateById",
				new lilo.UpdateByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Patient = patient
				}
			);
		}

		public async Task<lilo.GetListBySenderIdResponse> GetListBySenderIdAsync(
			int senderId
		)
		{
			return await this.Framework.CallRestFunctionAsync<lilo.GetListBySenderIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListBySenderId",
				new lilo.GetListBySenderIdRequest()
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

        internal RestPatient(
			RestCoreFramework framework
		) {
            // Null is rejected so calls never run without a framework.
            if (framework == null) throw new ArgumentNullException(nameof(framework));
            this.Framework = framework;
        }

		public lilo.CreateByTemplateResponse CreateByTemplate(
            lilo.GetByIdResponse.PatientInfo patient
        )
		{
			return this.Framework.CallRestFunction<lilo.CreateByTemplateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"CreateByTemplate",
				new lilo.CreateByTemplateRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Patient = patient
				}
			);
		}

        public lilo.GetByIdResponse GetById(
            int patientId
        )
        {
			return this.Framework.CallRestFunction<lilo.GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new lilo.GetByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					PatientId = patientId
				}
			);
		}

        public lilo.GetListDetectResponse GetListDetect(
			string firstname,
			string lastname,
			DateZero dateOfBirth,
			Gender gender,
			string insurantIdent,
			params int[] senderIds
		)
		{
			return this.Framework.CallRestFunction<lilo.GetListDetectResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListDetect",
				new lilo.GetListDetectRequest()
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

		public lilo.UpdateByIdResponse UpdateById(
            lilo.GetByIdResponse.PatientInfo patient
        )
		{
			return this.Framework.CallRestFunction<lilo.UpdateByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"UpdateById",
				new lilo.UpdateByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Patient = patient
				}
			);
		}

		public lilo.GetListBySenderIdResponse GetListBySenderId(
			int senderId
		)
		{
			return this.Framework.CallRestFunction<lilo.GetListBySenderIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListBySenderId",
				new lilo.GetListBySenderIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					SenderId = senderId
				}
			);
		}
	}
}
