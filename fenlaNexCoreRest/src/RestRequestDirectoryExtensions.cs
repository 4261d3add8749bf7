/*
 * Exposes request-directory operations on IRequestDirectory by casting the receiver to
 * RestRequestDirectory and awaiting the matching method. Reads, creation, deletion, updates and
 * changes to a directory's requests all go through that one class. Arguments go through unchanged
 * and responses come back as RestRequestDirectory returns them. A receiver of another type makes
 * the returned task fault with InvalidCastException.
 */
using fenlaNex.Core.Service.V1.RequestDirectory;
using System.Threading.Tasks;
using GetAvailableRequestsByContainerIdResponse = fenlaNex.Core.Service.V1.RequestDirectory.GetAvailableRequestsByContainerIdResponse;
using GetDirectoriesByLaboratoryIdResponse = fenlaNex.Core.Service.V1.RequestDirectory.GetDirectoriesByLaboratoryIdResponse;
using GetDirectoriesByRequestIdResponse = fenlaNex.Core.Service.V1.RequestDirectory.GetDirectoriesByRequestIdResponse;
using GetRequestsByRequestDirectoryIdResponse = fenlaNex.Core.Service.V1.RequestDirectory.GetRequestsByRequestDirectoryIdResponse;
using UpdateByIdResponse = fenlaNex.Core.Service.V1.RequestDirectory.UpdateByIdResponse;

namespace fenlaNex.Core.Rest
{
    public static class RestRequestDirectoryExtensions
    {
        public static async Task<GetDirectoriesByLaboratoryIdResponse> GetDirectoriesByLaboratoryIdAsync(this Api.IRequestDirectory requestDirectory, int laboratoryId) { return await ((RestRequestDirectory)requestDirectory).GetDirectoriesByLaboratoryIdAsync(laboratoryId); }
        public static async Task<GetRequestsByRequestDirectoryIdResponse> GetRequestsByRequestDirectoryIdAsync(this Api.IRequestDirectory requestDirectory, int requestDirectoryId) { return await ((RestRequestDirectory)requestDirectory).GetRequestsByRequestDirectoryIdAsync(requestDirectoryId); }
        public static async Task<CreateResponse> CreateAsync(this Api.IRequestDirectory requestDirectory, int laboratoryId, string name) { return await ((RestRequestDirectory)requestDirectory).CreateAsync(laboratoryId, name); }
        public static async Task<DeleteByIdResponse> DeleteByIdAsync(this Api.IRequestDirectory requestDirectory, int requestDirectoryId) { return await ((RestRequestDirectory)requestDirectory).DeleteByIdAsync(requestDirectoryId); }
        public static async Task<GetByIdResponse> GetByIdAsync(this Api.IRequestDirectory requestDirectory, int id) { return await ((RestRequestDirectory)requestDirectory).GetByIdAsync(id); }
        /// <summary>
        /// Takes GetByIdResponse.RequestDirectoryInfo, the nested type of the response GetByIdAsync
        /// returns, and hands that record reference to RestRequestDirectory unchanged.
        /// </summary>
        public static async Task<UpdateByIdResponse> UpdateByIdAsync(this Api.IRequestDirectory _requestDirectory, GetByIdResponse.RequestDirectoryInfo requestDirectory) { return await ((RestRequestDirectory)_requestDirectory).UpdateByIdAsync(requestDirectory); }
        /// <summary>
        /// requestId is an array of ids sent with one directory id, and RemoveRequestsByIdAsync
        /// below takes the same pair; the array reference is passed on without copying.
        /// </summary>
        public static async Task<AddRequestsByIdResponse> AddRequestsByIdAsync(this Api.IRequestDirectory requestDirectory, int requestDirectoryId, int[] requestId) { return await ((RestRequestDirectory)requestDirectory).AddRequestsByIdAsync(requestDirectoryId, requestId); }
        public static async Task<RemoveRequestsByIdResponse> RemoveRequestsByIdAsync(this Api.IRequestDirectory requestDirectory, int requestDirectoryId, int[] requestId) { return await ((RestRequestDirectory)requestDirectory).RemoveRequestsByIdAsync(requestDirectoryId, requestId); }
        public static async Task<GetDirectoriesByRequestIdResponse> GetDirectoriesByRequestIdAsync(this Api.IRequestDirectory requestDirectory, int requestId) { return await ((RestRequestDirectory)requestDirectory).GetDirectoriesByRequestIdAsync(requestId); }
        /// <summary>
        /// searchTerm defaults to null and is forwarded as null when left out, so any handling of a
        /// missing term is left to RestRequestDirectory.
        /// </summary>
        public static async Task<GetAvailableRequestsByContainerIdResponse> GetAvailableRequestsByContainerIdAsync(this Api.IRequestDirectory requestDirectory, int id, string searchTerm = null) { return await ((RestRequestDirectory)requestDirectory).GetAvailableRequestsByContainerIdAsync(id, searchTerm); }
    }
}
