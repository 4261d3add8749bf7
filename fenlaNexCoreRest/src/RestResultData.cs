/*
 * Sends result-data operations to the remote service controller named "ResultData". Every
 * operation comes as an awaitable method and a blocking method. Both forms build the same request
 * object, put the framework's current authentication token on it and hand it to the shared
 * RestCoreFramework along with the controller and action names. The only state is the framework,
 * which the constructor sets once and requires to be non-null.
 */
using System;
using System.Threading.Tasks;
using fenlaNex.Core;
using fenlaNex.Core.Service;
using fenlaNex.Core.Service.V1.ResultData;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// This class contains functions that implement the Api.IResultData interface
    /// </summary>
    public class RestResultData : Api.IResultData
    {
        //Member variables
        private const string RemoteControllerName = "ResultData";

        #region Async functions

        /// <summary>
        /// Takes the same ResultDataInfo shape that GetById returns, so a fetched record can be
        /// sent back as the template.
        /// </summary>
        public async Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.ResultDataInfo resultData)
        {
            // The token is read from the framework each time a request is built, so a token
            // replaced on the framework applies to every later call without rebuilding this
            // object.
            return await this.Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "CreateByTemplate",
                new CreateByTemplateRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultData = resultData
                });
        }

        /// <summary>
        /// The id is sent as ResultDataId, a different request key from the ResultId used by the
        /// other lookups.
        /// </summary>
        public async Task<GetByIdResponse> GetByIdAsync(int id)
        {
            return await this.Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "GetById",
                new GetByIdRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultDataId= id
                });
        }

        /// <summary>
        /// Narrows a result's data to one entry by sending both the result id and the laboratory
        /// test ident in a single request.
        /// </summary>
        public async Task<GetByLaboratoryTestIdentResponse> GetByLaboratoryTestIdentAsync(int resultId, string laboratoryTestIdent)
        {
            return await this.Framework.CallRestFunctionAsync<GetByLaboratoryTestIdentResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "GetByLaboratoryTestIdent",
                new GetByLaboratoryTestIdentRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultId = resultId,
                    LaboratoryTestIdent = laboratoryTestIdent
                });
        }

        /// <summary>
        /// Asks for every data entry belonging to one result, keyed by ResultId rather than by a
        /// data id.
        /// </summary>
        public async Task<GetListByResultIdResponse> GetListByResultIdAsync(int resultId)
        {
            return await this.Framework.CallRestFunctionAsync<GetListByResultIdResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "GetListByResultId",
                new GetListByResultIdRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultId = resultId
                });
        }

        /// <summary>
        /// The update request carries the same ResultDataInfo type as creation, so a record read
        /// through GetById can be edited and passed here unchanged in shape.
        /// </summary>
        public async Task<UpdateResponse> UpdateAsync(GetByIdResponse.ResultDataInfo resultData)
        {
            return await this.Framework.CallRestFunctionAsync<UpdateResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "Update",
                new UpdateRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultData = resultData
                });
        }

        /// <summary>
        /// Deletes by the owning result's id, which suggests it removes entries for that whole
        /// result; the shown code only forwards the id.
        /// </summary>
        public async Task<DeleteByResultIdResponse> DeleteByResultIdAsync(int resultId)
        {
            return await this.Framework.CallRestFunctionAsync<DeleteByResultIdResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "DeleteByResultId",
                new DeleteByResultIdRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultId = resultId
                });
        }

        #endregion

        #region Non-async functions

        /// <summary>
        /// The constructor is internal, so instances are created inside this assembly and are bound
        /// to the one framework they are given.
        /// </summary>
        internal RestResultData(RestCoreFramework framework)
        {
            // A null framework is rejected here because every method dereferences Framework
            // without its own check.
            if (framework == null)
                throw new ArgumentNullException("framework");

            //Set member variables
            this.Framework = framework;
        }

        /// <summary>
        /// The setter is private and only the constructor assigns it, so the framework stays fixed
        /// for the object's lifetime.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// The blocking forms mirror the async ones request for request. Any change to an action
        /// name, a request field or the literal arguments must be made in both places to keep them
        /// consistent.
        /// </summary>
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.ResultDataInfo resultData)
        {            
            var response = this.Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "CreateByTemplate",
                new CreateByTemplateRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultData = resultData
                });

            return response;
        }

        /// <summary>
        /// The blocking counterpart of GetByIdAsync, also mapping the id to ResultDataId.
        /// </summary>
        public GetByIdResponse GetById(int id)
        {
            var response = this.Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "GetById",
                new GetByIdRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultDataId = id
                });

            return response;
        }

        /// <summary>
        /// Sends the same two-key request as GetByLaboratoryTestIdentAsync, through the blocking
        /// framework call.
        /// </summary>
        public GetByLaboratoryTestIdentResponse GetByLaboratoryTestIdent(int resultId, string laboratoryTestIdent)
        {
            var response = this.Framework.CallRestFunction<GetByLaboratoryTestIdentResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "GetByLaboratoryTestIdent",
                new GetByLaboratoryTestIdentRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultId = resultId,                     
                    LaboratoryTestIdent = laboratoryTestIdent
                });

            return response;
        }

        /// <summary>
        /// The blocking form of the list lookup by result id.
        /// </summary>
        public GetListByResultIdResponse GetListByResultId(int resultId)
        {
            var response = this.Framework.CallRestFunction<GetListByResultIdResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "GetListByResultId",
                new GetListByResultIdRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultId = resultId
                });

            return response;
        }

        /// <summary>
        /// The blocking form of the update, sending the whole ResultDataInfo rather than separate
        /// fields.
        /// </summary>
        public UpdateResponse Update(GetByIdResponse.ResultDataInfo resultData)
        {
            var response = this.Framework.CallRestFunction<UpdateResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "Update",
                new UpdateRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultData = resultData
                });

            return response;
        }

        /// <summary>
        /// The blocking form of the delete by result id.
        /// </summary>
        public DeleteByResultIdResponse DeleteByResultId(int resultId)
        {
            // The framework's response is returned as-is, so any error reporting it carries is
            // left for the caller to check.
            var response = this.Framework.CallRestFunction<DeleteByResultIdResponse>(RemoteImplementationType.Service,
                1, RemoteControllerName, "DeleteByResultId",
                new DeleteByResultIdRequest()
                {
                    Token = this.Framework.AuthenticationToken,
                    ResultId = resultId
                });

            return response;
        }

        #endregion
    }
}
