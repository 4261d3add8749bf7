// Request and response types of the Service v1 "LaboratoryTest" calls.
using fenlaNex.Core.Service.V1.Common;

namespace fenlaNex.Core.Service.V1.LaboratoryTest
{
    /// <summary>
    /// Lists tests by a request id; the int defaults to 0 if not set.
    /// </summary>
    public class GetListByRequestIdRequest : TokenRequest
    {
        public int RequestId { get; set; }
    }

    public class GetListByRequestIdResponse { }

    public class GetByIdRequest : TokenRequest
    {
        public int LaboratoryTestId { get; set; }
    }

    /// <summary>
    /// LaboratoryTestInfo is the shared shape for reading tests, creating them from a template and
    /// updating them.
    /// </summary>
    public class GetByIdResponse
    {
        public class LaboratoryTestInfo { }
    }

    /// <summary>
    /// A test ident string is scoped by LaboratoryId. Both values are needed to name one test.
    /// </summary>
    public class GetByIdentRequest : TokenRequest
    {
        public int LaboratoryId { get; set; }
        public string TestIdent { get; set; }
    }

    public class GetByIdentResponse { }

    public class CreateByTemplateRequest : TokenRequest
    {
        public GetByIdResponse.LaboratoryTestInfo LaboratoryTest { get; set; }
    }

    public class CreateByTemplateResponse { }

    /// <summary>
    /// Links one test to one laboratory request by their two int ids. Each defaults to 0 when not
    /// set.
    /// </summary>
    public class AddLaboratoryRequestRequest : TokenRequest
    {
        public int LaboratoryTestId { get; set; }
        public int LaboratoryRequestId { get; set; }
    }

    public class AddLaboratoryRequestResponse { }

    public class UpdateByIdRequest : TokenRequest
    {
        /// <summary>
        /// Sends the whole LaboratoryTestInfo rather than changed fields only, so the payload has
        /// the same shape as a GetById result.
        /// </summary>
        public GetByIdResponse.LaboratoryTestInfo LaboratoryTest { get; set; }
    }

    public class UpdateByIdResponse { }
}
