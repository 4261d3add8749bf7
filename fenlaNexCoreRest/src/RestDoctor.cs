/*
 * Wraps the doctor actions of the remote service as pairs of asynchronous and blocking methods
 * that all follow one pattern: build a request object holding the framework's current
 * AuthenticationToken plus the call's arguments, then hand it to the bound RestCoreFramework with
 * implementation type Service, version 1 and controller "Doctor". The framework resolves
 * "service/v1/Doctor/<action>" against its Server URI, POSTs the request as UTF-8 JSON and
 * deserializes the reply into the given response type. The token is read at each call, so whatever
 * value the framework holds at that moment is sent.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.Doctor;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// A REST based implementation for doctor specific functionality.
    /// </summary>
    public class RestDoctor : IDoctor
    {
        /// <summary>
        /// Gets the remote controller name used by the doctor service.
        /// </summary>
        private const string RemoteControllerName = "Doctor";

        /// <summary>
        /// Sends the doctor record as DoctorInfo. It uses the same nested type that GetById
        /// returns, so a record fetched with GetById can be passed here or to Update unchanged.
        /// </summary>
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.DoctorInfo doctor)
        {
            // Failures from the framework, including a WebException from the request or response,
            // reach the caller unchanged; the framework raises its end-of-activity event in a
            // finally block, so begin and end events stay paired even when this throws.
            return await this.Framework.CallRestFunctionAsync<CreateByTemplateResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "CreateByTemplate",
                new CreateByTemplateRequest
                    {
                        Token = this.Framework.AuthenticationToken,
                        DoctorInfo = doctor
                    });
        }

        /// <summary>
        /// The id is placed in the request's DoctorId field. It is not checked here, so zero or a
        /// negative value goes to the server as is.
        /// </summary>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            return await this.Framework.CallRestFunctionAsync<GetByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = this.Framework.AuthenticationToken,
                    DoctorId = id
                });
        }

        /// <summary>
        /// The two ids travel in separate named fields, DoctorId and SenderId, so swapping the
        /// arguments yields a wrong lookup rather than an error.
        /// </summary>
        public async Task<GetDoctorStampByDoctorIdAndSenderIdResponse> GetDoctorStampByDoctorIdAndSenderIdAsync(int doctorId, int senderId)
        {
            return await this.Framework.CallRestFunctionAsync<GetDoctorStampByDoctorIdAndSenderIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetDoctorStampByDoctorIdAndSenderId",
                new GetDoctorStampByDoctorIdAndSenderIdRequest()
                    {
                        Token = this.Framework.AuthenticationToken,
                        DoctorId = doctorId,
                        SenderId = senderId
                    });
        }

        /// <summary>
        /// The request carries only the token; no filter or paging values are sent.
        /// </summary>
        public async Task<GetListResponse> GetListAsync()
        {
            return await this.Framework.CallRestFunctionAsync<GetListResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetList",
                new GetListRequest()
                {
                    Token = this.Framework.AuthenticationToken
                });
        }

        /// <summary>
        /// The lanr string is forwarded without a null or format check; any validation happens on
        /// the server.
        /// </summary>
        public async Task<GetListByLanrResponse> GetListByLanrAsync(string lanr)
        {
            return await this.Framework.CallRestFunctionAsync<GetListByLanrResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByLanr",
                new GetListByLanrRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    Lanr = lanr
                });
        }

        /// <summary>
        /// Sends the sender id in the SenderId field of the request.
        /// </summary>
        public async Task<GetListBySenderIdResponse> GetListBySenderIdAsync(int senderId)
        {
            return await this.Framework.CallRestFunctionAsync<GetListBySenderIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListBySenderId",
                new GetListBySenderIdRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    SenderId = senderId
                });
        }

        /// <summary>
        /// Unlike CreateByTemplate, this targets the "Update" action with the same DoctorInfo
        /// shape.
        /// </summary>
        public async Task<UpdateResponse> UpdateAsync(GetByIdResponse.DoctorInfo doctor)
        {
            return await this.Framework.CallRestFunctionAsync<UpdateResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "Update",
                new UpdateRequest()
                    {
                        Token = this.Framework.AuthenticationToken,
                        DoctorInfo = doctor
                    });
        }

        /// <summary>
        /// Gets the framework this implementation is bound to.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RestDoctor"/> class.
        /// </summary>
        /// <param name="framework">
        /// The framework.
        /// </param>
        internal RestDoctor(RestCoreFramework framework)
        {
            // Every method dereferences Framework for both the call and the token, so a missing
            // framework is rejected here instead of failing on the first call.
            if (framework == null)
            {
                throw new System.ArgumentNullException("framework");
            }

            // The private setter keeps this instance bound to one framework, which creates it
            // lazily through its Doctor property and reuses it afterwards.
            this.Framework = framework;
        }

        /// <summary>
        /// Blocking counterpart of CreateByTemplateAsync. The framework waits on the request and
        /// response tasks with GetAwaiter().GetResult(), so the calling thread is held until the
        /// whole reply has been read and deserialized.
        /// </summary>
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.DoctorInfo doctor)
        {
            return this.Framework.CallRestFunction<CreateByTemplateResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "CreateByTemplate",
                new CreateByTemplateRequest
                    {
                        Token = this.Framework.AuthenticationToken,
                        DoctorInfo = doctor
                    });
        }

        public GetByIdResponse GetById(int id)
        {
            return this.Framework.CallRestFunction<GetByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = this.Framework.AuthenticationToken,
                    DoctorId = id
                });
        }

        public GetDoctorStampByDoctorIdAndSenderIdResponse GetDoctorStampByDoctorIdAndSenderId(int doctorId, int senderId)
        {
            // Builds the same request as GetDoctorStampByDoctorIdAndSenderIdAsync; the action
            // names and request shapes of each blocking method must stay in step with its async
            // twin.
            return this.Framework.CallRestFunction<GetDoctorStampByDoctorIdAndSenderIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetDoctorStampByDoctorIdAndSenderId",
                new GetDoctorStampByDoctorIdAndSenderIdRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    DoctorId = doctorId,
                    SenderId = senderId
                });
        }

        public GetListResponse GetList()
        {
            return this.Framework.CallRestFunction<GetListResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetList",
                new GetListRequest()
                {
                    Token = this.Framework.AuthenticationToken
                });
        }

        public GetListByLanrResponse GetListByLanr(string lanr)
        {
            return this.Framework.CallRestFunction<GetListByLanrResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByLanr",
                new GetListByLanrRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    Lanr = lanr
                });
        }

        public GetListBySenderIdResponse GetListBySenderId(int senderId)
        {
            return this.Framework.CallRestFunction<GetListBySenderIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListBySenderId",
                new GetListBySenderIdRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    SenderId = senderId
                });
        }

        public UpdateResponse Update(GetByIdResponse.DoctorInfo doctor)
        {
            // Any exception thrown during the call surfaces directly here, not wrapped in a task.
            return this.Framework.CallRestFunction<UpdateResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "Update",
                new UpdateRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    DoctorInfo = doctor
                });
        }
    }
}
