/*
 * Forwards method operations to the remote "Method" controller over REST and adds no local logic.
 * Each call builds a typed request inline, puts the framework's current authentication token and
 * the caller's argument into it, and passes it to RestCoreFramework with the Service
 * implementation type, v1Production, the controller name and an action string. The typed response
 * is returned unchanged. Async and blocking variants use identical action names and request
 * shapes, and both rely on the framework reference set once by the internal constructor.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.Method;
using System;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    ///<inheritdoc cref="IMethod"/>
    public class RestMethod : IMethod
    {
        /// <summary>
        /// Stores the name of the controller, served on the remote
        /// </summary>
        private const string RemoteControllerName = "Method";

        /// <inheritdoc />
        public async Task<GetByIdResponse> GetByIdAsync(int methodId)
        {
            // The method id goes into a request field named Id rather than MethodId. For example,
            // GetByIdAsync(5) sends Id 5 with the token to the "GetById" action of the "Method"
            // controller.
            var result = await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service,
                                                                                ServiceVersion.v1Production,
                                                                                RemoteControllerName,
                                                                                "GetById",
                                                                                new GetByIdRequest { Token = Framework.AuthenticationToken, Id = methodId});

            return result;
        }


        /// <inheritdoc />
        public async Task<UpdateResponse> UpdateAsync(GetByIdResponse.MethodInfo method)
        {
            // The action here is "Update", not "UpdateById" as in the other controllers. The whole
            // MethodInfo is sent, so the record to change is identified only by what that object
            // holds.
            var result = await Framework.CallRestFunctionAsync<UpdateResponse>(RemoteImplementationType.Service,
                                                                               ServiceVersion.v1Production,
                                                                               RemoteControllerName,
                                                                               "Update",
                                                                               new UpdateRequest{ Token = Framework.AuthenticationToken, Method = method });

            return result;
        }

        /// <inheritdoc />
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.MethodInfo method)
        {
            // The MethodInfo passed in is used as the template and forwarded untouched.
            var result = await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service,
                                                                                         ServiceVersion.v1Production,
                                                                                         RemoteControllerName,
                                                                                         "CreateByTemplate",
                                                                                         new CreateByTemplateRequest{ Token = Framework.AuthenticationToken, Method = method });

            return result;
        }

        /// <inheritdoc />
        public async Task<GetListByRequestIdResponse> GetListByRequestIdAsync(int requestId)
        {
            // This lists methods for a request id, which goes into RequestId. The token is read
            // from Framework at call time.
            var result = await Framework.CallRestFunctionAsync<GetListByRequestIdResponse>(RemoteImplementationType.Service,
                                                                                           ServiceVersion.v1Production,
                                                                                           RemoteControllerName,
                                                                                           "GetListByRequestId",
                                                                                           new GetListByRequestIdRequest { Token = Framework.AuthenticationToken, RequestId = requestId});

            return result;
        }

        /// <inheritdoc />
        public async Task<DeleteByIdResponse> DeleteByIdAsync(int methodId)
        {
            // Unlike the deletions in the Localization and Material classes, this one takes only
            // an int, sent in the Id field, and does not need a full MethodInfo object.
            var result = await Framework.CallRestFunctionAsync<DeleteByIdResponse>(RemoteImplementationType.Service,
                                                                                   ServiceVersion.v1Production,
                                                                                   RemoteControllerName,
                                                                                   "DeleteById",
                                                                                   new DeleteByIdRequest { Token = Framework.AuthenticationToken, Id = methodId});

            return result;
        }


        /// <summary>
        /// Get the Framework associated with this object instance
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Create a new RestMethod by providing a framework
        /// </summary>
        internal RestMethod(RestCoreFramework framework)
        {
            // Rejecting null here lets every method use Framework without its own check. The
            // property has a private setter and is assigned only in this constructor. Because the
            // constructor is internal, callers outside this assembly cannot create instances with
            // new.
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }

            Framework = framework;
        }

        /// <inheritdoc />
        public GetByIdResponse GetById(int methodId)
        {
            // The blocking variants mirror the async ones but call CallRestFunction and return the
            // response directly. Any change to an action name or request field must be repeated in
            // both halves.
            var result = Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service,
                                                                     ServiceVersion.v1Production,
                                                                     RemoteControllerName,
                                                                     "GetById",
                                                                     new GetByIdRequest { Token = Framework.AuthenticationToken, Id = methodId});

            return result;
        }

        /// <inheritdoc />
        public UpdateResponse Update(GetByIdResponse.MethodInfo method)
        {
            // This uses the same "Update" action string and whole-object request as UpdateAsync.
            var result = Framework.CallRestFunction<UpdateResponse>(RemoteImplementationType.Service,
                                                                    ServiceVersion.v1Production,
                                                                    RemoteControllerName,
                                                                    "Update",
                                                                    new UpdateRequest{ Token = Framework.AuthenticationToken, Method = method });

            return result;
        }

        /// <inheritdoc />
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.MethodInfo method)
        {
            // The template MethodInfo is passed through unchanged.
            var result = Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service,
                                                                              ServiceVersion.v1Production,
                                                                              RemoteControllerName,
                                                                              "CreateByTemplate",
                                                                              new CreateByTemplateRequest{ Token = Framework.AuthenticationToken, Method = method }); 

            return result;
        }

        /// <inheritdoc />
        public GetListByRequestIdResponse GetListByRequestId(int requestId)
        {
            // The request id is sent as RequestId, exactly as in GetListByRequestIdAsync.
            var result = Framework.CallRestFunction<GetListByRequestIdResponse>(RemoteImplementationType.Service,
                                                                                ServiceVersion.v1Production,
                                                                                RemoteControllerName,
                                                                                "GetListByRequestId",
                                                                                new GetListByRequestIdRequest { Token = Framework.AuthenticationToken, RequestId = requestId});

            return result;
        }

        /// <inheritdoc />
        public DeleteByIdResponse DeleteById(int methodId)
        {
            // Only the int id is sent, in the Id field.
            var result = Framework.CallRestFunction<DeleteByIdResponse>(RemoteImplementationType.Service,
                                                                        ServiceVersion.v1Production,
                                                                        RemoteControllerName,
                                                                        "DeleteById",
                                                                        new DeleteByIdRequest { Token = Framework.AuthenticationToken, Id = methodId});

            // The response is returned as received, without inspection.
            return result;
        }
    }
}
