/*
 * Wraps profile lookups by a single profile id or by arrays of laboratory, sender or form ids as
 * remote calls through one shared RestCoreFramework. Each method puts the framework's current
 * AuthenticationToken and its argument into a typed request. It then passes that request, the
 * service type, version 1, the controller name and an action name to the framework and returns the
 * response as given. Async and blocking methods form pairs whose action strings must match, and
 * the framework from the internal constructor is the only state.
 */
using fenlaNex.Core.Api;
using System;
using System.Threading.Tasks;
using ProfileService = fenlaNex.Core.Service.V1.Profile;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Client for the remote "Profile" controller, reached through the version 1 service route with
    /// the stored token. The async methods spell out the full namespace and the blocking ones use
    /// the alias, but both name the same request and response types.
    /// </summary>
    public class RestProfile : IProfile
    {
		/// <summary>
		/// Must match the server-side controller name.
		/// </summary>
		private const string RemoteControllerName = "Profile";

        /// <summary>
        /// The token is taken from the framework at call time, so the request always carries
        /// whatever token the framework holds at that moment.
        /// </summary>
        public async Task<fenlaNex.Core.Service.V1.Profile.GetByIdResponse> GetByIdAsync(
            int profileId
        )
		{
			return await this.Framework.CallRestFunctionAsync<fenlaNex.Core.Service.V1.Profile.GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new fenlaNex.Core.Service.V1.Profile.GetByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					ProfileId = profileId
				}
			);
		}

		/// <summary>
		/// Takes a plain int array rather than params, so callers must build the array themselves
		/// before calling.
		/// </summary>
		public async Task<fenlaNex.Core.Service.V1.Profile.GetListByMultipleLaboratoryIdsResponse> GetListByMultipleLaboratoryIdsAsync(
            int[] laboratoryIds
		)
		{
			// The id array is sent as given; an empty or null array is not checked here.
			return await this.Framework.CallRestFunctionAsync<fenlaNex.Core.Service.V1.Profile.GetListByMultipleLaboratoryIdsResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListByMultipleLaboratoryIds",
				new fenlaNex.Core.Service.V1.Profile.GetListByMultipleLaboratoryIdsRequest()
				{
					Token = this.Framework.AuthenticationToken,
                    LaboratoryIds = laboratoryIds
				}
			);
		}

		/// <summary>
		/// Same shape as the laboratory lookup; only the request property and the action name
		/// change.
		/// </summary>
		public async Task<fenlaNex.Core.Service.V1.Profile.GetListByMultipleSenderIdsResponse> GetListByMultipleSenderIdsAsync(
			int[] senderIds
		)
		{
			return await this.Framework.CallRestFunctionAsync<fenlaNex.Core.Service.V1.Profile.GetListByMultipleSenderIdsResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListByMultipleSenderIds",
				new fenlaNex.Core.Service.V1.Profile.GetListByMultipleSenderIdsRequest()
				{
					Token = this.Framework.AuthenticationToken,
                    SenderIds = senderIds
				}
			);
		}

		/// <summary>
		/// The form id array is forwarded unchanged, with no local check for null or empty input.
		/// </summary>
		public async Task<fenlaNex.Core.Service.V1.Profile.GetListByMultipleFormIdsResponse> GetListByMultipleFormIdsAsync(
			int[] formIds
		)
		{
			return await this.Framework.CallRestFunctionAsync<fenlaNex.Core.Service.V1.Profile.GetListByMultipleFormIdsResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListByMultipleFormIds",
				new fenlaNex.Core.Service.V1.Profile.GetListByMultipleFormIdsRequest()
				{
					Token = this.Framework.AuthenticationToken,
                    FormIds = formIds
				}
			);
		}

		/// <summary>
		/// Assigned only in the constructor; AuthenticationToken is read from it on every call.
		/// </summary>
		public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Internal, so instances can only be created inside this assembly by code that already
        /// holds a framework.
        /// </summary>
        internal RestProfile(
            RestCoreFramework framework
        )
        {
            // Guards against a null framework so method calls cannot dereference null.
            if (framework == null) throw new ArgumentNullException(nameof(framework));
            this.Framework = framework;
        }

		/// <summary>
		/// Blocks the calling thread until CallRestFunction returns; the request matches
		/// GetByIdAsync field for field.
		/// </summary>
		public ProfileService.GetByIdResponse GetById(
			int profileId
		)
		{
			return this.Framework.CallRestFunction<ProfileService.GetByIdResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetById",
				new ProfileService.GetByIdRequest()
				{
					Token = this.Framework.AuthenticationToken,
					ProfileId = profileId
				}
			);
		}

		/// <summary>
		/// The action string must stay identical to the async twin's, since the remote action is
		/// chosen by that text.
		/// </summary>
		public ProfileService.GetListByMultipleLaboratoryIdsResponse GetListByMultipleLaboratoryIds(int[] laboratoryIds)
        {
            return this.Framework.CallRestFunction<ProfileService.GetListByMultipleLaboratoryIdsResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByMultipleLaboratoryIds",
                new ProfileService.GetListByMultipleLaboratoryIdsRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    LaboratoryIds = laboratoryIds
                }
            );
        }

		/// <summary>
		/// Sends the sender id array as given, the same as GetListByMultipleSenderIdsAsync.
		/// </summary>
		public ProfileService.GetListByMultipleSenderIdsResponse GetListByMultipleSenderIds(int[] senderIds)
		{
			return this.Framework.CallRestFunction<ProfileService.GetListByMultipleSenderIdsResponse>(
				RemoteImplementationType.Service,
				1,
				RemoteControllerName,
				"GetListByMultipleSenderIds",
				new ProfileService.GetListByMultipleSenderIdsRequest()
				{
					Token = this.Framework.AuthenticationToken,
                    SenderIds = senderIds
				}
			);
		}

        /// <summary>
        /// Uses the ProfileService alias, which names the same request and response types as the
        /// fully qualified names in GetListByMultipleFormIdsAsync.
        /// </summary>
        public ProfileService.GetListByMultipleFormIdsResponse GetListByMultipleFormIds(int[] formIds)
        {
            return this.Framework.CallRestFunction<ProfileService.GetListByMultipleFormIdsResponse>(
                RemoteImplementationType.Service,
                1,
                RemoteControllerName,
                "GetListByMultipleFormIds",
                new ProfileService.GetListByMultipleFormIdsRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    FormIds = formIds
                }
            );
        }
    }
}
