// Request and response types of the Service v1 "InvestigationType" calls.

namespace fenlaNex.Core.Service.V1.InvestigationType
{
    public class GetListByLaboratoryIdResponse { }

    public class GetByIdResponse { }
}
