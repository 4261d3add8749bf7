/*
 * Exposes the order operations of IOrder by building one request object per call and passing it to
 * the shared RestCoreFramework. Each call also passes an implementation type, a number, the
 * "Order" controller name and an action name. Each operation appears twice: an async method
 * awaiting CallRestFunctionAsync and a blocking twin calling CallRestFunction with an identical
 * request, so a change to one must be copied to the other. Calls routed to Api with 2 carry either
 * a login block filled from caller-supplied credentials or, for the three document calls, the
 * framework's AuthenticationToken. Calls routed to Service with 1 all carry that token, which is
 * read from Framework afresh on every call, so these methods keep no state of their own beyond the
 * framework reference.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Api.V2.Request.Authentication;
using fenlaNex.Core.Api.V2.Request.Order;
using fenlaNex.Core.Api.V2.Request.Order.Prepare;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Response.Order;
using fenlaNex.Core.Service.V1.Order;
using System;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
	/// <summary>
	/// Keeps no per-call state; every method builds its request from its arguments plus the
	/// framework's current token, so one instance can serve repeated calls.
	/// </summary>
	public class RestOrder : IOrder
	{
		/// <summary>
		/// Controller segment sent with every call in this class; changing it redirects all of them
		/// at once.
		/// </summary>
		private const string RemoteControllerName = "Order";

        /// <summary>
        /// Prepares one or several orders using credentials and device details passed in directly
        /// rather than the framework's token; the creator, push connection and document format
        /// fields exist only on this request's authentication block. The orderData array is split
        /// between two request fields: with a null or empty array Order is null and Orders is an
        /// empty array; with one element, say orderData = [a], Order = a and Orders is empty; with
        /// three elements Order is null and Orders holds all three. Orders is therefore never null.
        /// </summary>
        public async Task<OrderPrepareResponse> PrepareAsync(
			string username,
			string password,
			string deviceKey,
			string deviceName,
			string deviceModel,
            string operatingSystem,
			string operatingSystemVersion,
			string additionalInformation,
			string creatorIdent,
			string creatorType,
			string creatorFriendlyName,
			OrderPrepare[] orderData,
			LayoutEngine layoutEngine,
			string senderId = "",
			string doctorId = "",
			InitStep entryPoint = InitStep.NewOrder,
			string pushConnectionId = "",
			DocumentFormat documentFormat = DocumentFormat.Pdf,
			string userAgent = null)
		{
			// Api with 2 here, as for the other credential-based calls; the awaited response
			// object is returned as the framework produces it.
			return await this.Framework.CallRestFunctionAsync<OrderPrepareResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"Prepare",
				new OrderPrepareRequest()
				{
					Authentication = new OrderPrepareAuthentication()
					{
						Username = username,
						Password = password,
						DeviceKey = deviceKey,
						DeviceName = deviceName,
						DeviceModel = deviceModel,
						OperatingSystem = operatingSystem,
						OperatingSystemVersion = operatingSystemVersion,
						AdditionalInformation = additionalInformation,
						CreatorIdent = creatorIdent,
						CreatorType = creatorType,
						CreatorFriendlyName = creatorFriendlyName,
						LayoutEngine = layoutEngine,
						PushConnectionId = pushConnectionId,
						DocumentFormat = documentFormat,
                        UserAgent = userAgent,
					},
					DoctorIdentifier = doctorId,
					SenderIdentifier = senderId,
					InitStep = entryPoint,
					Order = orderData?.Length == 1 ? orderData[0] : null,
					Orders = orderData?.Length > 1 ? orderData : new OrderPrepare[] { },
				}
			);
		}

		/// <summary>
		/// Marks a document as printed, sending a plain LoginRequest, so no creator or push details
		/// travel with it. The layoutEngine parameter sits before additionalInformation here, the
		/// reverse of Prepare's order, so positional callers must take care; documentId is a
		/// string, whereas FetchDocument takes an int.
		/// </summary>
		public async Task<MarkDocumentAsPrintedResponse> MarkDocumentAsPrintedAsync(
			string username,
			string password,
			string deviceKey,
			string deviceName,
			string deviceModel,
            string operatingSystem,
			string operatingSystemVersion,
            LayoutEngine layoutEngine,
			string additionalInformation,
			string documentId,
			string userAgent = null
        )
		{
			return await this.Framework.CallRestFunctionAsync<MarkDocumentAsPrintedResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"MarkDocumentAsPrinted",
				new MarkDocumentAsPrintedRequest()
				{
					Authentication = new LoginRequest()
					{
						Username = username,
						Password = password,
						DeviceKey = deviceKey,
						DeviceName = deviceName,
						DeviceModel = deviceModel,
						OperatingSystem = operatingSystem,
						OperatingSystemVersion = operatingSystemVersion,
						AdditionalInformation = additionalInformation,
                        LayoutEngine = layoutEngine,
                        UserAgent = userAgent
					},
					DocumentId = documentId
				}
			);
		}

		/// <summary>
		/// Lists document types with the same login block, but the layout engine is fixed at
		/// ExtXhtml rather than taken from the caller, and no document id or other payload is sent.
		/// </summary>
		public async Task<GetAvailableDocumentTypesResponse> GetAvailableDocumentTypesAsync(
			string username,
			string password,
			string deviceKey,
			string deviceName,
			string deviceModel,
            string operatingSystem,
			string operatingSystemVersion,
			string additionalInformation,
            string userAgent = null
		)
		{
			return await this.Framework.CallRestFunctionAsync<GetAvailableDocumentTypesResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetAvailableDocumentTypes",
				new GetAvailableDocumentTypesRequest()
				{
					Authentication = new LoginRequest()
					{
						Username = username,
						Password = password,
						DeviceKey = deviceKey,
						DeviceName = deviceName,
						DeviceModel = deviceModel,
						OperatingSystem = operatingSystem,
						OperatingSystemVersion = operatingSystemVersion,
						AdditionalInformation = additionalInformation,
                        LayoutEngine = LayoutEngine.ExtXhtml,
                        UserAgent = userAgent
					},
				}
			);
		}

		/// <summary>
		/// Loads one order by numeric id; unlike the credential-based calls it authenticates with
		/// the framework's current AuthenticationToken and is routed to Service with 1.
		/// </summary>
		public async Task<GetByIdResponse> GetByIdAsync(
			int id
		)
		{
			return await this.Framework.CallRestFunctionAsync<GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new GetByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					OrderId = id
				}
			);
		}

		/// <summary>
		/// The caller's ListFilter is placed unchanged in the request's Filter field, alongside the
		/// current token.
		/// </summary>
		public async Task<GetListResponse> GetListAsync(
			ListFilter filter
		)
		{
			return await this.Framework.CallRestFunctionAsync<GetListResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetList",
				new GetListRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Filter = filter
				}
			);
		}

		/// <summary>
		/// Same token-based Service call shape as GetById, keyed by a sender id; the matching
		/// blocking form is GetListBySenderId.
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
				}
			);
		}

		/// <summary>
		/// Same shape again, keyed by patient id through PatientId.
		/// </summary>
		public async Task<GetListByPatientIdResponse> GetListByPatientIdAsync(int patientId)
		{
			return await this.Framework.CallRestFunctionAsync<GetListByPatientIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListByPatientId",
				new GetListByPatientIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					PatientId = patientId
				}
			);
		}

		/// <summary>
		/// Takes an order of the same OrderInfo type that GetById's response nests, so an order
		/// loaded by GetById can be handed back as the template without conversion.
		/// </summary>
		public async Task<CreateByTemplateResponse> CreateByTemplateAsync(
			GetByIdResponse.OrderInfo order
		)
		{
			return await this.Framework.CallRestFunctionAsync<CreateByTemplateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"CreateByTemplate",
				new CreateByTemplateRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Order = order
				}
			);
		}

		/// <summary>
		/// Sends the order plus ignoreModification, which defaults to false and is forwarded as
		/// IgnoreModification; what that flag changes is decided by the receiving side.
		/// </summary>
		public async Task<UpdateByIdResponse> UpdateByIdAsync(
			GetByIdResponse.OrderInfo order,
			bool ignoreModification = false
		)
		{
			return await this.Framework.CallRestFunctionAsync<UpdateByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"UpdateById",
				new UpdateByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Order = order,
					IgnoreModification = ignoreModification,
				}
			);
		}

		/// <summary>
		/// Approves by numeric order id only; no order content is sent, just the id and the current
		/// token.
		/// </summary>
		public async Task<ApproveByIdResponse> ApproveByIdAsync(
			int orderId
		)
		{
			return await this.Framework.CallRestFunctionAsync<ApproveByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"ApproveById",
				new ApproveByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					OrderId = orderId,
				}
			);
		}

		/// <summary>
		/// If the caller omits cancellationOption, the request carries CancelExistingOrders, so
		/// callers wanting any other option must pass it explicitly.
		/// </summary>
		public async Task<GetListByMultipleOrderGuidResponse> GetListByMultipleOrderGuidAsync(
            string multipleOrderGuid,
            GetListByMultipleOrderGuidRequest.CancellationOptionType cancellationOption = GetListByMultipleOrderGuidRequest.CancellationOptionType.CancelExistingOrders
		)
		{
            return await this.Framework.CallRestFunctionAsync<GetListByMultipleOrderGuidResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByMultipleOrderGuid",
                new GetListByMultipleOrderGuidRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    MultipleOrderGuid = multipleOrderGuid,
                    CancellationOption = cancellationOption,
                }
            );
        }

        /// <summary>
        /// Although it uses the framework token like the Service calls, this one is routed to Api
        /// with 2, as are FetchDocument and DimusDocumentSigningFeedback; the senderIds array is
        /// sent as given.
        /// </summary>
        public async Task<GetUnsignedDimusDocumentListResponse> GetUnsignedDimusDocumentListAsync(int[] senderIds)
        {
            return await this.Framework.CallRestFunctionAsync<GetUnsignedDimusDocumentListResponse>(
                RemoteImplementationType.Api,
                2,
                RemoteControllerName,
                "GetUnsignedDimusDocumentList",
                new GetUnsignedDimusDocumentListRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    SenderIds = senderIds
                }
            );
        }

        /// <summary>
        /// Retrieves a document by int id through the token-based Api route.
        /// </summary>
        public async Task<FetchDocumentResponse> FetchDocumentAsync(int documentId)
        {
            return await this.Framework.CallRestFunctionAsync<FetchDocumentResponse>(
                RemoteImplementationType.Api,
                2,
                RemoteControllerName,
                "FetchDocument",
                new FetchDocumentRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    DocumentId = documentId
                }
            );
        }

        /// <summary>
        /// Reports signing results for several documents in one request; the feedback array is
        /// placed in DocumentFeedbacks without being copied or checked here.
        /// </summary>
        public async Task<DimusDocumentSigningFeedbackResponse> DimusDocumentSigningFeedbackAsync(
            DimusDocumentSigningFeedbackRequest.DocumentFeedbackInfo[] documentFeedbacks
        )
        {
            return await this.Framework.CallRestFunctionAsync<DimusDocumentSigningFeedbackResponse>(
                RemoteImplementationType.Api,
                2,
                RemoteControllerName,
                "DimusDocumentSigningFeedback",
                new DimusDocumentSigningFeedbackRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    DocumentFeedbacks = documentFeedbacks
                }
            );
        }

        /// <summary>
        /// Set only by the constructor and read by every method, both to issue the call and, for
        /// token-based calls, to fetch AuthenticationToken at call time.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Internal, so instances are created from inside this assembly, which supplies the shared
        /// framework.
        /// </summary>
        internal RestOrder(
			RestCoreFramework framework
		) {
			// Rejecting null here means every later method can dereference Framework without its
			// own check.
			if (framework == null) throw new ArgumentNullException(nameof(framework));
			this.Framework = framework;
        }

		/// <summary>
		/// Blocking twin of PrepareAsync that builds the same request; its explicit null checks
		/// give the same split as the null-conditional form there, so a null orderData again yields
		/// Order null and an empty Orders.
		/// </summary>
		public OrderPrepareResponse Prepare(
			string username,
			string password,
			string deviceKey,
			string deviceName,
			string deviceModel,
			string operatingSystem,
			string operatingSystemVersion,
			string additionalInformation,
			string creatorIdent,
			string creatorType,
			string creatorFriendlyName,
			OrderPrepare[] orderData,
			LayoutEngine layoutEngine,
			string senderId = "",
			string doctorId = "",
			InitStep entryPoint = InitStep.NewOrder,
			string pushConnectionId = "",
			DocumentFormat documentFormat = DocumentFormat.Pdf,
			string userAgent = null)
		{
			// CallRestFunction returns the response directly instead of a task, so the calling
			// thread waits for the remote call to finish.
			return this.Framework.CallRestFunction<OrderPrepareResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"Prepare",
				new OrderPrepareRequest()
				{
					Authentication = new OrderPrepareAuthentication()
					{
						Username = username,
						Password = password,
						DeviceKey = deviceKey,
						DeviceName = deviceName,
						DeviceModel = deviceModel,
						OperatingSystem = operatingSystem,
						OperatingSystemVersion = operatingSystemVersion,
						AdditionalInformation = additionalInformation,
						CreatorIdent = creatorIdent,
						CreatorType = creatorType,
						CreatorFriendlyName = creatorFriendlyName,
						LayoutEngine = layoutEngine,
						PushConnectionId = pushConnectionId,
						DocumentFormat = documentFormat,
                        UserAgent = userAgent,
					},
					DoctorIdentifier = doctorId,
                    SenderIdentifier = senderId,
					InitStep = entryPoint,
					Order = (orderData != null && orderData.Length == 1) ? orderData[0] : null,
					Orders = (orderData != null && orderData.Length > 1) ? orderData : new OrderPrepare[] { },
				}
			);
		}

		/// <summary>
		/// Blocking twin of MarkDocumentAsPrintedAsync with the same parameter order, layoutEngine
		/// before additionalInformation.
		/// </summary>
		public MarkDocumentAsPrintedResponse MarkDocumentAsPrinted(
			string username,
			string password,
			string deviceKey,
			string deviceName,
			string deviceModel,
			string operatingSystem,
			string operatingSystemVersion,
			LayoutEngine layoutEngine,
			string additionalInformation,
			string documentId,
			string userAgent = null
		)
		{
			return this.Framework.CallRestFunction<MarkDocumentAsPrintedResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"MarkDocumentAsPrinted",
				new MarkDocumentAsPrintedRequest()
				{
					Authentication = new LoginRequest()
					{
						Username = username,
						Password = password,
						DeviceKey = deviceKey,
						DeviceName = deviceName,
						DeviceModel = deviceModel,
						OperatingSystem = operatingSystem,
						OperatingSystemVersion = operatingSystemVersion,
						AdditionalInformation = additionalInformation,
                        LayoutEngine = layoutEngine,
                        UserAgent = userAgent
					},
					DocumentId = documentId
				}
			);
		}

		/// <summary>
		/// Blocking twin of GetAvailableDocumentTypesAsync; the layout engine is likewise fixed at
		/// ExtXhtml.
		/// </summary>
		public GetAvailableDocumentTypesResponse GetAvailableDocumentTypes(
			string username,
			string password,
			string deviceKey,
			string deviceName,
			string deviceModel,
			string operatingSystem,
			string operatingSystemVersion,
			string additionalInformation,
            string userAgent = null
        )
		{
			return this.Framework.CallRestFunction<GetAvailableDocumentTypesResponse>(
				RemoteImplementationType.Api,
				2,
				RemoteControllerName,
				"GetAvailableDocumentTypes",
				new GetAvailableDocumentTypesRequest()
				{
					Authentication = new LoginRequest()
					{
						Username = username,
						Password = password,
						DeviceKey = deviceKey,
						DeviceName = deviceName,
						DeviceModel = deviceModel,
						OperatingSystem = operatingSystem,
						OperatingSystemVersion = operatingSystemVersion,
						AdditionalInformation = additionalInformation,
                        LayoutEngine = LayoutEngine.ExtXhtml,
                        UserAgent = userAgent
					},
				}
			);
		}

		/// <summary>
		/// Blocking twins of the token-based Service calls follow from here; each reads
		/// AuthenticationToken when invoked, just as the async forms do.
		/// </summary>
		public GetByIdResponse GetById(
			int id
		)
		{
			return this.Framework.CallRestFunction<GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new GetByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					OrderId = id
				}
			);
		}

		/// <summary>
		/// The filter is forwarded unchanged, as in GetListAsync.
		/// </summary>
		public GetListResponse GetList(
			ListFilter filter
		)
		{
			return this.Framework.CallRestFunction<GetListResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetList",
				new GetListRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Filter = filter
				}
			);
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
				}
			);
		}

		public GetListByPatientIdResponse GetListByPatientId(int patientId)
		{
			return this.Framework.CallRestFunction<GetListByPatientIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListByPatientId",
				new GetListByPatientIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					PatientId = patientId
				}
			);
		}

		/// <summary>
		/// Accepts GetById's OrderInfo as its template, matching CreateByTemplateAsync.
		/// </summary>
		public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.OrderInfo order	)
		{
			return this.Framework.CallRestFunction<CreateByTemplateResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"CreateByTemplate",
				new CreateByTemplateRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Order = order
				}
			);
		}

		/// <summary>
		/// ignoreModification again defaults to false when omitted.
		/// </summary>
		public UpdateByIdResponse UpdateById(GetByIdResponse.OrderInfo order, bool ignoreModification = false)
		{
			return this.Framework.CallRestFunction<UpdateByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"UpdateById",
				new UpdateByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					Order = order,
					IgnoreModification = ignoreModification,
				}
			);
		}

		public ApproveByIdResponse ApproveById(int orderId)
		{
			return this.Framework.CallRestFunction<ApproveByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"ApproveById",
				new ApproveByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					OrderId = orderId,
				}
			);
		}

        /// <summary>
        /// Same default of CancelExistingOrders as the async form; the two defaults must stay equal
        /// for both forms to behave alike.
        /// </summary>
        public GetListByMultipleOrderGuidResponse GetListByMultipleOrderGuid(
            string multipleOrderGuid,
            GetListByMultipleOrderGuidRequest.CancellationOptionType cancellationOption = GetListByMultipleOrderGuidRequest.CancellationOptionType.CancelExistingOrders
        )
        {
            return this.Framework.CallRestFunction<GetListByMultipleOrderGuidResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByMultipleOrderGuid",
                new GetListByMultipleOrderGuidRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    MultipleOrderGuid = multipleOrderGuid,
                    CancellationOption = cancellationOption,
                }
            );
        }

        /// <summary>
        /// Routed to Api with 2 despite using the token, matching its async twin.
        /// </summary>
        public GetUnsignedDimusDocumentListResponse GetUnsignedDimusDocumentList(int[] senderIds)
        {
            return this.Framework.CallRestFunction<GetUnsignedDimusDocumentListResponse>(
                RemoteImplementationType.Api,
                2,
                RemoteControllerName,
                "GetUnsignedDimusDocumentList",
                new GetUnsignedDimusDocumentListRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    SenderIds = senderIds
                }
            );
        }

        /// <summary>
        /// Same token-based Api route as FetchDocumentAsync.
        /// </summary>
        public FetchDocumentResponse FetchDocument(int documentId)
        {
            return this.Framework.CallRestFunction<FetchDocumentResponse>(
                RemoteImplementationType.Api,
                2,
                RemoteControllerName,
                "FetchDocument",
                new FetchDocumentRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    DocumentId = documentId
                }
            );
        }

        /// <summary>
        /// Blocking form of the signing feedback call; the array is forwarded as-is.
        /// </summary>
        public DimusDocumentSigningFeedbackResponse DimusDocumentSigningFeedback(
            DimusDocumentSigningFeedbackRequest.DocumentFeedbackInfo[] documentFeedbacks
        )
        {
            return this.Framework.CallRestFunction<DimusDocumentSigningFeedbackResponse>(
                RemoteImplementationType.Api,
                2,
                RemoteControllerName,
                "DimusDocumentSigningFeedback",
                new DimusDocumentSigningFeedbackRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    DocumentFeedbacks = documentFeedbacks
                }
            );
        }
    }
}
