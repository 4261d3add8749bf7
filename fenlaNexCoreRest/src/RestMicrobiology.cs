/*
 * Client-side proxy for the remote Microbiology controller. Each public method builds a request
 * object, stamps it with the framework's current authentication token and hands it to the shared
 * RestCoreFramework, which returns the typed response. Every operation exists twice: an awaitable
 * form that awaits CallRestFunctionAsync and a blocking form that calls CallRestFunction. Both
 * members of a pair send the same function name and the same request shape. The only state is the
 * framework reference fixed by the internal constructor, so all calls of an instance go through
 * that one framework.
 */
using System;
using fenlaNex.Core.Service.V1.Microbiology;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    public class RestMicrobiology : Api.IMicrobiology
    {
        /// <summary>
        /// Controller name passed with every call in this class, together with a per-method
        /// function name string; changing either changes which remote target the framework is asked
        /// to call.
        /// </summary>
        private const string RemoteControllerName = "Microbiology";

        /// <summary>
        /// Reads AuthenticationToken from the framework each time a request is built rather than
        /// caching it, so a token replaced on the framework later is picked up by later calls.
        /// RemoteImplementationType.Service and the literal 1 are passed unchanged by every method
        /// here.
        /// </summary>
        public async Task<GetItemByIdResponse> GetItemByIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<GetItemByIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "GetItemById", new GetItemByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Id = id
                });
        }

        /// <summary>
        /// Sends the whole ItemInfo, the type nested in GetItemByIdResponse, so an item read by
        /// GetItemById can be edited and passed back as is; no null check is made before it goes
        /// into the request.
        /// </summary>
        public async Task<UpdateItemByIdResponse> UpdateItemByIdAsync(GetItemByIdResponse.ItemInfo item)
        {
            return await Framework.CallRestFunctionAsync<UpdateItemByIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "UpdateItemById", new UpdateItemByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Item = item
                });
        }

        /// <summary>
        /// The id argument is a laboratory id, yet it goes into the request's Id field, the same
        /// field name GetItemById uses for an item id; keep the two meanings apart when adding
        /// callers.
        /// </summary>
        public async Task<GetItemListByLaboratoryIdResponse> GetItemListByLaboratoryIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<GetItemListByLaboratoryIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "GetItemListByLaboratoryId", new GetItemListByLaboratoryIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Id = id
                });
        }

        /// <summary>
        /// All three keys are sent together in one request, and none is checked for zero or
        /// negative values here.
        /// </summary>
        public async Task<GetShortcutByUniqueKeysResponse> GetShortcutByUniqueKeysAsync(int laboratoryId, int localizationId, int materialId)
        {
            return await Framework.CallRestFunctionAsync<GetShortcutByUniqueKeysResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "GetShortcutByUniqueKeys", new GetShortcutByUniqueKeysRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    LocalizationId = localizationId,
                    MaterialId = materialId
                });
        }

        public async Task<CreateItemByTemplateResponse> CreateItemByTemplateAsync(GetItemByIdResponse.ItemInfo item)
        {
            return await Framework.CallRestFunctionAsync<CreateItemByTemplateResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "CreateItemByTemplate", new CreateItemByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    Item = item
                });
        }

        /// <summary>
        /// Deletion is requested with the full ItemInfo rather than just its id, unlike
        /// DeleteItemsByRequestIdAsync, which names the items only by request id.
        /// </summary>
        public async Task<DeleteItemByIdResponse> DeleteItemByIdAsync(GetItemByIdResponse.ItemInfo item)
        {
            return await Framework.CallRestFunctionAsync<DeleteItemByIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "DeleteItemById", new DeleteItemByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    Item = item
                });
        }

        public async Task<DeleteItemsByRequestIdResponse> DeleteItemsByRequestIdAsync(int requestId)
        {
            return await Framework.CallRestFunctionAsync<DeleteItemsByRequestIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "DeleteItemsByRequestId", new DeleteItemsByRequestIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    RequestId = requestId
                });
        }

        /// <summary>
        /// Here id is the microbiology item id and is sent as MicrobiologyItemId, not Id; the add
        /// and remove methods below use the same field.
        /// </summary>
        public async Task<GetRequestsByIdResponse> GetRequestsByIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<GetRequestsByIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "GetRequestsById", new GetRequestsByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    MicrobiologyItemId = id
                });
        }

        /// <summary>
        /// AddRequestById and RemoveRequestById send identical field sets and differ only in
        /// function name and request type, so swapping those strings would swap the operations.
        /// </summary>
        public async Task<AddRequestByIdResponse> AddRequestByIdAsync(int id, int requestId)
        {
            return await Framework.CallRestFunctionAsync<AddRequestByIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "AddRequestById", new AddRequestByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    MicrobiologyItemId = id,
                    RequestId = requestId
                });
        }

        public async Task<RemoveRequestByIdResponse> RemoveRequestByIdAsync(int id, int requestId)
        {
            return await Framework.CallRestFunctionAsync<RemoveRequestByIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "RemoveRequestById", new RemoveRequestByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    MicrobiologyItemId = id,
                    RequestId = requestId
                });
        }


        /// <summary>
        /// Set once by the constructor and read by every call; the private setter keeps outside
        /// code from replacing it.
        /// </summary>
        public RestCoreFramework Framework
        {
            get; private set;
        }
        /// <summary>
        /// Internal, so instances are created only from within this assembly; a null framework is
        /// rejected at once instead of failing inside the first call.
        /// </summary>
        internal RestMicrobiology(RestCoreFramework framework)
        {
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }
            Framework = framework;
        }

        /// <summary>
        /// Blocking forms start here: each sends the same function name and request as its async
        /// twin but returns CallRestFunction's result directly, so the calling thread waits for the
        /// response.
        /// </summary>
        public GetItemByIdResponse GetItemById(int id)
        {
            return Framework.CallRestFunction<GetItemByIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "GetItemById", new GetItemByIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   Id = id
               });
        }

        public UpdateItemByIdResponse UpdateItemById(GetItemByIdResponse.ItemInfo item)
        {
            return Framework.CallRestFunction<UpdateItemByIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "UpdateItemById", new UpdateItemByIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   Item = item
               });
        }

        /// <summary>
        /// As in the async form, the laboratory id is sent in the Id field.
        /// </summary>
        public GetItemListByLaboratoryIdResponse GetItemListByLaboratoryId(int id)
        {
            return Framework.CallRestFunction<GetItemListByLaboratoryIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "GetItemListByLaboratoryId", new GetItemListByLaboratoryIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   Id = id
               });
        }

        public GetShortcutByUniqueKeysResponse GetShortcutByUniqueKeys(int laboratoryId, int localizationId, int materialId)
        {
            return Framework.CallRestFunction<GetShortcutByUniqueKeysResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "GetShortcutByUniqueKeys", new GetShortcutByUniqueKeysRequest
               {
                   Token = Framework.AuthenticationToken,
                   LaboratoryId = laboratoryId,
                   LocalizationId = localizationId,
                   MaterialId = materialId
               });
        }

        public CreateItemByTemplateResponse CreateItemByTemplate(GetItemByIdResponse.ItemInfo item)
        {
            return Framework.CallRestFunction<CreateItemByTemplateResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "CreateItemByTemplate", new CreateItemByTemplateRequest
               {
                   Token = Framework.AuthenticationToken,
                   Item = item
               });
        }

        public DeleteItemByIdResponse DeleteItemById(GetItemByIdResponse.ItemInfo item)
        {
            return Framework.CallRestFunction<DeleteItemByIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "DeleteItemById", new DeleteItemByIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   Item = item
               });
        }

        public DeleteItemsByRequestIdResponse DeleteItemsByRequestId(int requestId)
        {
            return Framework.CallRestFunction<DeleteItemsByRequestIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "DeleteItemsByRequestId", new DeleteItemsByRequestIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   RequestId = requestId
               });
        }

        /// <summary>
        /// Sends the item id as MicrobiologyItemId, matching GetRequestsByIdAsync.
        /// </summary>
        public GetRequestsByIdResponse GetRequestsById(int id)
        {
            return Framework.CallRestFunction<GetRequestsByIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "GetRequestsById", new GetRequestsByIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   MicrobiologyItemId = id
               });
        }

        public AddRequestByIdResponse AddRequestById(int id, int requestId)
        {
            return Framework.CallRestFunction<AddRequestByIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "AddRequestById", new AddRequestByIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   MicrobiologyItemId = id,
                   RequestId = requestId
               });
        }

        /// <summary>
        /// Kept in step with RemoveRequestByIdAsync: both send the item id and the request id under
        /// the same field names.
        /// </summary>
        public RemoveRequestByIdResponse RemoveRequestById(int id, int requestId)
        {
            return Framework.CallRestFunction<RemoveRequestByIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "RemoveRequestById", new RemoveRequestByIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   MicrobiologyItemId = id,
                   RequestId = requestId
               });
        }



    }
}
