/*
 * Gives read-only access to result materials by passing GetById and GetListByResultId requests to
 * the shared RestCoreFramework. Each request carries the framework's current AuthenticationToken
 * and goes to the controller "ResultMaterial". Each read has an async and a sync form.
 */
using System;
using System.Threading.Tasks;
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.ResultMaterial;
using Newtonsoft.Json;

namespace fenlaNex.Core.Rest
{
    public class RestResultMaterial : IResultMaterial
    {
        #region Constants

        private const string RemoteControllerName = "ResultMaterial";

        #endregion

        #region Methods

        /// <summary>
        /// The id argument is sent as ResultMaterialId.
        /// </summary>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultMaterialId = id
            });
        }

        /// <summary>
        /// Lists materials by the parent result id.
        /// </summary>
        public async Task<GetListByResultIdResponse> GetListByResultIdAsync(int resultId)
        {
            return await Framework.CallRestFunctionAsync<GetListByResultIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByResultId", new GetListByResultIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultId = resultId
            });
        }

        #endregion

        #region Properties

        public RestCoreFramework Framework { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Internal constructor; a null framework throws before it can be stored.
        /// </summary>
        internal RestResultMaterial(RestCoreFramework framework)
        {
            if (framework == null)
                throw new ArgumentNullException("framework");

            Framework = framework;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Blocking twin of GetByIdAsync, with the same id-to-ResultMaterialId mapping.
        /// </summary>
        public GetByIdResponse GetById(int id)
        {
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultMaterialId = id
            });
        }
        

        /// <summary>
        /// Blocking twin of GetListByResultIdAsync.
        /// </summary>
        public GetListByResultIdResponse GetListByResultId(int resultId)
        {
            return Framework.CallRestFunction<GetListByResultIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByResultId", new GetListByResultIdRequest()
            {
                Token = Framework.AuthenticationToken,
                ResultId = resultId
            });
        }

        #endregion
    }
}
