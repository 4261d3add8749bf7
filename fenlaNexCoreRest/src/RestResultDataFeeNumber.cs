/*
 * Passes result-data fee-number operations to the shared RestCoreFramework. Each method wraps its
 * arguments and the framework's current AuthenticationToken in a request object. It then calls
 * CallRestFunctionAsync or CallRestFunction with RemoteImplementationType.Service, the literal 1,
 * the controller "ResultDataFeeNumber" and an action name, and returns the typed response. Async
 * and sync members come in matching pairs.
 */
using System;
using System.Threading.Tasks;
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.ResultDataFeeNumber;
using Newtonsoft.Json;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Holds nothing but the framework reference, so all behaviour comes from the framework call
    /// and the request fields set here.
    /// </summary>
    public class RestResultDataFeeNumber : IResultDataFeeNumber
    {
        #region Constants

        /// <summary>
        /// Every method here sends this controller name, so renaming it moves all ten calls
        /// together.
        /// </summary>
        private const string RemoteControllerName = "ResultDataFeeNumber";

        #endregion

        #region Methods

        /// <summary>
        /// Takes a full ResultDataFeeNumberInfo rather than separate fields, so a record read
        /// through GetByIdAsync can serve as the template.
        /// </summary>
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.ResultDataFeeNumberInfo resultDataFeeNumber)
        {
            return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDataFeeNumber = resultDataFeeNumber
            });
        }

        /// <summary>
        /// The id argument is placed in ResultDataFeeNumberId.
        /// </summary>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDataFeeNumberId = id
            });
        }

        /// <summary>
        /// Keys the lookup on the parent result-data id rather than on a fee-number id.
        /// </summary>
        public async Task<GetListByResultDataIdResponse> GetListByResultDataIdAsync(int resultDataId)
        {
            return await Framework.CallRestFunctionAsync<GetListByResultDataIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByResultDataId", new GetListByResultDataIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDataId = resultDataId
            });
        }

        /// <summary>
        /// Sends the whole info object under the "Update" action; the class keeps no copy to
        /// compare against, so it has no way to send only changed fields.
        /// </summary>
        public async Task<UpdateResponse> UpdateAsync(GetByIdResponse.ResultDataFeeNumberInfo resultDataFeeNumber)
        {
            return await Framework.CallRestFunctionAsync<UpdateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "Update", new UpdateRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDataFeeNumber = resultDataFeeNumber
            });
        }

        /// <summary>
        /// Deletes by parent result-data id under "DeleteByResultDataId", so the request names the
        /// parent, not a single fee-number record.
        /// </summary>
        public async Task<DeleteByResultDataIdResponse> DeleteByResultDataIdAsync(int resultDataId)
        {
            return await Framework.CallRestFunctionAsync<DeleteByResultDataIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteByResultDataId", new DeleteByResultDataIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDataId = resultDataId
            });
        }

        #endregion

        #region Properties

        public RestCoreFramework Framework { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Internal constructor; a null framework throws at once instead of on the first call.
        /// </summary>
        internal RestResultDataFeeNumber(RestCoreFramework framework)
        {
            if (framework == null)
                throw new ArgumentNullException("framework");

            Framework = framework;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Blocking twin of CreateByTemplateAsync with the same action and fields.
        /// </summary>
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.ResultDataFeeNumberInfo resultDataFeeNumber)
        {
            return Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDataFeeNumber = resultDataFeeNumber
            });
        }
        

        public GetByIdResponse GetById(int id)
        {
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDataFeeNumberId = id
            });
        }
        

        public GetListByResultDataIdResponse GetListByResultDataId(int resultDataId)
        {
            return Framework.CallRestFunction<GetListByResultDataIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByResultDataId", new GetListByResultDataIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDataId = resultDataId
            });
        }
        

        /// <summary>
        /// Blocking twin of UpdateAsync; keep the action string "Update" in step with it.
        /// </summary>
        public UpdateResponse Update(GetByIdResponse.ResultDataFeeNumberInfo resultDataFeeNumber)
        {
            return Framework.CallRestFunction<UpdateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "Update", new UpdateRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDataFeeNumber = resultDataFeeNumber
            });
        }
        

        /// <summary>
        /// Blocking twin of DeleteByResultDataIdAsync, keyed on the result-data id.
        /// </summary>
        public DeleteByResultDataIdResponse DeleteByResultDataId(int resultDataId)
        {
            return Framework.CallRestFunction<DeleteByResultDataIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteByResultDataId", new DeleteByResultDataIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultDataId = resultDataId
            });
        }

        #endregion
    }
}
