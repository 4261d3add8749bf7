/*
 * Gives client code access to laboratory orders by forwarding each call to the "LaboratoryOrder"
 * controller of the V1 service through a shared RestCoreFramework. Each method builds a request
 * from the V1 LaboratoryOrder namespace and stamps it with the framework's current authentication
 * token. It then returns the typed response from CallRestFunction or CallRestFunctionAsync. Every
 * operation comes as a blocking method followed by an awaitable one that sends the same action
 * name and payload, so a change to one must be repeated in its partner.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.LaboratoryOrder;
using System;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Implements ILaboratoryOrder, and its only state is the framework reference, so all transport
    /// and token details come from that object.
    /// </summary>
    public class RestLaboratoryOrder : ILaboratoryOrder
    {
        #region Fields

        /// <summary>
        /// Controller segment for every call here, and every action in this class targets the V1
        /// service.
        /// </summary>
        private const string RemoteControllerName = "LaboratoryOrder";

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only in the constructor, so it stays non-null once the object exists.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// The constructor is internal, so instances are created inside this assembly and receive
        /// the framework that every call goes through.
        /// </summary>
        internal RestLaboratoryOrder(RestCoreFramework framework)
        {
            // Failing fast on null lets every method use Framework without its own null check.
            if (framework == null)
            {
                throw new ArgumentNullException("framework");
            }
            Framework = framework;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads one order by id, sent as LaboratoryOrderId. The nested LaboratoryOrderInfo is the
        /// shape UpdateById and CreateByTemplate take, so a fetched order can be edited and sent
        /// back.
        /// </summary>
        public GetByIdResponse GetById(Int32 id)
        {
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service,
                ApiVersion.Version1, RemoteControllerName, "GetById", new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryOrderId = id
                });
        }

        /// <summary>
        /// Awaitable form of GetById, with the same action and request.
        /// </summary>
        public async Task<GetByIdResponse> GetByIdAsync(Int32 id)
        {
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1, RemoteControllerName, "GetById", new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryOrderId = id
                });
        }

        /// <summary>
        /// Lists orders matching the given ListFilter, which is passed through without a local
        /// check, so a null filter reaches the remote side unchanged.
        /// </summary>
        public GetListResponse GetList(ListFilter filter)
        {
            return Framework.CallRestFunction<GetListResponse>(RemoteImplementationType.Service,
                ApiVersion.Version1, RemoteControllerName, "GetList", new GetListRequest
                {
                    Token = Framework.AuthenticationToken,
                    Filter = filter
                });
        }
        
        /// <summary>
        /// Awaitable form of GetList, forwarding the filter the same way.
        /// </summary>
        public async Task<GetListResponse> GetListAsync(ListFilter filter)
        {
            return await Framework.CallRestFunctionAsync<GetListResponse>(RemoteImplementationType.Service,
                ApiVersion.Version1, RemoteControllerName, "GetList", new GetListRequest
                {
                    Token = Framework.AuthenticationToken,
                    Filter = filter
                });
        }

        /// <summary>
        /// Lists the laboratory orders tied to one order, keyed by OrderId rather than by a
        /// laboratory order id.
        /// </summary>
        public GetListByOrderIdResponse GetListByOrderId(Int32 orderId)
        {
            return Framework.CallRestFunction<GetListByOrderIdResponse>(RemoteImplementationType.Service, ApiVersion.Version1, RemoteControllerName, "GetListByOrderId", new GetListByOrderIdRequest
            {
                Token = Framework.AuthenticationToken,
                OrderId = orderId

            });
        }

        /// <summary>
        /// Awaitable form of GetListByOrderId.
        /// </summary>
        public async Task<GetListByOrderIdResponse> GetListByOrderIdAsync(Int32 orderId)
        {
            return await Framework.CallRestFunctionAsync<GetListByOrderIdResponse>(
                RemoteImplementationType.Service, ApiVersion.Version1, RemoteControllerName, "GetListByOrderId", new GetListByOrderIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    OrderId = orderId
                });
        }

        /// <summary>
        /// Finds a single order by its order number, narrowed by laboratory and patient, with all
        /// three values sent together in one request.
        /// </summary>
        public GetByOrderNoResponse GetByOrderNo(Int32 laboratoryId, String orderNo, Int32 patientId)
        {
            return Framework.CallRestFunction<GetByOrderNoResponse>(RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "GetByOrderNo", new GetByOrderNoRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    OrderNo = orderNo,
                    PatientId = patientId
                });
        }

        /// <summary>
        /// Awaitable form of GetByOrderNo.
        /// </summary>
        public async Task<GetByOrderNoResponse> GetByOrderNoAsync(Int32 laboratoryId, String orderNo, Int32 patientId)
        {
           return await Framework.CallRestFunctionAsync<GetByOrderNoResponse>(RemoteImplementationType.Service, ApiVersion.Version1,
                RemoteControllerName, "GetByOrderNo", new GetByOrderNoRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    OrderNo = orderNo,
                    PatientId = patientId
                });
        }

        /// <summary>
        /// Sends an edited order record to UpdateById in the LaboratoryOrder property.
        /// </summary>
        public UpdateByIdResponse UpdateById(GetByIdResponse.LaboratoryOrderInfo laboratoryOrder)
        {
            return Framework.CallRestFunction<UpdateByIdResponse>(RemoteImplementationType.Service,
                ApiVersion.Version1, RemoteControllerName, "UpdateById", new UpdateByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryOrder = laboratoryOrder
                });
        }


        /// <summary>
        /// Awaitable form of UpdateById.
        /// </summary>
        public async Task<UpdateByIdResponse> UpdateByIdAsync(GetByIdResponse.LaboratoryOrderInfo laboratoryOrder)
        {
            return await Framework.CallRestFunctionAsync<UpdateByIdResponse>(RemoteImplementationType.Service,
                ApiVersion.Version1, RemoteControllerName, "UpdateById", new UpdateByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryOrder = laboratoryOrder
                });
        }


        /// <summary>
        /// Creates an order from the given record used as a template, with the record placed in the
        /// same LaboratoryOrder property that UpdateById uses.
        /// </summary>
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.LaboratoryOrderInfo laboratoryOrder)
        {
            return Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service,
                ApiVersion.Version1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryOrder = laboratoryOrder
                });
        }

        /// <summary>
        /// Awaitable form of CreateByTemplate.
        /// </summary>
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.LaboratoryOrderInfo laboratoryOrder)
        {
            return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service,
                ApiVersion.Version1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryOrder = laboratoryOrder
                });
        }

        /// <summary>
        /// Works like GetByOrderNo but sends no patient id and calls the GetListByOrderNo action,
        /// which returns a list response type.
        /// </summary>
        public GetListByOrderNoResponse GetListByOrderNo(Int32 laboratoryId, String orderNo)
        {
            return Framework.CallRestFunction<GetListByOrderNoResponse>(RemoteImplementationType.Service,
                ApiVersion.Version1, RemoteControllerName, "GetListByOrderNo", new GetListByOrderNoRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    OrderNo = orderNo
                });
        }

        /// <summary>
        /// Awaitable form of GetListByOrderNo.
        /// </summary>
        public async Task<GetListByOrderNoResponse> GetListByOrderNoAsync(Int32 laboratoryId, String orderNo)
        {
            return await Framework.CallRestFunctionAsync<GetListByOrderNoResponse>(RemoteImplementationType.Service,
                ApiVersion.Version1, RemoteControllerName, "GetListByOrderNo", new GetListByOrderNoRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    OrderNo = orderNo
                });
        }
        #endregion
    }
}
