using System;
using System.Threading.Tasks;

using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.LaboratoryTest;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Client for the remote "LaboratoryTest" controller. The awaitable methods come first and the
    /// blocking ones after, and each pair shares its route and payload.
    /// </summary>
    public class RestLaboratoryTest : ILaboratoryTest
    {
        #region Task-based Asynchronous Pattern

        /// <summary>
        /// ASYNC
        /// Returns detailed information about all associated laboratory tests
        /// </summary>
        /// <param name="requestId">The request id to which the laboratory tests are associated</param>
        /// <remarks>
        /// <para>
        /// <b>Updates:</b> v1.13.0 (http/v1/LaboratoryTest/getListByRequestId)
        /// </para>
        /// </remarks>
        public async Task<GetListByRequestIdResponse> GetListByRequestIdAsync(int requestId)
        {
            // Tests are looked up by the request they belong to. Only the request id and the token
            // are sent.
            return await Framework.CallRestFunctionAsync<GetListByRequestIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByRequestId",
                new GetListByRequestIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    RequestId = requestId
                });
        }


        /// <summary>
        /// ASYNC
        /// Returns detailed information about a laboratory test
        /// </summary>
        /// <param name="id">The id of the laboratory test</param>
        /// <remarks>
        /// <para>       
        /// <b>Updates:</b> v1.13.0 (http/v1/LaboratoryTest/getById)
        /// </para>
        /// </remarks>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            // The id is sent as LaboratoryTestId.
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryTestId = id
                });
        }


        /// <summary>
        /// ASYNC
        /// Returns detailed information about a laboratory test
        /// </summary>
        /// <param name="laboratoryId">The laboratory id</param>
        /// <param name="ident">The lab test id</param>
        /// <remarks>
        /// <para>    
        /// <b>Updates:</b> v1.13.0 (http/v1/LaboratoryTest/getByIdent)
        /// </para>
        /// </remarks>
        public async Task<GetByIdentResponse> GetByIdentAsync(int laboratoryId, string ident)
        {
            // The ident string is sent as TestIdent together with the laboratory id. Both are
            // needed to identify the test.
            return await Framework.CallRestFunctionAsync<GetByIdentResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetByIdent",
                new GetByIdentRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    TestIdent = ident
                });
        }


        /// <summary>
        /// ASYNC
        /// Creates a new laboratory test using it's template
        /// </summary>
        /// <param name="laboratoryTest">The LaboratoryTestInfo object template from a the getById method.</param>
        /// <remarks>
        /// <para>
        /// <b>Updates:</b> v1.13.0 (http/v1/LaboratoryTest/createByTemplate)
        /// </para>
        /// </remarks>
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.LaboratoryTestInfo laboratoryTest)
        {
            // The request carries the token and the template.
            return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "CreateByTemplate",
                new CreateByTemplateRequest() { Token = Framework.AuthenticationToken, LaboratoryTest = laboratoryTest }
                );
        }


        /// <summary>
        /// ASYNC
        /// Adds a laboratory request to a laboratory test
        /// </summary>
        /// <param name="laboratoryTestId">Id of an existing laboratory test object</param>
        /// <param name="laboratoryRequestId">Id of an existing laboratory request object</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/LaboratoryTest/addLaboratoryRequest)</para>
        /// </remarks>
        public async Task<AddLaboratoryRequestResponse> AddLaboratoryRequestAsync(int laboratoryTestId, int laboratoryRequestId)
        {
            // The test id comes first and the request id second. Swapping the two ints still
            // compiles.
            return await Framework.CallRestFunctionAsync<AddLaboratoryRequestResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "AddLaboratoryRequest",
                new AddLaboratoryRequestRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryTestId = laboratoryTestId,
                    LaboratoryRequestId = laboratoryRequestId
                });
        }


        /// <summary>
        /// ASYNC
        /// Changes the details of a laboratory test.
        /// </summary>
        /// <param name="laboratoryTest">The new details of the laboratory test. Use the LaboratoryTestInfo object from the getById request to modify.</param>
        public async Task<UpdateByIdResponse> UpdateByIdAsync(GetByIdResponse.LaboratoryTestInfo laboratoryTest)
        {
            // The whole test object is sent as LaboratoryTest, so every field it carries goes to
            // the service.
            return await Framework.CallRestFunctionAsync<UpdateByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "UpdateById",
                new UpdateByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryTest = laboratoryTest
                });
        }

        #endregion

        /// <summary>
        /// Controller segment shared by every route in this class.
        /// </summary>
        private const string RemoteControllerName = "LaboratoryTest";


        /// <summary>
        /// The shared framework supplies the transport and the token. It is set only by the
        /// constructor.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Only code in this assembly can create the client, so it is always bound to a framework.
        /// </summary>
        internal RestLaboratoryTest(RestCoreFramework framework)
        {
            // A null framework is rejected here instead of failing on the first call.
            if (framework == null)
            {
                throw new ArgumentNullException("framework");
            }

            Framework = framework;
        }


        /// <summary>
        /// Returns detailed information about all associated laboratory tests
        /// </summary>
        /// <param name="requestId">The request id to which the laboratory tests are associated</param>
        /// <remarks>
        /// <para>
        /// <b>Updates:</b> v1.13.0 (http/v1/LaboratoryTest/getListByRequestId)
        /// </para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// using System.Collections.Generic;
        /// using System.Linq;
        /// using fenlaNex.Core.Service.V1.Request;
        /// 
        /// namespace GetListByRequestIdExample
        /// {
        ///     public class GetListByRequestIdExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // create connector and login to fenlaNex
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // perform the operation
        ///             var request = connector.Request.GetList().Requests[0];
        ///             Core.Service.V1.LaboratoryTest.GetListByRequestIdResponse response = connector.LaboratoryTest.GetListByRequestId(request.Id); 
        /// 
        ///             // Display the results
        ///             foreach (GetByIdResponse.LaboratoryTestInfo labTest in response.LaboratoryTests)
        ///             {
        ///                 Console.WriteLine("Id: " + labTest.Id);
        ///                 Console.WriteLine("Name: " + labTest.FullName);
        ///             }
        ///             
        ///             Console.WriteLine("Finished.");
        ///             Console.WriteLine("Press any key to close.");
        ///             Console.ReadKey();
        /// 
        ///             // Exit and return to caller (normally windows)
        ///             connector.EndSession();
        ///             return;
        ///         }
        ///     }
        /// }
        /// </code>
        public GetListByRequestIdResponse GetListByRequestId(int requestId)
        {
            // Only the request id and the token are sent. This is the blocking twin of
            // GetListByRequestIdAsync.
            return Framework.CallRestFunction<GetListByRequestIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByRequestId",
                new GetListByRequestIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    RequestId = requestId
                });
        }


        /// <summary>
        /// Returns detailed information about a laboratory test
        /// </summary>
        /// <param name="id">The id of the laboratory test</param>
        /// <remarks>
        /// <para>       
        /// <b>Updates:</b> v1.13.0 (http/v1/LaboratoryTest/getById)
        /// </para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// using System.Collections.Generic;
        /// using System.Linq;
        /// using fenlaNex.Core.Service.V1.Request;
        /// 
        /// namespace GetByIdExample
        /// {
        ///     public class GetByIdExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to fenlaNex
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Perform the operation
        ///             var id = connector.Request.GetList().Requests[0].LaboratoryTests[0].Id;
        ///             Core.Service.V1.LaboratoryTest.GetByIdResponse response =
        ///                 connector.LaboratoryTest.GetById(id); 
        /// 
        ///             // Display the results
        ///             Core.Service.V1.LaboratoryTest.GetByIdResponse.LaboratoryTestInfo returnedLaboratoryTest = response.LaboratoryTest;
        ///             Console.WriteLine("Id: " + returnedLaboratoryTest.Id);
        ///             Console.WriteLine("Name: " + returnedLaboratoryTest.FullName);
        ///             if (returnedLaboratoryTest.ReferenceRange != null)
        ///                 Console.WriteLine("Range: " + returnedLaboratoryTest.ReferenceRange.DisplayRange);
        ///             
        ///             Console.WriteLine("Finished.");
        ///             Console.WriteLine("Press any key to close.");
        ///             Console.ReadKey();
        /// 
        ///             // Exit and return to caller (normally windows)
        ///             connector.EndSession();
        ///             return;
        ///         }
        ///     }
        /// }
        /// </code>
        public GetByIdResponse GetById(int id)
        {
            // The id is sent as LaboratoryTestId.
            return Framework.CallRestFunction<GetByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryTestId = id
                });
        }


        /// <summary>
        /// Returns detailed information about a laboratory test
        /// </summary>
        /// <param name="laboratoryId">The laboratory id</param>
        /// <param name="ident">The lab test id</param>
        /// <remarks>
        /// <para>    
        /// <b>Updates:</b> v1.13.0 (http/v1/LaboratoryTest/getByIdent)
        /// </para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using fenlaNex.Core.Service.V1.Request;
        /// using System;
        /// 
        /// namespace GetByIdentExample
        /// {
        ///     public class GetByIdentExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to fenlaNex
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Perform the operation
        ///             var test =
        ///                 connector.Request.GetList().Requests[0].LaboratoryTests[0];
        ///             Core.Service.V1.LaboratoryTest.GetByIdentResponse response =
        ///                 connector.LaboratoryTest.GetByIdent(test.Laboratory.Id, test.Ident); 
        /// 
        ///             // Display the results
        ///             Core.Service.V1.LaboratoryTest.GetByIdentResponse.LaboratoryTestInfo returnedLaboratoryTest = response.LaboratoryTest;
        ///             Console.WriteLine("Id: " + returnedLaboratoryTest.Id);
        ///             Console.WriteLine("Name: " + returnedLaboratoryTest.FullName);
        ///             if (returnedLaboratoryTest.ReferenceRange != null)
        ///                 Console.WriteLine("Range: " + returnedLaboratoryTest.ReferenceRange.DisplayRange);
        ///             
        ///             Console.WriteLine("Finished.");
        ///             Console.WriteLine("Press any key to close.");
        ///             Console.ReadKey();
        /// 
        ///             // Exit and return to caller (normally windows)
        ///             connector.EndSession();
        ///             return;
        ///         }
        ///     }
        /// }
        /// </code>
        public GetByIdentResponse GetByIdent(int laboratoryId, string ident)
        {
            // The laboratory id and the ident together identify the test. The ident is sent
            // unchanged.
            return Framework.CallRestFunction<GetByIdentResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetByIdent",
                new GetByIdentRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    TestIdent = ident
                });
        }


        /// <summary>
        /// Creates a new laboratory test using it's template
        /// </summary>
        /// <param name="laboratoryTest">The LaboratoryTestInfo object template from a the getById method.</param>
        /// <remarks>
        /// <para>
        /// <b>Updates:</b> v1.13.0 (http/v1/LaboratoryTest/createByTemplate)
        /// </para>
        /// </remarks>
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.LaboratoryTestInfo laboratoryTest)
        {
            // This uses the same route and request fields as CreateByTemplateAsync.
            return Framework.CallRestFunction<CreateByTemplateResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "CreateByTemplate",
                new CreateByTemplateRequest() { Token = Framework.AuthenticationToken, LaboratoryTest = laboratoryTest }
                );
        }


        /// <summary>
        /// Adds a laboratory request to a laboratory test
        /// </summary>
        /// <param name="laboratoryTestId">Id of an existing laboratory test object</param>
        /// <param name="laboratoryRequestId">Id of an existing laboratory request object</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/LaboratoryTest/addLaboratoryRequest)</para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using fenlaNex.Core.Service.V1.Service;
        /// using System;
        /// using System.Collections.Generic;
        /// using System.Linq;
        /// 
        /// namespace AddLaboratoryRequestExample
        /// {
        ///     public class AddLaboratoryRequestExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to fenlaNex
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        ///
        ///             var laboratoryTests = connector.LaboratoryTest.GetList().LaboratoryTests;
        ///             connector.LaboratoryTest.AddLaboratoryRequest(laboratoryTests[0].Id, laboratoryTests[1].Id); // add TSH laboratory test to fT4
        ///
        ///             var requests = connector.Request.GetList().Requests;      
        ///             connector.LaboratoryTest.AddLaboratoryRequest(laboratoryTests[0].Id, requests[0].Id); // add lab request to first laboratory test
        ///             
        ///             var ChemiServices = connector.ChemiService.GetList().ChemiServices;
        ///             connector.LaboratoryTest.AddLaboratoryRequest(laboratoryTests[1].Id, ChemiServices[0].Id); // add service to second laboratory test
        /// 
        ///             Console.WriteLine("Finished.");
        ///             Console.WriteLine("Press any key to close.");
        ///             Console.ReadKey();
        /// 
        ///             // Exit and return to caller (normally windows)
        ///             connector.EndSession();
        ///             return;
        ///         }
        ///     }
        /// }
        /// </code>
        public AddLaboratoryRequestResponse AddLaboratoryRequest(int laboratoryTestId, int laboratoryRequestId)
        {
            // The test id comes first and the request id second, as in the async form.
            return Framework.CallRestFunction<AddLaboratoryRequestResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "AddLaboratoryRequest",
                new AddLaboratoryRequestRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryTestId = laboratoryTestId,
                    LaboratoryRequestId = laboratoryRequestId
                });
        }


        /// <summary>
        /// Changes the details of a laboratory test.
        /// </summary>
        /// <param name="laboratoryTest">The new details of the laboratory test. Use the LaboratoryTestInfo object from the getById request to modify.</param>
        /// <code>
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// using System.Collections.Generic;
        /// using System.Linq;
        /// using fenlaNex.Core.Service.V1.LaboratoryTest;
        /// 
        /// namespace UpdateByIdExample
        /// {
        ///     public class UpdateByIdExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to fenlaNex
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Perform the operation
        ///             LaboratoryTestInfo laboratoryTestToUpdate = connector.LaboratoryTest.GetList().LaboratoryTests[0]; // get laboratory test
        ///             laboratoryTestToUpdate.Comment = "this test was updated"; // set new value of laboratory test
        ///             Core.Service.V1.LaboratoryTest.UpdateByIdResponse response =
        ///                 connector.LaboratoryTest.UpdateById(laboratoryTestToUpdate); // update laboratory test
        /// 
        ///             // Display the results
        ///             var returnedLaboratoryTest = response.LaboratoryTest;
        ///             Console.WriteLine("Id: " + returnedLaboratoryTest.Id);
        ///             Console.WriteLine("Name: " + returnedLaboratoryTest.FullName);
        ///             Console.WriteLine("Comment: " + returnedLaboratoryTest.Comment);
        ///             
        ///             Console.WriteLine("Finished.");
        ///             Console.WriteLine("Press any key to close.");
        ///             Console.ReadKey();
        /// 
        ///             // Exit and return to caller (normally windows)
        ///             connector.EndSession();
        ///             return;
        ///         }
        ///     }
        /// }
        /// </code>
        public UpdateByIdResponse UpdateById(GetByIdResponse.LaboratoryTestInfo laboratoryTest)
        {
            // The whole test object is the payload. This is the blocking twin of UpdateByIdAsync.
            return Framework.CallRestFunction<UpdateByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "UpdateById",
                new UpdateByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryTest = laboratoryTest
                });
        }
    }
}
