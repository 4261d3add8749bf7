using fenlaNex.Core.Api;
using Newtonsoft.Json;
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Net;
using System.Diagnostics;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Implements a REST specific core framework.
    /// </summary>
    public class RestCoreFramework : ICoreFramework
    {
        #region fields

        /// <summary> Defines a backing store </summary>
        private RestAuthentication authentication;

        /// <summary> Defines a backing store </summary>
        private RestContainer container;

        /// <summary> Defines a backing store </summary>
        private RestDataBox dataBox;

        /// <summary> Defines a backing store </summary>
        private RestDataBoxMessage dataBoxMessage;

        /// <summary> Defines a backing store </summary>
        private RestDoctor doctor;

        /// <summary> Defines a backing store </summary>
        private RestDocument document;

        /// <summary> Defines a backing store </summary>
        private RestDrug drug;

        /// <summary> Defines a backing store </summary>
        private RestExclusionNumber exclusionNumber;

        /// <summary> Defines a backing store </summary>
        private RestFaq faq;

        /// <summary> Defines a backing store </summary>
        private RestForm form;

        /// <summary> Defines a backing store </summary>
        private RestFormBlock formBlock;

        /// <summary> Defines a backing store </summary>
        private RestFormBlockItem formBlockItem;

        /// <summary> Defines a backing store </summary>
        private RestInsuranceCoreData insuranceCoreData;

        /// <summary> Defines a backing store </summary>
        private RestInvestigationType investigationType;

        /// <summary> Defines a backing store </summary>
        private RestLaboratory laboratory;

        /// <summary> Defines a backing store </summary>
        private RestLaboratoryMessage laboratoryMessage;

        /// <summary> Defines a backing store </summary>
        private RestLocalization localization;

        /// <summary> Defines a backing store </summary>
        private RestMaterial material;

        /// <summary> Defines a backing store </summary>
        private RestMethod method;

        /// <summary> Defines a backing store </summary>
        private RestMicrobiology microbiology;

        /// <summary> Defines a backing store </summary>
        private RestNews news;

        /// <summary> Defines a backing store </summary>
        private RestNormalRange normalRange;

        /// <summary> Defines a backing store </summary>
        private RestOrder order;

        /// <summary> Defines a backing store </summary>
        private RestOrderAttachment orderAttachment;

        /// <summary> Defines a backing store </summary>
        private RestPatient patient;

        /// <summary> Defines a backing store </summary>
        private RestPushNotification pushNotification;

        /// <summary> Defines a backing store </summary>
        private RestPushSetting pushSetting;

        /// <summary> Defines a backing store </summary>
        private RestRequest request;

        /// <summary> Defines a backing store </summary>
        private RestRequestDirectory requestDirectory;

        /// <summary> Defines a backing store </summary>
        private RestResult result;

        /// <summary> Defines a backing store </summary>
        private RestResultData resultData;

        /// <summary> Defines a backing store </summary>
        private RestResultDataFeeNumber resultDataFeeNumber;

        /// <summary> Defines a backing store </summary>
        private RestResultDocument resultDocument;

        /// <summary> Defines a backing store </summary>
        private RestResultMaterial resultMaterial;

        /// <summary> Defines a backing store </summary>
        private RestSender sender;

        /// <summary> Defines a backing store </summary>
        private RestAdditionalCommunication additionalCommunication;

        /// <summary> Defines a backing store </summary>
        private RestAdditionalField additionalField;

        /// <summary> Defines a backing store </summary>
        private RestProfile profile;

        /// <summary> Defines a backing store </summary>
        private RestLaboratoryTest laboratoryTest;

        /// <summary> Defines a backing store </summary>
        private RestLaboratorySection laboratorySection;

        /// <summary> Defines a backing store </summary>
        private RestLaboratoryOrder laboratoryOrder;

        /// <summary> Defines a backing store </summary>
        private RestOrderItem orderItem;

        /// <summary> Defines a backing store </summary>
        private RestRequestDocument requestDocument;

        /// <summary> Defines a backing store </summary>
        private RestUser user;

        /// <summary> Defines a backing store </summary>
        private RestDevice device;

        /// <summary> Defines a backing store </summary>
        private RestOrderMicrobiologyItem orderMicrobiologyItem;

        #endregion

        /// <summary>
        /// Gets the server URI.
        /// </summary>
        public Uri Server { get; private set; }

        /// <summary>
        /// Happens before a network activity begins.
        /// </summary>
        public event EventHandler BeginNetworkActivity;

        /// <summary>
        /// Happens after a network activity ended.
        /// </summary>
        public event EventHandler EndNetworkActivitiy;

        /// <summary>
        /// Gets or sets the authentication token used for subsequent API calls.
        /// </summary>
        internal string AuthenticationToken { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RestCoreFramework"/> class.
        /// </summary>
        /// <param name="server">
        /// The server to connect to.
        /// </param>
        public RestCoreFramework(Uri server)
        {
            // The server is the base every call URI is resolved against, so it is checked once
            // here instead of on every call.
            if (server == null)
            {
                throw new ArgumentNullException("server");
            }

            this.Server = server;
        }

        /// <summary>
        /// Gets an interface for authentication functionality.
        /// </summary>
        /// <value>
        /// The IAuthentication implementation.
        /// </value>
        public IAuthentication Authentication
        {
            // Each functional area is created on first access and then reused, so every area
            // shares this framework, its server and its current authentication token.
            get { return this.authentication ?? (this.authentication = new RestAuthentication(this)); }
        }

        /// <summary>
        /// Gets an interface for container functionality.
        /// </summary>
        /// <value>
        /// The IContainer implementation.
        /// </value>
        public IContainer Container
        {
            get { return this.container ?? (this.container = new RestContainer(this)); }
        }

        /// <summary>
        /// Gets an interface for data box functionality.
        /// </summary>
        /// <value>
        /// The IDataBox implementation.
        /// </value>
        public IDataBox DataBox
        {
            get { return this.dataBox ?? (this.dataBox = new RestDataBox(this)); }
        }

        /// <summary>
        /// Gets an interface for data box message functionality.
        /// </summary>
        /// <value>
        /// The IDataBoxMessage implementation.
        /// </value>
        public IDataBoxMessage DataBoxMessage
        {
            get { return this.dataBoxMessage ?? (this.dataBoxMessage = new RestDataBoxMessage(this)); }
        }

        /// <summary>
        /// Gets an interface for doctor functionality.
        /// </summary>
        /// <value>
        /// The IDoctor implementation.
        /// </value>
        public IDoctor Doctor
        {
            get { return this.doctor ?? (this.doctor = new RestDoctor(this)); }
        }

        /// <summary>
        /// Gets an interface for document functionality.
        /// </summary>
        /// <value>
        /// The IDocument implementation.
        /// </value>
        public IDocument Document
        {
            get { return this.document ?? (this.document = new RestDocument(this)); }
        }

        /// <summary>
        /// Gets an interface for drug functionality.
        /// </summary>
        /// <value>
        /// The IDrug implementation.
        /// </value>
        public IDrug Drug
        {
            get { return this.drug ?? (this.drug = new RestDrug(this)); }
        }

        /// <summary>
        /// Gets an interface for exclusion number functionality.
        /// </summary>
        /// <value>
        /// The IExclusionNumber implementation.
        /// </value>
        public IExclusionNumber ExclusionNumber
        {
            get { return this.exclusionNumber ?? (this.exclusionNumber = new RestExclusionNumber(this)); }
        }

        /// <summary>
        /// Gets an interface for faq functionality.
        /// </summary>
        /// <value>
        /// The IFaq implementation.
        /// </value>
        public IFaq Faq
        {
            get { return this.faq ?? (this.faq = new RestFaq(this)); }
        }

        /// <summary>
        /// Gets an interface for form functionality.
        /// </summary>
        /// <value>
        /// The IForm implementation.
        /// </value>
        public IForm Form
        {
            get { return this.form ?? (this.form = new RestForm(this)); }
        }

        /// <summary>
        /// Gets an interface for form block functionality.
        /// </summary>
        /// <value>
        /// The IFormBlock implementation.
        /// </value>
        public IFormBlock FormBlock
        {
            get { return this.formBlock ?? (this.formBlock = new RestFormBlock(this)); }
        }

        /// <summary>
        /// Gets an interface for form block item functionality.
        /// </summary>
        /// <value>
        /// The IFormBlockItem implementation.
        /// </value>
        public IFormBlockItem FormBlockItem
        {
            get { return this.formBlockItem ?? (this.formBlockItem = new RestFormBlockItem(this)); }
        }

        /// <summary>
        /// Gets an interface for insurance core data functionality.
        /// </summary>
        /// <value>
        /// The IInsuranceCoreData implementation.
        /// </value>
        public IInsuranceCoreData InsuranceCoreData
        {
            get { return this.insuranceCoreData ?? (this.insuranceCoreData = new RestInsuranceCoreData(this)); }
        }

        /// <summary>
        /// Gets an interface for investigation type functionality.
        /// </summary>
        /// <value>
        /// The IInvestigationType implementation.
        /// </value>
        public IInvestigationType InvestigationType
        {
            get { return this.investigationType ?? (this.investigationType = new RestInvestigationType(this)); }
        }

        /// <summary>
        /// Gets an interface for laboratory functionality.
        /// </summary>
        /// <value>
        /// The ILaboratory implementation.
        /// </value>
        public ILaboratory Laboratory
        {
            get { return this.laboratory ?? (this.laboratory = new RestLaboratory(this)); }
        }

        /// <summary>
        /// Gets an interface for laboratory message functionality.
        /// </summary>
        /// <value>
        /// The ILaboratoryMessage implementation.
        /// </value>
        public ILaboratoryMessage LaboratoryMessage
        {
            get { return this.laboratoryMessage ?? (this.laboratoryMessage = new RestLaboratoryMessage(this)); }
        }

        /// <summary>
        /// Gets an interface for localization functionality.
        /// </summary>
        /// <value>
        /// The ILocalization implementation.
        /// </value>
        public ILocalization Localization
        {
            get { return this.localization ?? (this.localization = new RestLocalization(this)); }
        }

        /// <summary>
        /// Gets an interface for material functionality.
        /// </summary>
        /// <value>
        /// The IMaterial implementation.
        /// </value>
        public IMaterial Material
        {
            get { return this.material ?? (this.material = new RestMaterial(this)); }
        }

        /// <summary>
        /// Gets an interface for method functionality.
        /// </summary>
        /// <value>
        /// The IMethod implementation.
        /// </value>
        public IMethod Method
        {
            get { return this.method ?? (this.method = new RestMethod(this)); }
        }

        /// <summary>
        /// Gets an interface for microbiology functionality.
        /// </summary>
        /// <value>
        /// The IMicrobiology implementation.
        /// </value>
        public IMicrobiology Microbiology
        {
            get { return this.microbiology ?? (this.microbiology = new RestMicrobiology(this)); }
        }

        /// <summary>
        /// Gets an interface for news functionality.
        /// </summary>
        /// <value>
        /// The INews implementation.
        /// </value>
        public INews News
        {
            get { return this.news ?? (this.news = new RestNews(this)); }
        }

        /// <summary>
        /// Gets an interface for normal range functionality.
        /// </summary>
        /// <value>
        /// The INormalRange implementation.
        /// </value>
        public INormalRange NormalRange
        {
            get { return this.normalRange ?? (this.normalRange = new RestNormalRange(this)); }
        }

        /// <summary>
        /// Gets an interface for order functionality.
        /// </summary>
        /// <value>
        /// The IOrder implementation.
        /// </value>
        public IOrder Order
        {
            get { return this.order ?? (this.order = new RestOrder(this)); }
        }

        /// <summary>
        /// Gets an interface for order attachment functionality.
        /// </summary>
        /// <value>
        /// The IOrderAttachment implementation.
        /// </value>
        public IOrderAttachment OrderAttachment
        {
            get { return this.orderAttachment ?? (this.orderAttachment = new RestOrderAttachment(this)); }
        }

        /// <summary>
        /// Gets an interface for patient functionality.
        /// </summary>
        /// <value>
        /// The IPatient implementation.
        /// </value>
        public IPatient Patient
        {
            get { return this.patient ?? (this.patient = new RestPatient(this)); }
        }

        /// <summary>
        /// Gets an interface for push notification functionality.
        /// </summary>
        /// <value>
        /// The IPushNotification implementation.
        /// </value>
        public IPushNotification PushNotification
        {
            get { return this.pushNotification ?? (this.pushNotification = new RestPushNotification(this)); }
        }

        /// <summary>
        /// Gets an interface for push setting functionality.
        /// </summary>
        /// <value>
        /// The IPushSetting implementation.
        /// </value>
        public IPushSetting PushSetting
        {
            get { return this.pushSetting ?? (this.pushSetting = new RestPushSetting(this)); }
        }

        /// <summary>
        /// Gets an interface for request functionality.
        /// </summary>
        /// <value>
        /// The IRequest implementation.
        /// </value>
        public IRequest Request
        {
            get { return this.request ?? (this.request = new RestRequest(this)); }
        }

        /// <summary>
        /// Gets an interface for request directory functionality.
        /// </summary>
        /// <value>
        /// The IRequestDirectory implementation.
        /// </value>
        public IRequestDirectory RequestDirectory
        {
            get { return this.requestDirectory ?? (this.requestDirectory = new RestRequestDirectory(this)); }
        }

        /// <summary>
        /// Gets an interface for result functionality.
        /// </summary>
        /// <value>
        /// The IResult implementation.
        /// </value>
        public IResult Result
        {
            get { return this.result ?? (this.result = new RestResult(this)); }
        }

        /// <summary>
        /// Gets an interface for results data functionality.
        /// </summary>
        /// <value>
        /// The IResultData implementation.
        /// </value>
        public IResultData ResultData
        {
            get { return this.resultData ?? (this.resultData = new RestResultData(this)); }
        }

        /// <summary>
        /// Gets an interface for results data fee number functionality.
        /// </summary>
        /// <value>
        /// The IResultDataFeeNumber implementation.
        /// </value>
        public IResultDataFeeNumber ResultDataFeeNumber
        {
            get { return this.resultDataFeeNumber ?? (this.resultDataFeeNumber = new RestResultDataFeeNumber(this)); }
        }

        /// <summary>
        /// Gets an interface for result document functionality.
        /// </summary>
        /// <value>
        /// The IResultDocument implementation.
        /// </value>
        public IResultDocument ResultDocument
        {
            get { return this.resultDocument ?? (this.resultDocument = new RestResultDocument(this)); }
        }

        /// <summary>
        /// Gets an interface for result material functionality.
        /// </summary>
        /// <value>
        /// The IResultMaterial implementation.
        /// </value>
        public IResultMaterial ResultMaterial
        {
            get { return this.resultMaterial ?? (this.resultMaterial = new RestResultMaterial(this)); }
        }

        /// <summary>
        /// Gets an interface for sender functionality.
        /// </summary>
        /// <value>
        /// The ISender implementation.
        /// </value>
        public ISender Sender
        {
            get { return this.sender ?? (this.sender = new RestSender(this)); }
        }

        /// <summary>
        /// Gets an interface for additional communication functionality.
        /// </summary>
        /// <value>
        /// The IAdditionalCommunication implementation.
        /// </value>
        public IAdditionalCommunication AdditionalCommunication
        {
            get { return this.additionalCommunication ?? (this.additionalCommunication = new RestAdditionalCommunication(this)); }
        }

        /// <summary>
        /// Gets an interface for additional field functionality.
        /// </summary>
        /// <value>
        /// The IAdditionalField implementation.
        /// </value>
        public IAdditionalField AdditionalField
        {
            get { return this.additionalField ?? (this.additionalField = new RestAdditionalField(this)); }
        }

        /// <summary>
        /// Gets an interface for profile functionality.
        /// </summary>
        /// <value>
        /// The IProfile implementation.
        /// </value>
        public IProfile Profile
        {
            get { return this.profile ?? (this.profile = new RestProfile(this)); }
        }

        /// <summary>
        /// Gets an interface for laboratory test functionality.
        /// </summary>
        /// <value>
        /// The ILaboratoryTest implementation.
        /// </value>
        public ILaboratoryTest LaboratoryTest
        {
            get { return this.laboratoryTest ?? (this.laboratoryTest = new RestLaboratoryTest(this)); }
        }

        /// <summary>
        /// Gets an interface for laboratory section functionality.
        /// </summary>
        /// <value>
        /// The ILaboratorySection implementation.
        /// </value>
        public ILaboratorySection LaboratorySection
        {
            get { return this.laboratorySection ?? (this.laboratorySection = new RestLaboratorySection(this)); }
        }

        /// <summary>
        /// Gets an interface for laboratory order functionality.
        /// </summary>
        /// <value>
        /// The ILaboratoryOrder implementation.
        /// </value>
        public ILaboratoryOrder LaboratoryOrder
        {
            get { return this.laboratoryOrder ?? (this.laboratoryOrder = new RestLaboratoryOrder(this)); }
        }

        /// <summary>
        /// Gets an interface for order item functionality.
        /// </summary>
        /// <value>
        /// The IOrderItem implementation.
        /// </value>
        public IOrderItem OrderItem
        {
            get { return this.orderItem ?? (this.orderItem = new RestOrderItem(this)); }
        }

        /// <summary>
        /// Gets an interface for request document functionality.
        /// </summary>
        /// <value>
        /// The IRequestDocument implementation.
        /// </value>
        public IRequestDocument RequestDocument
        {
            get { return this.requestDocument ?? (this.requestDocument = new RestRequestDocument(this)); }
        }

        /// <summary>
        /// Gets an interface for user functionality.
        /// </summary>
        /// <value>
        /// The IUser implementation.
        /// </value>
        public IUser User
        {
            get { return this.user ?? (this.user = new RestUser(this)); }
        }

        /// <summary>
        /// Gets an interface for device functionality.
        /// </summary>
        /// <value>
        /// The IDevice implementation.
        /// </value>
        public IDevice Device
        {
            get { return this.device ?? (this.device = new RestDevice(this)); }
        }

        /// <summary>
        /// Gets an interface for order microbiology item functionality.
        /// </summary>
        /// <value>
        /// The IOrderMicrobiologyItem implementation.
        /// </value>
        public IOrderMicrobiologyItem OrderMicrobiologyItem
        {
            get { return this.orderMicrobiologyItem ?? (this.orderMicrobiologyItem = new RestOrderMicrobiologyItem(this)); }
        }

        /// <summary>
        /// Builds the URI for REST API / service function call.
        /// </summary>
        /// <param name="server">
        /// The server.
        /// </param>
        /// <param name="remoteImplementation">
        /// Implementation type ("api" or "service").
        /// </param>
        /// <param name="implementationVersion">
        /// Version of the API or service.
        /// </param>
        /// <param name="controller">
        /// APi or service controller/function area.
        /// </param>
        /// <param name="action">
        /// API or service controller function name.
        /// </param>
        /// <returns>
        /// An absolute URI to the specified API / service function.
        /// </returns>
        private static Uri BuildUriForServiceFunction(Uri server, RemoteImplementationType remoteImplementation, string implementationVersion, string controller, string action)
        {
            if (server == null)
            {
                throw new ArgumentNullException("server");
            }

            if (implementationVersion == null)
            {
                throw new ArgumentNullException("implementationVersion");
            }

            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            // Relative paths are resolved against the server with standard URI rules. If the
            // server path ends in a slash, it is kept and the function path is added after it.
            // Without the trailing slash, the last segment of the server path is replaced. For
            // example, version "1", controller "Doctor" and action "GetById" give
            // "service/v1/Doctor/GetById" under the server base.
            switch (remoteImplementation)
            {
                case RemoteImplementationType.Api:
                    return new Uri(server, "api/v" + implementationVersion + "/" + controller + "/" + action);

                case RemoteImplementationType.Service:
                    return new Uri(server, "service/v" + implementationVersion + "/" + controller + "/" + action);
            }

            // This is reached only for an enum value that is neither Api nor Service, such as an
            // integer cast to the enum.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Prepares the web request for REST function call.
        /// </summary>
        /// <param name="implementationType">
        /// Implementation Type ("api" or "service").
        /// </param>
        /// <param name="implementationVersion">
        /// Version of the API or service.
        /// </param>
        /// <param name="controller">
        /// APi or service controller/function area.
        /// </param>
        /// <param name="action">
        /// API or service controller function name.
        /// </param>
        /// <returns>
        /// Returns a pre-configured HTTP web request object.
        /// </returns>
        protected virtual HttpWebRequest PrepareWebRequestForRestFunctionCall(RemoteImplementationType implementationType, int implementationVersion, string controller, string action)
        {
            // The integer version is turned into text only here, so 1 becomes the path segment
            // "v1".
            var functionUri = BuildUriForServiceFunction(this.Server, implementationType, implementationVersion.ToString(), controller, action);

            // Every call is a POST with a JSON body, even for read-only functions. The arguments
            // travel in the body, not in the query string.
            var webRequest = (HttpWebRequest)WebRequest.Create(functionUri);
            webRequest.Method = "POST";
            webRequest.ContentType = "application/json; charset=UTF-8";
            webRequest.Accept = "application/json";
            // The caller thread's UI culture is sent as the preferred language. Callers that
            // switch culture per thread get server text in that culture. In the async path this is
            // read before the first await, so it is the culture of the calling thread.
            webRequest.Headers[HttpRequestHeader.AcceptLanguage] = Thread.CurrentThread.CurrentUICulture.Name;

            return webRequest;
        }

        /// <summary>
        /// Calls a REST api function asynchronously using the POST method and JSON (de)serialization.
        /// </summary>
        /// <typeparam name="T">
        /// The type of function result object.
        /// </typeparam>
        /// <param name="implementationType">
        /// Implementation Type ("api" or "service").
        /// </param>
        /// <param name="implementationVersion">
        /// Version of the API or service.
        /// </param>
        /// <param name="controller">
        /// APi or service controller/function area.
        /// </param>
        /// <param name="action">
        /// API or service controller function name.
        /// </param>
        /// <param name="requestObject">
        /// Request object.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/> holding the function call result.
        /// </returns>
        internal async System.Threading.Tasks.Task<T> CallRestFunctionAsync<T>(RemoteImplementationType implementationType, int implementationVersion, string controller, string action, object requestObject) where T : class
        {
            // The request is prepared before the network activity event is raised. Errors in URI
            // building or JSON serialization therefore raise neither the begin nor the end event.
            var webRequest = this.PrepareWebRequestForRestFunctionCall(implementationType, implementationVersion, controller, action);

            // A null request object serializes to the JSON literal null, which is still sent as
            // the body.
            var requestObjectAsJson = JsonConvert.SerializeObject(requestObject);

            Trace.WriteLine(string.Format("Calling '{0}'", webRequest.RequestUri));

            // JSON text is turned into UTF-8 bytes, which matches the charset declared in the
            // content type. A body of N ASCII characters is N bytes long.
            var requestBytes = Encoding.Convert(
                        Encoding.Unicode,
                        Encoding.UTF8,
                        Encoding.Unicode.GetBytes(requestObjectAsJson));

            // The begin event is raised outside the try block. If a begin handler throws, the end
            // event is not raised for this call.
            this.OnBeginNetworkActivity();

            try
            {
                Trace.WriteLine("Sending request");

                // Send the request...
                using (var requestStream = await Task.Factory.FromAsync<Stream>(
                            webRequest.BeginGetRequestStream,
                            asyncResult => webRequest.EndGetRequestStream(asyncResult),
                            TaskCreationOptions.None))
                {
                    // The request stream must be closed before the response is requested, because
                    // closing it completes the request body. The using block ensures this order.
                    requestStream.Write(requestBytes, 0, requestBytes.Length);
                }

                Trace.WriteLine("Receiving response");

                // Receive the response...
                using (var response = await Task.Factory.FromAsync<WebResponse>(webRequest.BeginGetResponse, asyncResult => webRequest.EndGetResponse(asyncResult), TaskCreationOptions.None))
                {
                    // A non-success HTTP status makes EndGetResponse throw a WebException, so this
                    // point is reached only with a success response.
                    using (var responseStream = response.GetResponseStream())
                    {
                        // StreamReader decodes UTF-8 by default and honours a byte order mark if
                        // the server sends one.
                        using (var responseStreamReader = new StreamReader(responseStream))
                        {
                            // The whole body is read into memory before deserialization, so large
                            // responses are held in full as a string.
                            var responseJson = responseStreamReader.ReadToEnd();

                            // Newtonsoft returns null when the body is empty or is the JSON
                            // literal null. Callers must therefore handle a null result.
                            Trace.WriteLine("Got response");

                            // Deserialize and return...
                            return JsonConvert.DeserializeObject<T>(responseJson);
                        }
                    }
                }
            }
            catch (WebException exc)
            {
                // Success codes other than 200 are reported as
                // WebExceptions. Re-throw it for now.
                throw exc;
            }
            finally
            {
                // This runs on success and on every exception after the begin event, so each begin
                // is paired with exactly one end. In the async path it may run on a different
                // thread than the begin event.
                this.OnEndNetworkActivity();
            }
        }

        /// <summary>
        /// Calls a rest function synchronously using the POST method and JSON (de)serialization.
        /// </summary>
        /// <typeparam name="T">
        /// The type of function result object.
        /// </typeparam>
        /// <param name="implementationType">
        /// Implementation Type ("api" or "service").
        /// </param>
        /// <param name="implementationVersion">
        /// Version of the API or service.
        /// </param>
        /// <param name="controller">
        /// APi or service controller/function area.
        /// </param>
        /// <param name="action">
        /// API or service controller function name.
        /// </param>
        /// <param name="requestObject">
        /// Request object.
        /// </param>
        /// <returns>
        /// Returns the function execution result.
        /// </returns>
        internal T CallRestFunction<T>(RemoteImplementationType implementationType, int implementationVersion, string controller, string action, object requestObject) where T : class
        {
            // This is the same sequence as the async version. Keep both in step when changing
            // headers, encoding or event order.
            var webRequest = this.PrepareWebRequestForRestFunctionCall(implementationType, implementationVersion, controller, action);

            var requestObjectAsJson = JsonConvert.SerializeObject(requestObject);

            Trace.WriteLine(string.Format("Calling '{0}'", webRequest.RequestUri));

            var requestBytes = Encoding.Convert(
                        Encoding.Unicode,
                        Encoding.UTF8,
                        Encoding.Unicode.GetBytes(requestObjectAsJson));

            // The begin event is raised only after serialization has succeeded, and outside the
            // try block, as in the async version.
            this.OnBeginNetworkActivity();

            try
            {
                Trace.WriteLine("Sending request");

                // Send the request...
                using (var requestStream = Task.Factory.FromAsync<Stream>(webRequest.BeginGetRequestStream, webRequest.EndGetRequestStream, null).GetAwaiter().GetResult())
                {
                    requestStream.Write(requestBytes, 0, requestBytes.Length);
                }

                Trace.WriteLine("Receiving response");

                // Receive the response...
                using (var response = Task.Factory.FromAsync<WebResponse>(webRequest.BeginGetResponse, webRequest.EndGetResponse, null).GetAwaiter().GetResult())
                {
                    using (var responseStream = response.GetResponseStream())
                    {
                        using (var responseStreamReader = new StreamReader(responseStream))
                        {
                            var responseJson = responseStreamReader.ReadToEnd();

                            Trace.WriteLine("Got response");

                            // Deserialize and return...
                            return JsonConvert.DeserializeObject<T>(responseJson);
                        }
                    }
                }
            }
            catch (WebException exc)
            {
                // Success codes other than 200 are reported as
                // WebExceptions. Re-throw it for now.
                throw exc;
            }
            finally
            {
                // The end event is raised even when the call fails, so listeners showing a busy
                // state always get a matching end.
                this.OnEndNetworkActivity();
            }
        }

        /// <summary>
        /// Raises the <see cref="BeginNetworkActivity"/> event.
        /// </summary>
        protected void OnBeginNetworkActivity()
        {
            // Handlers run synchronously on the thread making the call. A slow handler delays the
            // request.
            this.BeginNetworkActivity?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="EndNetworkActivitiy"/> event.
        /// </summary>
        protected void OnEndNetworkActivity()
        {
            // An exception thrown here runs inside the finally block and would replace any
            // exception from the call itself.
            this.EndNetworkActivitiy?.Invoke(this, EventArgs.Empty);
        }
    }
}
