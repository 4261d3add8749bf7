// Request and response types of the Service v1 "Drug" calls.

namespace fenlaNex.Core.Service.V1.Drug
{
    public class GetListResponse { }
}
