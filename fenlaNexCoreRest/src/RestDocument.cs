using System.Threading.Tasks;
using fenlaNex.Core.Service.V1.Document;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Contains class used to proxy the Core Web Services calls
    /// </summary>
    public class RestDocument : Api.IDocument
    {
        /// <summary>
        /// Controller segment for the document calls; it must match the server controller name.
        /// </summary>
        private const string RemoteControllerName = "Document";

        /// <summary>
        /// Gets an existing document by its id.
        /// </summary>
        /// <returns><c>GetByIdResponse</c> Response, including success/failure and requested Document information</returns>
        /// <param name="id">Target id</param>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            // Version 1 of the Service implementation; the document id goes in the request body
            // together with the token.
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    DocumentId = id
                });
        }

        /// <summary>
        /// Gets a list of documents created by a laboratory.
        /// </summary>
        /// <returns>Response, including success/failure and requested list of document information.</returns>
        /// <param name="laboratoryId">Target laboratory id</param>
        public async Task<GetListByLaboratoryIdResponse> GetListByLaboratoryIdAsync(int laboratoryId)
        {
            // Returns the documents for one laboratory; the id is not checked here, so zero or a
            // negative value reaches the service unchanged.
            return await Framework.CallRestFunctionAsync<GetListByLaboratoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByLaboratoryId", new GetListByLaboratoryIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId
                });
        }

        /// <summary>
        /// Get the framework these contracts are associated with
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Contstructor, taking the associated framework parameter
        /// </summary>
        /// <param name="framework">Framework instance</param>
        internal RestDocument(RestCoreFramework framework)
        {
            // Rejecting null here means the call methods can rely on Framework being set.
            if (framework == null)
            {
                throw new System.ArgumentNullException("framework");
            }

            Framework = framework;
        }

        /// <summary>
        /// Gets an existing document by its id.
        /// </summary>
        /// <returns><c>GetByIdResponse</c> Response, including success/failure and requested Document information</returns>
        /// <param name="id">Target id</param>
        public GetByIdResponse GetById(int id)
        {
            // Blocking counterpart of GetByIdAsync with the same request.
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    DocumentId = id
                });
        }

        /// <summary>
        /// Gets a list of documents created by a laboratory.
        /// </summary>
        /// <returns>Response, including success/failure and requested list of document information.</returns>
        /// <param name="laboratoryId">Target laboratory id</param>
        public GetListByLaboratoryIdResponse GetListByLaboratoryId(int laboratoryId)
        {
            // Blocking counterpart of GetListByLaboratoryIdAsync with the same request.
            return Framework.CallRestFunction<GetListByLaboratoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByLaboratoryId", new GetListByLaboratoryIdRequest()
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId
                });
        }
    }
}
