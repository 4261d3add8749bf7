/*
 * Client-side proxy for the remote OrderItem controller. It turns each method's arguments and the
 * framework's current authentication token into a request object, which the shared
 * RestCoreFramework sends under the controller name and a per-method function name. Every
 * operation has an awaitable and a blocking form. The pairs match except for the
 * list-by-laboratory-order call, where only the blocking form takes an extra flag, so the two
 * forms can send different requests for the same order.
 */
using System;
using fenlaNex.Core.Service.V1.OrderItem;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    public class RestOrderItem : Api.IOrderItem
    {
        private const string RemoteControllerName = "OrderItem";

        /// <summary>
        /// The id is sent as OrderItemId here, while DeleteAsync sends its id argument as Id; the
        /// field name depends on the request type.
        /// </summary>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "GetById", new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    OrderItemId = id
                });
        }

        /// <summary>
        /// Sets only the token and LaboratoryOrderId. GetMaterialsFromReferenceLabOrder is left
        /// unset and keeps whatever value the request type gives it, whereas the blocking form
        /// passes the caller's flag.
        /// </summary>
        public async Task<GetListByLaboratoryOrderIdResponse> GetListByLaboratoryOrderIdAsync(int laboratoryOrderId)
        {
            return await Framework.CallRestFunctionAsync<GetListByLaboratoryOrderIdResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "GetListByLaboratoryOrderId", new GetListByLaboratoryOrderIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryOrderId = laboratoryOrderId
                });
        }

        /// <summary>
        /// UpdateAsync and CreateByTemplateAsync both embed the caller's OrderItemInfo, the type
        /// nested in GetByIdResponse, as passed.
        /// </summary>
        public async Task<UpdateResponse> UpdateAsync(GetByIdResponse.OrderItemInfo orderItem)
        {
            return await Framework.CallRestFunctionAsync<UpdateResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "Update", new UpdateRequest
                {
                    Token = Framework.AuthenticationToken,
                    OrderItem = orderItem
                });
        }

        public async Task<DeleteResponse> DeleteAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<DeleteResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "Delete", new DeleteRequest
                {
                    Token = Framework.AuthenticationToken,
                    Id = id
                });
        }

        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.OrderItemInfo orderItem)
        {
            return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    OrderItem = orderItem
                });
        }

        /// <summary>
        /// The array is placed in the request as passed. A null or empty array is not checked for
        /// here, so what it yields depends on the framework and the remote side.
        /// </summary>
        public async Task<GetListByMultipleLaboratoryOrderIdsResponse> GetListByMultipleLaboratoryOrderIdsAsync(int[] laboratoryOrderIds)
        {
            return await Framework.CallRestFunctionAsync<GetListByMultipleLaboratoryOrderIdsResponse>(RemoteImplementationType.Service, 1,
                RemoteControllerName, "GetListByMultipleLaboratoryOrderIds", new GetListByMultipleLaboratoryOrderIdsRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryOrderIds = laboratoryOrderIds
                });
        }

        /// <summary>
        /// Assigned only in the constructor; all calls of an instance go through this one
        /// framework.
        /// </summary>
        public RestCoreFramework Framework
        {
            get; private set;
        }

        /// <summary>
        /// Internal, so instances are created only from within this assembly; a null framework
        /// throws ArgumentNullException.
        /// </summary>
        internal RestOrderItem(RestCoreFramework framework)
        {
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }
            Framework = framework;
        }

        /// <summary>
        /// Blocking form: returns CallRestFunction's response directly, so the calling thread waits
        /// for it.
        /// </summary>
        public GetByIdResponse GetById(int id)
        {
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "GetById", new GetByIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   OrderItemId = id
               });
        }

        /// <summary>
        /// The optional flag defaults to false and is copied into
        /// GetMaterialsFromReferenceLabOrder, so callers that pass only the order id send false.
        /// </summary>
        public GetListByLaboratoryOrderIdResponse GetListByLaboratoryOrderId(int laboratoryOrderId, bool getMaterialsFromReferenceLabOrder = false)
        {
            return Framework.CallRestFunction<GetListByLaboratoryOrderIdResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "GetListByLaboratoryOrderId", new GetListByLaboratoryOrderIdRequest
               {
                   Token = Framework.AuthenticationToken,
                   LaboratoryOrderId = laboratoryOrderId,
                   GetMaterialsFromReferenceLabOrder = getMaterialsFromReferenceLabOrder
               });
        }

        public UpdateResponse Update(GetByIdResponse.OrderItemInfo orderItem)
        {
            return Framework.CallRestFunction<UpdateResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "Update", new UpdateRequest
               {
                   Token = Framework.AuthenticationToken,
                   OrderItem = orderItem
               });
        }

        /// <summary>
        /// Sends the id as Id, like DeleteAsync.
        /// </summary>
        public DeleteResponse Delete(int id)
        {
            return Framework.CallRestFunction<DeleteResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "Delete", new DeleteRequest
               {
                   Token = Framework.AuthenticationToken,
                   Id = id
               });
        }

        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.OrderItemInfo orderItem)
        {
            return Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest
               {
                   Token = Framework.AuthenticationToken,
                   OrderItem = orderItem
               });
        }

        /// <summary>
        /// Sends the same request as the async form; the array is neither copied nor validated here
        /// before sending.
        /// </summary>
        public GetListByMultipleLaboratoryOrderIdsResponse GetListByMultipleLaboratoryOrderIds(int[] laboratoryOrderIds)
        {
            return Framework.CallRestFunction<GetListByMultipleLaboratoryOrderIdsResponse>(RemoteImplementationType.Service, 1,
               RemoteControllerName, "GetListByMultipleLaboratoryOrderIds", new GetListByMultipleLaboratoryOrderIdsRequest
               {
                   Token = Framework.AuthenticationToken,
                   LaboratoryOrderIds = laboratoryOrderIds
               });

        }

    }
}
