/*
 * Forwards patient lookups, creation and updates from an IPatient to RestPatient by casting the
 * receiver and awaiting the matching method with the arguments unchanged. A receiver of another
 * type fails inside the returned task.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Components;
using fenlaNex.Core.Service.V1.Patient;
using System.Threading.Tasks;
using GetByIdResponse = fenlaNex.Core.Service.V1.Patient.GetByIdResponse;

namespace fenlaNex.Core.Rest
{
    public static class RestPatientExtensions
    {
        public static async Task<Service.V1.Patient.GetByIdResponse> GetByIdAsync(this IPatient patient, int patientId) { return await ((RestPatient)patient).GetByIdAsync(patientId); }
        public static async Task<Service.V1.Patient.UpdateByIdResponse> UpdateByIdAsync(this IPatient _patient, GetByIdResponse.PatientInfo patient) { return await ((RestPatient)_patient).UpdateByIdAsync(patient); }
        public static async Task<Service.V1.Patient.CreateByTemplateResponse> CreateByTemplateAsync(this IPatient _patient, GetByIdResponse.PatientInfo patient) { return await ((RestPatient)_patient).CreateByTemplateAsync(patient); }
        /// <summary>
        /// The five detection criteria and senderIds are passed through as given; no value is
        /// filled in or validated here.
        /// </summary>
        public static async Task<Service.V1.Patient.GetListDetectResponse> GetListDetectAsync(this IPatient patient, string firstname, string lastname, DateZero dateOfBirth, Gender gender, string insurantIdent, int[] senderIds) { return await ((RestPatient)patient).GetListDetectAsync(firstname, lastname, dateOfBirth, gender, insurantIdent, senderIds); }
        public static async Task<Service.V1.Patient.GetListBySenderIdResponse> GetListBySenderIdAsync(this IPatient patient, int senderId) { return await ((RestPatient)patient).GetListBySenderIdAsync(senderId); }
    }
}
