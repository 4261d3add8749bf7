using System;

using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.Device;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Client for the remote "Device" controller. Every call goes through the shared framework and
    /// carries its current session token, so calls made before a session exists or after it ends
    /// send whatever token the framework holds at that moment.
    /// </summary>
    public class RestDevice : IDevice
    {
        /// <summary>
        /// Controller segment of every remote route in this class. Renaming it redirects all calls
        /// made here.
        /// </summary>
        private const string RemoteControllerName = "Device";

        /// <summary>
        /// The shared framework supplies both the transport and the token. It is set once in the
        /// constructor and can never be replaced from outside.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Only code in this assembly can create the client, so it is always tied to a framework
        /// that already exists.
        /// </summary>
        internal RestDevice(RestCoreFramework framework)
        {
            // A missing framework is rejected here, so no call can fail later on a null reference.
            if (framework == null)
            {
                throw new ArgumentNullException("framework");
            }

            Framework = framework;
        }


        /// <summary>
        /// Searches for a device by its unique primary key Id
        /// </summary>
        /// <param name="deviceId">Primary key field Id of the device</param>
        /// <returns>
        /// <para>The resulting device as <b>DeviceInfo</b></para>
        /// </returns>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/device/getById)</para>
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
        ///				// Retrieve a device
        ///				Core.Service.V1.Device.GetByIdResponse response = connector.Device.GetById(2);
        ///				
        ///				// Access the device
        ///				Core.Service.V1.Device.GetByIdResponse.DeviceInfo device = response.Device;
        ///				
        ///				// Work with device
        ///				
        ///			}
        ///		}
        /// }
        /// </code>
        public GetByIdResponse GetById(int deviceId)
        {
            // The token is read from the framework on every call rather than cached, so a renewed
            // session applies to the next call. The service implementation type, version 1 and the
            // action name together pick the remote route.
            return Framework.CallRestFunction<GetByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    DeviceId = deviceId
                });
        }


        /// <summary>
        /// Gets a list of all stored devices
        /// </summary>
        /// <returns>
        /// <para>The resulting list of devices as entry set <b>DeviceInfo</b></para>
        /// </returns>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/device/getList)</para>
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
        ///				// Retrieve list of devices
        ///				Core.Service.V1.Device.GetListResponse response = connector.Device.GetList();
        ///				
        ///				// Enumerate over all entries in the list
        ///				foreach (var device in response.Device)
        ///				{
        ///					// Work with device
        ///				}
        ///			}
        ///		}
        /// }
        /// </code>
        public GetListResponse GetList()
        {
            // The token is the only thing sent, so the list is limited only by what the service
            // allows this session.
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
        /// Gets a list of devices, identified by their unique primary keys Id
        /// </summary>
        /// <param name="deviceIds">Array of primary key values Id of the devices</param>
        /// <returns>
        /// <para>The resulting list of devices as entry set <b>DeviceInfo</b></para>
        /// </returns>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/device/getListById)</para>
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
        ///				// Request list of devices
        ///				Core.Service.V1.Device.GetListByIdResponse response = connector.Device.GetListById(new int[] { 1, 2, 3 });
        ///				
        ///				// Enumerate over all entries in the list
        ///				foreach (var device in response.Devices)
        ///				{
        ///					// Work with device
        ///				}
        ///			}
        ///		}
        /// }
        /// </code>
        public GetListByIdResponse GetListById(int[] deviceIds)
        {
            // The id array is passed through unchanged. Checking for null or empty arrays and for
            // duplicate ids is left to the service.
            return Framework.CallRestFunction<GetListByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListById",
                new GetListByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    DeviceIds = deviceIds
                });
        }

        #region Task-based Asynchronous Pattern 

        /// <summary>
        /// ASYNC
        /// Searches for a device by its unique primary key Id
        /// </summary>
        /// <param name="deviceId">Primary key field Id of the device</param>
        /// <returns>
        /// <para>The resulting device as <b>DeviceInfo</b></para>
        /// </returns>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/device/getById)</para>
        /// </remarks>
        public async Task<GetByIdResponse> GetByIdAsync(int deviceId)
        {
            // This has the same route and payload as the blocking GetById, so both forms must
            // change together.
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    DeviceId = deviceId
                });
        }


        /// <summary>
        /// ASYNC
        /// Gets a list of all stored devices
        /// </summary>
        /// <returns>
        /// <para>The resulting list of devices as entry set <b>DeviceInfo</b></para>
        /// </returns>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/device/getList)</para>
        /// </remarks>
        public async Task<GetListResponse> GetListAsync()
        {
            // This has the same route and payload as the blocking GetList.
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


        /// <summary>
        /// ASYNC
        /// Gets a list of devices, identified by their unique primary keys Id
        /// </summary>
        /// <param name="deviceIds">Array of primary key values Id of the devices</param>
        /// <returns>
        /// <para>The resulting list of devices as entry set <b>DeviceInfo</b></para>
        /// </returns>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/device/getListById)</para>
        /// </remarks>
        public async Task<GetListByIdResponse> GetListByIdAsync(int[] deviceIds)
        {
            // This has the same route and payload as the blocking GetListById. The array is sent
            // as given.
            return await Framework.CallRestFunctionAsync<GetListByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListById",
                new GetListByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    DeviceIds = deviceIds
                });
        }

        #endregion
    }
}
