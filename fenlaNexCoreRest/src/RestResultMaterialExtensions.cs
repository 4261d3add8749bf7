/*
 * Gives IResultMaterial two lookups, one by id and one listing by result id, each casting the
 * receiver to RestResultMaterial and awaiting its method; a receiver of another type faults the
 * returned task.
 */
using fenlaNex.Core.Service.V1.ResultMaterial;
using System.Threading.Tasks;
using GetByIdResponse = fenlaNex.Core.Service.V1.ResultMaterial.GetByIdResponse;
using GetListByResultIdResponse = fenlaNex.Core.Service.V1.ResultMaterial.GetListByResultIdResponse;

namespace fenlaNex.Core.Rest
{
    public static class RestResultMaterialExtensions
    {
        public static async Task<GetByIdResponse> GetByIdAsync(this Api.IResultMaterial resultMaterial, int id) { return await ((RestResultMaterial)resultMaterial).GetByIdAsync(id); }
        public static async Task<GetListByResultIdResponse> GetListByResultIdAsync(this Api.IResultMaterial resultMaterial, int resultId) { return await ((RestResultMaterial)resultMaterial).GetListByResultIdAsync(resultId); }
    }
}
