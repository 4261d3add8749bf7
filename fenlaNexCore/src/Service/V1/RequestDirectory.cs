// Request and response types of the Service v1 "RequestDirectory" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.RequestDirectory
{
    /// <summary>
    /// Each request class here extends TokenRequest and adds only the ids or values of its call.
    /// The response classes have no base type.
    /// </summary>
    public class GetDirectoriesByLaboratoryIdRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
    }

    public class GetDirectoriesByLaboratoryIdResponse { }

    /// <summary>
    /// Other Service v1 files use the same class names, such as GetByIdRequest. Only the
    /// RequestDirectory namespace tells them apart, so callers must import or qualify the right
    /// one.
    /// </summary>
    public class GetRequestsByRequestDirectoryIdRequest : TokenRequest
    {
        public int RequestDirectoryId { get; set; }
    }

    public class GetRequestsByRequestDirectoryIdResponse { }

    public class CreateRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public string Name { get; set; }
    }

    public class CreateResponse { }

    public class DeleteByIdRequest : TokenRequest
    {
        public int RequestDirectoryId { get; set; }
    }

    public class DeleteByIdResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int RequestDirectoryId { get; set; }
    }

    public class GetByIdResponse
    {
        /// <summary>
        /// This type is declared inside GetByIdResponse. UpdateByIdRequest refers to it by that
        /// nested name, so an update sends the same shape that a read uses.
        /// </summary>
        public class RequestDirectoryInfo { }
    }

    public class UpdateByIdRequest : TokenRequest
    {
        public GetByIdResponse.RequestDirectoryInfo RequestDirectory { get; set; }
    }

    public class UpdateByIdResponse { }

    public class AddRequestsByIdRequest : TokenRequest
    {
        public int RequestDirectoryId { get; set; }
        /// <summary>
        /// This is an array, so one call can add several requests to the directory.
        /// RemoveRequestsByIdRequest below uses the same shape.
        /// </summary>
        public int[] RequestId { get; set; }
    }

    public class AddRequestsByIdResponse { }

    public class RemoveRequestsByIdRequest : TokenRequest
    {
        public int RequestDirectoryId { get; set; }
        public int[] RequestId { get; set; }
    }

    public class RemoveRequestsByIdResponse { }

    public class GetDirectoriesByRequestIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class GetDirectoriesByRequestIdResponse { }

    public class GetAvailableRequestsByContainerIdRequest : TokenRequest
    {
        public int ContainerId { get; set; }
        public string SearchTerm { get; set; }
    }

    public class GetAvailableRequestsByContainerIdResponse { }
}
