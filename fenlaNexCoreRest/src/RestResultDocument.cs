/*
 * Passes result-document operations to the shared RestCoreFramework as request objects, each
 * carrying the framework's current AuthenticationToken. The calls use
 * RemoteImplementationType.Service, the literal 1, the controller "ResultDocument" and an action
 * name. Each async member awaits CallRestFunctionAsync, and its sync twin calls CallRestFunction
 * with identical arguments.
 */
using System;
using System.Threading.Tasks;
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.ResultDocument;
using Newtonsoft.Json;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Has no state beyond the framework reference, so one instance can serve any number of calls.
    /// </summary>
    public class RestResultDocument : IResultDocument
    {
        #region Constants

        /// <summary>
        /// Shared controller name for all ten calls in this class.
        /// </summary>
        private const string RemoteControllerName = "ResultDocument";

        #endregion

        #region Methods

        /// <summary>
        /// Uses a whole ResultDocumentInfo as the template, the same type that GetByIdAsync returns
        /// inside its response.
        /// </summary>
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.ResultDocumentInfo resultDocument)
        {
            return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDocument = resultDocument
            });
        }

        /// <summary>
        /// The id argument goes into ResultDocumentId.
        /// </summary>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDocumentId = id
            });
        }

        /// <summary>
        /// Looks documents up by their parent result id, not by document id.
        /// </summary>
        public async Task<GetListByResultIdResponse> GetListByResultIdAsync(int resultId)
        {
            return await Framework.CallRestFunctionAsync<GetListByResultIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByResultId", new GetListByResultIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultId = resultId
            });
        }

        /// <summary>
        /// Sends the entire info object under "UpdateById"; the request carries no separate id
        /// parameter besides what that object contains.
        /// </summary>
        public async Task<UpdateByIdResponse> UpdateByIdAsync(GetByIdResponse.ResultDocumentInfo resultDocument)
        {
            return await Framework.CallRestFunctionAsync<UpdateByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "UpdateById", new UpdateByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDocument = resultDocument
            });
        }

        /// <summary>
        /// Deletes by parent result id under "DeleteByResultId".
        /// </summary>
        public async Task<DeleteByResultIdResponse> DeleteByResultIdAsync(int resultId)
        {
            return await Framework.CallRestFunctionAsync<DeleteByResultIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteByResultId", new DeleteByResultIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultId = resultId
            });
        }

        #endregion

        #region Properties

        public RestCoreFramework Framework { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Internal constructor; a null framework is rejected with ArgumentNullException.
        /// </summary>
        internal RestResultDocument(RestCoreFramework framework)
        {
            if (framework == null)
                throw new ArgumentNullException("framework");

            Framework = framework;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Blocking twin of CreateByTemplateAsync with the same action name.
        /// </summary>
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.ResultDocumentInfo resultDocument)
        {
            return Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDocument = resultDocument
            });
        }
        

        public GetByIdResponse GetById(int id)
        {
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDocumentId = id
            });
        }
        

        /// <summary>
        /// Blocking twin of GetListByResultIdAsync.
        /// </summary>
        public GetListByResultIdResponse GetListByResultId(int resultId)
        {
            return Framework.CallRestFunction<GetListByResultIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByResultId", new GetListByResultIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultId = resultId
            });
        }
        

        public UpdateByIdResponse UpdateById(GetByIdResponse.ResultDocumentInfo resultDocument)
        {
            return Framework.CallRestFunction<UpdateByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "UpdateById", new UpdateByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDocument = resultDocument
            });
        }
        

        /// <summary>
        /// Blocking twin of DeleteByResultIdAsync; keep both action strings identical.
        /// </summary>
        public DeleteByResultIdResponse DeleteByResultId(int resultId)
        {
            return Framework.CallRestFunction<DeleteByResultIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteByResultId", new DeleteByResultIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultId = resultId
            });
        }

        #endregion
    }
}
