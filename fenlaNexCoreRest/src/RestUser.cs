using System;

using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.User;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Client for the remote "User" controller. The awaitable methods come first and the blocking
    /// ones second, and each pair shares its route and payload.
    /// </summary>
    public class RestUser : IUser
    {
        #region Task-based Asynchronous Pattern

        /// <summary>
        /// ASYNC
        /// Searches for a user
        /// </summary>
        /// <param name="userId">Primary key field Id of the user</param>
        /// <returns>
        /// <para>The resulting user as <b>UserInfo</b></para>
        /// </returns>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/user/getById)</para>
        /// </remarks>
        public async Task<GetByIdResponse> GetByIdAsync(int userId)
        {
            // This has the same route and payload as the blocking GetById. The user is picked only
            // by the id.
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    UserId = userId
                });
        }


        /// <summary>
        /// ASYNC
        /// Returns information about the currently logged in user
        /// </summary>
        /// <returns>
        /// <para>The current user as <b>UserInfo</b></para>
        /// </returns>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/user/getCurrent)</para>
        /// </remarks>
        public async Task<GetCurrentResponse> GetCurrentAsync()
        {
            // No user id is sent. The service resolves the user from the token alone, so the
            // result follows whichever session the framework currently holds.
            return await Framework.CallRestFunctionAsync<GetCurrentResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetCurrent",
                new GetCurrentRequest
                {
                    Token = Framework.AuthenticationToken
                });
        }
        
        
        // ASYNC
        public async Task<GetListResponse> GetListAsync()
        {
            // This has the same route and payload as the blocking GetList. Only the token is sent.
            return await Framework.CallRestFunctionAsync<GetListResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetList",
                new GetListRequest
                {
                    Token = Framework.AuthenticationToken
                });
        }

        
        // ASYNC
        public async Task<GetListOnlineResponse> GetListOnlineAsync()
        {
            // This has the same route and payload as the blocking GetListOnline. Only the token is
            // sent.
            return await Framework.CallRestFunctionAsync<GetListOnlineResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListOnline",
                new GetListOnlineRequest
                {
                    Token = Framework.AuthenticationToken
                });
        }

        #endregion

        /// <summary>
        /// Controller segment of every route in this class. Although it is declared after the async
        /// methods, it is a constant, so declaration order does not matter.
        /// </summary>
        private const string RemoteControllerName = "User";

        /// <summary>
        /// The shared framework supplies the transport and the token. It is set only by the
        /// constructor.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Only code in this assembly can create the client, so it is always tied to an existing
        /// framework.
        /// </summary>
        internal RestUser(RestCoreFramework framework)
        {
            // A null framework is rejected immediately instead of failing on the first call.
            if (framework == null)
            {
                throw new ArgumentNullException("framework");
            }

            Framework = framework;
        }

  


        /// <summary>
        /// Searches for a user
        /// </summary>
        /// <param name="userId">Primary key field Id of the user</param>
        /// <returns>
        /// <para>The resulting user as <b>UserInfo</b></para>
        /// </returns>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/user/getById)</para>
        /// </remarks>
        /// <code>
        /// using Valrafen.Core.Api;
        /// using Valrafen.Core.Api.Connector;
        /// 
        /// namespace ExampleProject
        /// {
        ///		public class Program
        ///		{
        ///			public static void Main()
        ///			{
        ///				// Create a connector to Api
        ///				IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///				connector.BeginSession("Username", "Password", "INFO");
        ///				
        ///				// Retrieve a user
        ///				Core.Service.V1.User.GetByIdResponse response = connector.User.GetById(2);
        ///				
        ///				// Access the user
        ///				Core.Service.V1.User.GetByIdResponse.UserInfo user = response.User;
        ///				
        ///				// Work with user
        ///				
        ///			}
        ///		}
        /// }
        /// </code>
        public GetByIdResponse GetById(int userId)
        {
            // The token is read at call time, so a renewed session is picked up without recreating
            // this client.
            return Framework.CallRestFunction<GetByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    UserId = userId
                });
        }


        /// <summary>
        /// Returns information about the currently logged in user
        /// </summary>
        /// <returns>
        /// <para>The current user as <b>UserInfo</b></para>
        /// </returns>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/user/getCurrent)</para>
        /// </remarks>
        /// <code>
        /// using Valrafen.Core.Api.Connector;
        /// 
        /// namespace ExampleProject
        /// {
        ///		public class Program
        ///		{
        ///			public static void Main()
        ///			{
        ///				// Create a connector to Api
        ///				IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///				connector.BeginSession("Username", "Password", "INFO");
        ///				
        ///				// Retrieve the currently logged in user
        ///				Core.Service.V1.User.GetCurrentResponse response = connector.User.GetCurrent();
        ///				
        ///				// Access the user
        ///				Core.Service.V1.User.GetCurrentResponse.UserInfo user = response.User;
        ///				
        ///				// Work with user
        ///			}
        ///		}
        /// }
        /// </code>
        public GetCurrentResponse GetCurrent()
        {
            // The user is resolved on the service side from the token alone.
            return Framework.CallRestFunction<GetCurrentResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetCurrent",
                new GetCurrentRequest
                {
                    Token = Framework.AuthenticationToken
                });
        }
        // Sync
        public GetListResponse GetList()
        {
            // Only the token is sent, and the result depends on the current session.
            return Framework.CallRestFunction<GetListResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetList",
                new GetListRequest
                {
                    Token = Framework.AuthenticationToken
                });
        }

        /// <summary>
        /// This differs from GetList only in the action name, so the service decides which users
        /// count as online.
        /// </summary>
        public GetListOnlineResponse GetListOnline()
        {
            // Only the token is sent. This shares its route with GetListOnlineAsync.
            return Framework.CallRestFunction<GetListOnlineResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListOnline",
                new GetListOnlineRequest
                {
                    Token = Framework.AuthenticationToken
                });
        }
    }
}
