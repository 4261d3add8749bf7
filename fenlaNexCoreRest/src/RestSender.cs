using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.Sender;
using System;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Client for the remote "Sender" controller. The awaitable methods come first and the blocking
    /// ones after, and each pair must keep the same action name and request fields.
    /// </summary>
    public class RestSender : ISender
    {
        #region Task-based Asynchronous Pattern

        /// <summary>
        /// ASYNC
        /// Adds and/or removes existing relationships between doctors and senders
        /// </summary>
        /// <param name="senderId">The id of the sender which is to be changed</param>
        /// <param name="doctorIds">An array of doctor ids the be connected to.</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/addDoctorsById)</para>
        /// </remarks>
        public async Task<AddDoctorsByIdResponse> AddDoctorsByIdAsync(int senderId, int[] doctorId)
        {
            // The doctor id array is sent unchanged as DoctorIds. Which relations are added or
            // removed, and how empty or duplicate entries are handled, is decided by the service.
            return await Framework.CallRestFunctionAsync<AddDoctorsByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "AddDoctorsById",
                new AddDoctorsByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = senderId,
                    DoctorIds = doctorId
                });
        }


        /// <summary>
        /// ASYNC
        /// Creates a new sender using it's template
        /// </summary>
        /// <param name="sender">The SenderInfo object template from a the getById method.</param>
        /// <returns>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/createByTemplate)</para>
        /// </returns>
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.SenderInfo sender)
        {
            // The whole sender object is sent as the template. Whether its id or other fields are
            // ignored on creation is decided by the service.
            return await Framework.CallRestFunctionAsync<CreateByTemplateResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "CreateByTemplate",
                new CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderInfo = sender
                });
        }

       
        /// <summary>
        /// ASYNC
        /// Returns detailed information about a sender
        /// </summary>
        /// <param name="id">The sender id</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getById)</para>
        /// </remarks>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            // The id is sent as SenderId, matching the blocking GetById.
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = id
                });
        }

        /// <summary>
        /// ASYNC
        /// Returns detailed information about a sender using laboratory and customer numbers
        /// </summary>
        /// <param name="laboratoryId">The laboratory id</param>
        /// <param name="customerNumber">The sender customer number</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getByLaboratoryCustomerNumber)</para>
        /// </remarks>
        public async Task<GetByLaboratoryCustomerNumberResponse> GetByLaboratoryCustomerNumberAsync(int laboratoryId, string customerNumber)
        {
            // The sender is looked up by the pair of laboratory id and customer number. The
            // customer number is sent as given, including null or empty values.
            return await Framework.CallRestFunctionAsync<GetByLaboratoryCustomerNumberResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetByLaboratoryCustomerNumber",
                new GetByLaboratoryCustomerNumberRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    CustomerNumber = customerNumber
                });
        }


        /// <summary>
        /// ASYNC
        /// Returns a list of all senders
        /// </summary>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getList)</para>
        /// </remarks>
        public async Task<GetListResponse> GetListAsync()
        {
            // Only the token is sent. This shares its route with the blocking GetList.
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
        /// Returns a list of senders by ids
        /// </summary>
        /// <param name="ids">A list of sender ids</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getListByMultipleIds)</para>
        /// </remarks>
        public async Task<GetListResponse> GetListByMultipleIdsAsync(int[] ids)
        {
            // The response reuses the GetListResponse type of GetList, although the route and
            // request differ.
            return await Framework.CallRestFunctionAsync<GetListResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByMultipleIds",
                new GetListByMultipleIdsRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderIds = ids
                });
        }


        /// <summary>
        /// ASYNC
        /// Returns a list of senders for the given laboratory
        /// </summary>
        /// <param name="laboratoryId">The laboratory id</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getListByLaboratoryId)</para>
        /// </remarks>
        public async Task<GetListByLaboratoryIdResponse> GetListByLaboratoryIdAsync(int laboratoryId)
        {
            // Only the laboratory id and the token are sent.
            return await Framework.CallRestFunctionAsync<GetListByLaboratoryIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByLaboratoryId",
                new GetListByLaboratoryIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId
                });
        }


        /// <summary>
        /// ASYNC
        /// Returns a list of senders to which the sender with the given bsnr is allowed to sent samples
        /// </summary>
        /// <param name="laboratoryId">The laboratory Id</param>
        /// <param name="bsnr">The senders bsnr</param>
        /// <remarks>    
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getListForLaboratoryByBSNR)</para>
        /// </remarks>
        public async Task<GetListForLaboratoryByBSNRResponse> GetListForLaboratoryByBSNRAsync(int laboratoryId, string bsnr)
        {
            // The bsnr string is sent unchanged as Bsnr, with no format check made here.
            return await Framework.CallRestFunctionAsync<GetListForLaboratoryByBSNRResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListForLaboratoryByBSNR",
                new GetListForLaboratoryByBSNRRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    Bsnr = bsnr
                });
        }


        /// <summary>
        /// ASYNC
        /// Returns a list of restricted localizations for the given sender
        /// </summary>
        /// <remarks>    
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getRestrictedLocalizationsBySenderId)</para>
        /// </remarks>
        public async Task<GetRestrictedLocalizationsBySenderIdResponse> GetRestrictedLocalizationsBySenderIdAsync(int id)
        {
            // The parameter named id is sent as SenderId.
            return await Framework.CallRestFunctionAsync<GetRestrictedLocalizationsBySenderIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetRestrictedLocalizationsBySenderId",
                new GetRestrictedLocalizationsBySenderIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = id
                });
        }


        /// <summary>
        /// ASYNC
        /// Adds a localization to the list of restricted localizations for the given sender
        /// </summary>
        /// <remarks>    
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/addLocalizationRestrictionBySenderId)</para>
        /// </remarks>
        public async Task<AddLocalizationRestrictionBySenderIdResponse> AddLocalizationRestrictionBySenderIdAsync(int id, int localizationId)
        {
            // The sender id and the localization id are both sent. The two ints are easy to swap,
            // so callers must keep the order sender then localization.
            return await Framework.CallRestFunctionAsync<AddLocalizationRestrictionBySenderIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "AddLocalizationRestrictionBySenderId",
                new AddLocalizationRestrictionBySenderIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = id,
                    LocalizationId = localizationId
                });
        }


        /// <summary>
        /// ASYNC
        /// Removes a localization from the list of restricted localizations for the given sender
        /// </summary>
        /// <remarks>    
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/removeLocalizationRestrictionBySenderId)</para>
        /// </remarks>
        public async Task<RemoveLocalizationRestrictionBySenderIdResponse> RemoveLocalizationRestrictionBySenderIdAsync(int id, int localizationId)
        {
            // This has the same argument order and fields as the add call. Only the action name
            // differs.
            return await Framework.CallRestFunctionAsync<RemoveLocalizationRestrictionBySenderIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "RemoveLocalizationRestrictionBySenderId",
                new RemoveLocalizationRestrictionBySenderIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = id,
                    LocalizationId = localizationId
                });
        }


        /// <summary>
        /// ASYNC
        /// Updates the given sender with the given details
        /// </summary>
        /// <param name="sender">The SenderInfo object template from a the getById method.</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/update)</para>
        /// </remarks>
        public async Task<UpdateResponse> UpdateAsync(GetByIdResponse.SenderInfo sender)
        {
            // The full sender object is sent as Sender. The service reads every field, so an
            // object taken from a read call should be modified rather than built from scratch.
            return await Framework.CallRestFunctionAsync<UpdateResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "Update",
                new UpdateRequest
                {
                    Token = Framework.AuthenticationToken,
                    Sender = sender
                });
        }
        #endregion

        /// <summary>
        /// Controller segment shared by every route in this class.
        /// </summary>
        private const string RemoteControllerName = "Sender";


        /// <summary>
        /// The shared framework supplies the transport and the token. It is set only by the
        /// constructor.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Only code in this assembly can create the client, so it is always bound to a framework.
        /// </summary>
        internal RestSender(RestCoreFramework framework)
        {
            // A null framework is rejected here, before any remote call can use it.
            if (framework == null)
            {
                throw new ArgumentNullException("framework");
            }
            // Once set, the framework cannot be swapped from outside, so every call in this
            // instance uses the same connection.
            Framework = framework;
        }

        /// <summary>
        /// Adds and/or removes existing relationships between doctors and senders
        /// </summary>
        /// <param name="senderId">The id of the sender which is to be changed</param>
        /// <param name="doctorIds">An array of doctor ids the be connected to.</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/addDoctorsById)</para>
        /// </remarks>
        /// <code>
        /// using System;
        /// using System.Collections.Generic;
        /// using System.Linq;
        /// using System.Text;
        /// using System.Threading.Tasks;
        /// 
        /// using Valrafen.Core.Api;
        /// using Valrafen.Core.Api.Connector;
        /// using Valrafen.Core.Api.Exceptions;
        /// 
        /// namespace AddDoctorsByIdExample
        /// {
        ///     public class AddDoctorsByIdExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to fenlaNex
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        ///             
        ///             // List sender ids for addition and removal
        ///             int testSenderId = connector.Sender.GetList().Senders[0].Id;
        ///             int[] doctorIds = new int[] { 2, 3, 4 };
        ///             
        ///             // Update doctors of a sender with the given id
        ///             Core.Service.V1.Sender.AddDoctorsByIdResponse response = connector.Sender.AddDoctorsById(testSenderId, doctorIds);
        ///             
        ///             // Show results
        ///             foreach (var sender in response.Senders)
        ///             {
        ///                 Console.WriteLine(sender.Id);
        ///                 Console.WriteLine(sender.CompleteName);
        ///                 
        ///                 // List doctors of the sender after modification
        ///                 foreach (var doctor in sender.Doctors)
        ///                 {                        
        ///                     Console.WriteLine(doctor.Id);
        ///                     Console.WriteLine(doctor.CompleteName);
        ///                 }
        ///             }
        ///             
        ///             Console.WriteLine("Finished.");
        ///             Console.WriteLine("Press any key to close.");
        ///             Console.ReadKey();
        ///             
        ///             // Exit and return to caller (normally windows)
        ///             return;
        ///         }
        ///     }
        /// }
        /// </code>
        public AddDoctorsByIdResponse AddDoctorsById(int senderId, int[] doctorId)
        {
            // The doctor id array is sent unchanged. This is the blocking twin of
            // AddDoctorsByIdAsync.
            return Framework.CallRestFunction<AddDoctorsByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "AddDoctorsById",
                new AddDoctorsByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = senderId,
                    DoctorIds = doctorId
                });
        }


        /// <summary>
        /// Creates a new sender using it's template
        /// </summary>
        /// <param name="sender">The SenderInfo object template from a the getById method.</param>
        /// <returns>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/createByTemplate)</para>
        /// </returns>
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.SenderInfo sender)
        {
            // The whole sender object is the payload. This is the blocking twin of
            // CreateByTemplateAsync.
            return Framework.CallRestFunction<CreateByTemplateResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "CreateByTemplate",
                new CreateByTemplateRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderInfo = sender
                });
        }


        
        /// <summary>
        /// Returns detailed information about a sender
        /// </summary>
        /// <param name="id">The sender id</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getById)</para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// 
        /// namespace GetSenderExample
        /// {
        ///     public class GetSenderExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to Api
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Perform the operation
        ///             Core.Service.V1.Sender.GetByIdResponse response = connector.Sender.GetById(
        ///                 connector.Sender.GetList().Senders[0].Id);
        ///
        ///             // Display the results
        ///             Core.Service.V1.Sender.GetByIdResponse.SenderInfo returnedSender = response.Sender;
        ///             Console.WriteLine("Id: " + returnedSender.Id);
        ///             Console.WriteLine("Name: " + returnedSender.Address.Name1 + returnedSender.Address.Name2);
        ///             Console.WriteLine("City: " + returnedSender.Address.Zipcode + ' ' + returnedSender.Address.City);
        ///             Console.WriteLine("Region: " + returnedSender.Address.Country.Name);
        ///             Console.WriteLine("Doctors: ");
        ///             foreach (var doctor in returnedSender.Doctors)
        ///             {
        ///                 Console.WriteLine("  " + doctor.CompleteName);
        ///             }
        ///             
        ///             Console.WriteLine("Restricted Localizations: ");
        ///             foreach (var localization in returnedSender.RestrictedLocalizations)
        ///             {
        ///                 Console.WriteLine("  " + localization.Name);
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
        public GetByIdResponse GetById(int id)
        {
            // The id is sent as SenderId.
            return Framework.CallRestFunction<GetByIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetById",
                new GetByIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = id
                });
        }


        /// <summary>
        /// Returns detailed information about a sender using laboratory and customer numbers
        /// </summary>
        /// <param name="laboratoryId">The laboratory id</param>
        /// <param name="customerNumber">The sender customer number</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getByLaboratoryCustomerNumber)</para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// 
        /// namespace GetSenderByLaboratoryCustomerNumberExample
        /// {
        ///     public class GetSenderByLaboratoryCustomerNumberExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to Api
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Perform the operation
        ///             var entry = connector.Sender.GetList().Senders[0];
        ///             var laboratoryId = entry.Laboratory.Id;
        ///             var customerNumber = entry.CustomerNumber;             
        ///             Core.Service.V1.Sender.GetByLaboratoryCustomerNumberResponse response = 
        ///                 connector.Sender.GetByLaboratoryCustomerNumber(laboratoryId, customerNumber);
        /// 
        ///             // Display the results
        ///             Core.Service.V1.Sender.GetByLaboratoryCustomerNumberResponse.SenderInfo returnedSender = response.Sender;
        ///             Console.WriteLine("Id: " + returnedSender.Id);
        ///             Console.WriteLine("Name: " + returnedSender.Address.Name1 + returnedSender.Address.Name2);
        ///             Console.WriteLine("City: " + returnedSender.Address.Zipcode + ' ' + returnedSender.Address.City);
        ///             Console.WriteLine("Region: " + returnedSender.Address.Country.Name);
        ///             Console.WriteLine("Doctors: ");
        ///             foreach (var doctor in returnedSender.Doctors)
        ///             {
        ///                 Console.WriteLine("  " + doctor.CompleteName);
        ///             }
        ///             
        ///             Console.WriteLine("Restricted Localizations: ");
        ///             foreach (var localization in returnedSender.RestrictedLocalizations)
        ///             {
        ///                 Console.WriteLine("  " + localization.Name);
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
        public GetByLaboratoryCustomerNumberResponse GetByLaboratoryCustomerNumber(int laboratoryId, string customerNumber)
        {
            // The lookup uses laboratory id and customer number together. The string is passed
            // through unchanged.
            return Framework.CallRestFunction<GetByLaboratoryCustomerNumberResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetByLaboratoryCustomerNumber",
                new GetByLaboratoryCustomerNumberRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    CustomerNumber = customerNumber
                });
        }


        /// <summary>
        /// Returns a list of all senders
        /// </summary>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getList)</para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// 
        /// namespace GetSenderListExample
        /// {
        ///     public class GetSenderListExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to Api
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Perform the operation
        ///             Core.Service.V1.Sender.GetListResponse response = connector.Sender.GetList();
        ///
        ///             // Display the results
        ///             foreach (var returnedSender in response.Senders)
        ///             {
        ///                 Console.WriteLine("Id: " + returnedSender.Id);
        ///                 Console.WriteLine("Name: " + returnedSender.Address.Name1 + returnedSender.Address.Name2);
        ///                 Console.WriteLine("City: " + returnedSender.Address.Zipcode + ' ' + returnedSender.Address.City);
        ///                 Console.WriteLine("Region: " + returnedSender.Address.Country.Name);
        ///             }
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
        public GetListResponse GetList()
        {
            // Only the token is sent.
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
        /// Returns a list of senders by ids
        /// </summary>
        /// <param name="ids">A list of sender ids</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getListByMultipleIds)</para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// using System.Linq;
        /// 
        /// namespace GetListByMultipleIdsExample
        /// {
        ///     public class GetListByMultipleIdsExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to Api
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Perform the operation
        ///             Core.Service.V1.Sender.GetListByMultipleIdsResponse response = connector.Sender.GetListByMultipleIds(
        ///                 connector.Sender.GetList().Senders.Select(sender => sender.Id).ToArray());
        ///    
        ///             // Display the results
        ///             foreach (var returnedSender in response.Senders)
        ///             {
        ///                 Console.WriteLine("Id: " + returnedSender.Id);
        ///                 Console.WriteLine("Name: " + returnedSender.Address.Name1 + returnedSender.Address.Name2);
        ///                 Console.WriteLine("City: " + returnedSender.Address.Zipcode + ' ' + returnedSender.Address.City);
        ///                 Console.WriteLine("Region: " + returnedSender.Address.Country.Name);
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
        public GetListResponse GetListByMultipleIds(int[] ids)
        {
            // The ids are sent unchanged as SenderIds, and the result has the same type as
            // GetList.
            return Framework.CallRestFunction<GetListResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByMultipleIds",
                new GetListByMultipleIdsRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderIds = ids
                });
        }


        /// <summary>
        /// Returns a list of senders for the given laboratory
        /// </summary>
        /// <param name="laboratoryId">The laboratory id</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getListByLaboratoryId)</para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// using System.Linq;
        /// 
        /// namespace GetListByLaboratoryIdExample
        /// {
        ///     public class GetListByLaboratoryIdExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to Api
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             var laboratoryId = connector.Sender.GetList().Senders[0].Laboratory.Id;
        ///             Core.Service.V1.Sender.GetListByLaboratoryIdResponse response = connector.Sender.GetListByLaboratoryId(laboratoryId);
        ///    
        ///             // Display the results
        ///             foreach (var returnedSender in response.Senders)
        ///             {
        ///                 Console.WriteLine("Id: " + returnedSender.Id);
        ///                 Console.WriteLine("Name: " + returnedSender.Address.Name1 + returnedSender.Address.Name2);
        ///                 Console.WriteLine("City: " + returnedSender.Address.Zipcode + ' ' + returnedSender.Address.City);
        ///                 Console.WriteLine("Region: " + returnedSender.Address.Country.Name);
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
        public GetListByLaboratoryIdResponse GetListByLaboratoryId(int laboratoryId)
        {
            // Only the laboratory id and the token are sent.
            return Framework.CallRestFunction<GetListByLaboratoryIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByLaboratoryId",
                new GetListByLaboratoryIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId
                });
        }


        /// <summary>
        /// Returns a list of senders to which the sender with the given bsnr is allowed to sent samples
        /// </summary>
        /// <param name="laboratoryId">The laboratory Id</param>
        /// <param name="bsnr">The senders bsnr</param>
        /// <remarks>    
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getListForLaboratoryByBSNR)</para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// using System.Linq;
        /// 
        /// namespace GetListForLaboratoryByBSNRExample
        /// {
        ///     public class GetListForLaboratoryByBSNRExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to Api
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Request list of senders by laboratory id and bsnr
        ///             var laboratoryId = connector.Sender.GetList().Senders[0].Laboratory.Id;
        ///             Core.Service.V1.Sender.GetListForLaboratoryByBSNRResponse response = 
        ///                 connector.Sender.GetListForLaboratoryByBSNR(laboratoryId, "000000000");
        ///
        ///             // Display the results
        ///             foreach (var returnedSender in response.Senders)
        ///             {
        ///                 Console.WriteLine("Id: " + returnedSender.Id);
        ///                 Console.WriteLine("Name: " + returnedSender.Address.Name1 + returnedSender.Address.Name2);
        ///                 Console.WriteLine("City: " + returnedSender.Address.Zipcode + ' ' + returnedSender.Address.City);
        ///                 Console.WriteLine("Region: " + returnedSender.Address.Country.Name);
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
        public GetListForLaboratoryByBSNRResponse GetListForLaboratoryByBSNR(int laboratoryId, string bsnr)
        {
            // The bsnr is sent as given. This is the blocking twin of
            // GetListForLaboratoryByBSNRAsync.
            return Framework.CallRestFunction<GetListForLaboratoryByBSNRResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListForLaboratoryByBSNR",
                new GetListForLaboratoryByBSNRRequest
                {
                    Token = Framework.AuthenticationToken,
                    LaboratoryId = laboratoryId,
                    Bsnr = bsnr
                });
        }


        /// <summary>
        /// Returns a list of restricted localizations for the given sender
        /// </summary>
        /// <remarks>    
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/getRestrictedLocalizationsBySenderId)</para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// using System.Collections.Generic;
        /// using System.Linq;
        /// 
        /// namespace GetRestrictedLocalizationsBySenderIdExample
        /// {
        ///     public class GetRestrictedLocalizationsBySenderIdExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to Api
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Perform the operation
        ///             var id = connector.Sender.GetList().Senders[0].Id;
        ///             Core.Service.V1.Sender.GetRestrictedLocalizationsBySenderIdResponse response = 
        ///                 connector.Sender.GetRestrictedLocalizationsBySenderId(id);
        /// 
        ///             // Display the results
        ///             foreach (var returnedLocalization in response.Localizations)
        ///             {
        ///                 Console.WriteLine("Id: " + returnedLocalization.Id);
        ///                 Console.WriteLine("Name: " + returnedLocalization.Name);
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
        public GetRestrictedLocalizationsBySenderIdResponse GetRestrictedLocalizationsBySenderId(int id)
        {
            // The parameter named id is sent as SenderId.
            return Framework.CallRestFunction<GetRestrictedLocalizationsBySenderIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetRestrictedLocalizationsBySenderId",
                new GetRestrictedLocalizationsBySenderIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = id
                });
        }


        /// <summary>
        /// Adds a localization to the list of restricted localizations for the given sender
        /// </summary>
        /// <remarks>    
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/addLocalizationRestrictionBySenderId)</para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// using System.Collections.Generic;
        /// using System.Linq;
        /// 
        ///namespace AddLocalizationRestrictionBySenderIdExample
        /// {
        ///     public class AddLocalizationRestrictionBySenderIdExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to Api
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Perform the operation
        ///             var senderId = connector.Sender.GetListForLaboratoryByBSNR(
        ///                 connector.Sender.GetList().Senders[0].Laboratory.Id, "000000000").Senders[0].Id;
        ///              
        ///             var localizationId = connector.SenderRestrictedLocalization.GetList().RestrictedLocalizations.First(
        ///                                     p => p.Street.Equals("Wilhelm-Busch street")).Id;
        ///             
        ///             // Add the restricted localization
        ///             Core.Service.V1.Sender.AddLocalizationRestrictionBySenderIdResponse response = 
        ///                 connector.Sender.AddLocalizationRestrictionBySenderId(senderId, localizationId);
        ///                 
        ///             Console.WriteLine(response.Message); // print resulting message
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
        public AddLocalizationRestrictionBySenderIdResponse AddLocalizationRestrictionBySenderId(int id, int localizationId)
        {
            // The order is sender id first, then localization id, the same as in the remove call.
            return Framework.CallRestFunction<AddLocalizationRestrictionBySenderIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "AddLocalizationRestrictionBySenderId",
                new AddLocalizationRestrictionBySenderIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = id,
                    LocalizationId = localizationId
                });
        }


        /// <summary>
        /// Removes a localization from the list of restricted localizations for the given sender
        /// </summary>
        /// <remarks>    
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/removeLocalizationRestrictionBySenderId)</para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// using System.Collections.Generic;
        /// using System.Linq;
        /// 
        ///namespace RemoveLocalizationRestrictionBySenderIdExample
        /// {
        ///     public class RemoveLocalizationRestrictionBySenderIdExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to Api
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Perform the operation
        ///             var senderId = connector.Sender.GetListForLaboratoryByBSNR(
        ///                 connector.Sender.GetList().Senders[0].Laboratory.Id, "000000000").Senders[0].Id;
        /// 
        ///             var localizationId = 
        ///                 connector.SenderRestrictedLocalization.GetList().
        ///                     RestrictedLocalizations.First(p => p.Street.Equals("Wilhelm-Busch street")).Id;
        ///             
        ///             // Remove the restricted localization
        ///             Core.Service.V1.Sender.RemoveLocalizationRestrictionBySenderIdResponse response =
        ///                 connector.Sender.RemoveLocalizationRestrictionBySenderId(senderId, localizationId); 
        ///             
        ///             // Print resulting message
        ///             Console.WriteLine(response.Message);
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
        public RemoveLocalizationRestrictionBySenderIdResponse RemoveLocalizationRestrictionBySenderId(int id, int localizationId)
        {
            // This takes the same two ids as the add call and differs only in the action name.
            return Framework.CallRestFunction<RemoveLocalizationRestrictionBySenderIdResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "RemoveLocalizationRestrictionBySenderId",
                new RemoveLocalizationRestrictionBySenderIdRequest
                {
                    Token = Framework.AuthenticationToken,
                    SenderId = id,
                    LocalizationId = localizationId
                });
        }


        /// <summary>
        /// Updates the given sender with the given details
        /// </summary>
        /// <param name="sender">The SenderInfo object template from a the getById method.</param>
        /// <remarks>
        /// <para><b>Updates:</b> v1.13.0 (http/v1/sender/update)</para>
        /// </remarks>
        /// <code>
        /// using fenlaNex.Core.Api;
        /// using fenlaNex.Core.Api.Connector;
        /// using fenlaNex.Core.Api.Exceptions;
        /// using System;
        /// using System.Linq;
        /// using fenlaNex.Core.Service.V1.Sender;
        /// 
        /// namespace UpdateExample
        /// {
        ///     public class UpdateExample
        ///     {
        ///         public static void Main(string[] args)
        ///         {
        ///             // Create connector and login to fenlaNex
        ///             IConnector connector = new Connector.Rest.RestConnector("http://localhost", "");
        ///             connector.BeginSession("Username", "Password", "INFO");
        /// 
        ///             // Perform the operation
        ///             SenderInfo senderToUpdate = connector.Sender.GetList().Senders[0];
        ///             senderToUpdate.CustomerNumber = "new customer number"; // set new value of sender
        ///             Core.Service.V1.Sender.UpdateResponse response = 
        ///                 connector.Sender.Update(senderToUpdate); // update sender
        /// 
        ///             // Display the results
        ///             var returnedSender = response.Sender;
        ///             Console.WriteLine("Id: " + returnedSender.Id);
        ///             Console.WriteLine("Name: " + returnedSender.Address.Name1 + returnedSender.Address.Name2);
        ///             Console.WriteLine("City: " + returnedSender.Address.Zipcode + ' ' + returnedSender.Address.City);
        ///             Console.WriteLine("Region: " + returnedSender.Address.Country.Name);
        ///             Console.WriteLine("Customer Number: " + returnedSender.CustomerNumber);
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
        public UpdateResponse Update(GetByIdResponse.SenderInfo sender)
        {
            // The whole sender is sent as Sender, so every field it carries goes to the service.
            return Framework.CallRestFunction<UpdateResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "Update",
                new UpdateRequest
                {
                    Token = Framework.AuthenticationToken,
                    Sender = sender
                });
        }

    }
}
