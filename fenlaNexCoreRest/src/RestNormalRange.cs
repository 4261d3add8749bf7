/*
 * Client-side proxy for the remote NormalRange controller. Each method wraps its arguments and the
 * framework's current authentication token in a request object and passes it, with the controller
 * and function names, to the shared RestCoreFramework. Operations come in awaitable and blocking
 * pairs that send identical requests. Two methods act on all normal ranges of a request id, two
 * send a whole NormalRangeInfo, and one deletes a single range by its own id.
 */
using fenlaNex.Core.Service.V1.NormalRange;
using System.Threading.Tasks;
using System;

namespace fenlaNex.Core.Rest
{
    public class RestNormalRange : Api.INormalRange
    {
        private const string RemoteControllerName = "NormalRange";

        /// <summary>
        /// Lists ranges by request id; DeleteByRequestIdAsync sends the same RequestId field under
        /// a different function name, so the two differ only in that string and the request type.
        /// </summary>
        public async Task<GetListByRequestIdResponse> GetListByRequestIdAsync(int requestId)
        {
            return await Framework.CallRestFunctionAsync<GetListByRequestIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "GetListByRequestId", new GetListByRequestIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    RequestId = requestId
                });
        }
        public async Task<DeleteByRequestIdResponse> DeleteByRequestIdAsync(int requestId)
        {
            return await Framework.CallRestFunctionAsync<DeleteByRequestIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "DeleteByRequestId", new DeleteByRequestIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    RequestId = requestId
                });
        }
        /// <summary>
        /// Update and CreateByTemplate both take the NormalRangeInfo nested in GetByIdResponse and
        /// embed the object as passed; they differ only in function name and request type.
        /// </summary>
        public async Task<UpdateResponse> UpdateAsync(GetByIdResponse.NormalRangeInfo normalRange)
        {
            return await Framework.CallRestFunctionAsync<UpdateResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "Update", new UpdateRequest
                {
                    Token = Framework.AuthenticationToken,
                    NormalRange = normalRange
                });
        }
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.NormalRangeInfo normalRange)
        {
            return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    NormalRange = normalRange
                });
        }
        /// <summary>
        /// Targets one range by its own id in the Id field, unlike the request-id methods above.
        /// </summary>
        public async Task<DeleteByIdResponse> DeleteByIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<DeleteByIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "DeleteById", new DeleteByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Id = id
                });
        }


        /// <summary>
        /// Fixed at construction and read on every call; the token is also fetched from it fresh on
        /// each call.
        /// </summary>
        public RestCoreFramework Framework
        {
            get; private set;
        }
        /// <summary>
        /// Internal constructor; a null framework throws ArgumentNullException immediately.
        /// </summary>
        internal RestNormalRange(RestCoreFramework framework)
        {
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }
            Framework = framework;
        }

        /// <summary>
        /// Blocking forms start here: each mirrors the async method of the same name but returns
        /// CallRestFunction's result directly, so the caller waits for the response.
        /// </summary>
        public GetListByRequestIdResponse GetListByRequestId(int requestId)
        {
            return Framework.CallRestFunction<GetListByRequestIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "GetListByRequestId", new GetListByRequestIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   RequestId = requestId
               });
        }
        public DeleteByRequestIdResponse DeleteByRequestId(int requestId)
        {
            return Framework.CallRestFunction<DeleteByRequestIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "DeleteByRequestId", new DeleteByRequestIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   RequestId = requestId
               });
        }
        public UpdateResponse Update(GetByIdResponse.NormalRangeInfo normalRange)
        {
            return Framework.CallRestFunction<UpdateResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "Update", new UpdateRequest
               {
                   Token = Framework.AuthenticationToken,
                   NormalRange = normalRange
               });
        }
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.NormalRangeInfo normalRange)
        {
            return Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest
               {
                   Token = Framework.AuthenticationToken,
                   NormalRange = normalRange
               });
        }
        /// <summary>
        /// Uses the same Id field as DeleteByIdAsync; keep the pair in step when the request
        /// changes.
        /// </summary>
        public DeleteByIdResponse DeleteById(int id)
        {
            return Framework.CallRestFunction<DeleteByIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "DeleteById", new DeleteByIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   Id = id
               });
        }


    }
}
