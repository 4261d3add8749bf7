/*
 * Gives typed access to the remote "Container" service: creating, reading, updating and deleting
 * containers, managing the materials assigned to them, and storing or fetching their pictures.
 * Every operation has an awaitable form and a blocking form, and both send the same request type
 * to the same action name through the owning framework, using the service implementation type and
 * the number 1. No method here changes the framework's AuthenticationToken. Each request copies
 * the token as it is at call time, so a session has to be opened beforehand, for example through
 * the Login of the authentication service on the same framework object.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Service.V1.Container;
using System;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Holds nothing but the framework reference, so any number of calls can share one instance,
    /// and they all see whatever token the framework currently has.
    /// </summary>
    public class RestContainer : IContainer
    {
        /// <summary>
        /// Every method sends to this controller name and varies only the action name.
        /// </summary>
        private const string RemoteControllerName = "Container";

        /// <summary>
        /// Async implementation of CreateByTemplate
        /// </summary>
        public async System.Threading.Tasks.Task<CreateByTemplateResponse> CreateByTemplateAsync(GetByIdResponse.ContainerInfo containerTemplate)
        {
            // Takes a ContainerInfo, the nested type of GetByIdResponse, as the template, so a
            // container read with GetById can be used as the starting point for a new one.
            return await this.Framework.CallRestFunctionAsync<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerTemplate = containerTemplate
            });
        }

        /// <summary>
        /// Async implementation of GetById
        /// </summary>
        public async System.Threading.Tasks.Task<GetByIdResponse> GetByIdAsync(int id)
        {
            // The id parameter is sent as ContainerId, so the remote field name differs from the
            // argument name.
            return await this.Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = id
            });
        }

        /// <summary>
        /// Async implementation of UpdateById
        /// </summary>
        public async System.Threading.Tasks.Task<UpdateByIdResponse> UpdateByIdAsync(GetByIdResponse.ContainerInfo container)
        {
            // Sends back a full ContainerInfo and not separate fields, so the caller normally
            // passes an object that GetByIdAsync returned, after changing it.
            return await this.Framework.CallRestFunctionAsync<UpdateByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "UpdateById", new UpdateByIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                Container = container
            });
        }

        /// <summary>
        /// Async implementation of GetListByLaboratoryId
        /// </summary>
        public async System.Threading.Tasks.Task<GetListByLaboratoryIdResponse> GetListByLaboratoryIdAsync(int laboratoryId)
        {
            // Lists containers for one laboratory. The id is forwarded without a range check, so
            // zero or negative values are left to the server.
            return await this.Framework.CallRestFunctionAsync<GetListByLaboratoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByLaboratoryId", new GetListByLaboratoryIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                LaboratoryId = laboratoryId
            });
        }

        /// <summary>
        /// Async implementation of AddMaterialsById
        /// </summary>
        public async System.Threading.Tasks.Task<AddMaterialsByIdResponse> AddMaterialsByIdAsync(int containerId, int[] materialId)
        {
            // The whole materialId array goes out in one request, and this method does not filter
            // or check it for null, empty or duplicate entries.
            return await this.Framework.CallRestFunctionAsync<AddMaterialsByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "AddMaterialsById", new AddMaterialsByIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId,
                MaterialId = materialId
            });
        }

        /// <summary>
        /// Async implementation of RemoveMaterialsById
        /// </summary>
        public async System.Threading.Tasks.Task<RemoveMaterialsByIdResponse> RemoveMaterialsByIdAsync(int containerId, int[] materialId)
        {
            // Mirrors AddMaterialsByIdAsync with the same array handling, but calls the
            // "RemoveMaterialsById" action.
            return await this.Framework.CallRestFunctionAsync<RemoveMaterialsByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "RemoveMaterialsById", new RemoveMaterialsByIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId,
                MaterialId = materialId
            });
        }

        /// <summary>
        /// Async implementation of GetMaterialsByContainerId
        /// </summary>
        public async System.Threading.Tasks.Task<GetMaterialsByContainerIdResponse> GetMaterialsByContainerIdAsync(int containerId)
        {
            // Returns the materials already assigned to the container, as opposed to
            // GetAvailableMaterialsByContainerIdAsync below.
            return await this.Framework.CallRestFunctionAsync<GetMaterialsByContainerIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetMaterialsByContainerId", new GetMaterialsByContainerIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId
            });
        }

        /// <summary>
        /// Async implementation of DeleteById
        /// </summary>
        public async System.Threading.Tasks.Task<DeleteByIdResponse> DeleteByIdAsync(GetByIdResponse.ContainerInfo container)
        {
            // Identifies the container to delete through a full ContainerInfo object and not
            // through a bare id, unlike GetByIdAsync.
            return await this.Framework.CallRestFunctionAsync<DeleteByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteById", new DeleteByIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                Container = container
            });
        }

        /// <summary>
        /// Async implementation of GetAvailableMaterialsByContainerId
        /// </summary>
        public async System.Threading.Tasks.Task<GetAvailableMaterialsByContainerIdResponse> GetAvailableMaterialsByContainerIdAsync(int containerId, string searchTerm = null)
        {
            // searchTerm defaults to null and is sent as given, so leaving it out sends a null
            // term to the server.
            return await this.Framework.CallRestFunctionAsync<GetAvailableMaterialsByContainerIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetAvailableMaterialsByContainerId", new GetAvailableMaterialsByContainerIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId,
                SearchTerm = searchTerm
            });
        }

        /// <summary>
        /// Async implementation of SetPictureByContainerId
        /// </summary>
        public async System.Threading.Tasks.Task<SetPictureByContainerIdResponse> SetPictureByContainerIdAsync(int containerId, byte[] pictureData)
        {
            // The picture bytes are placed in the request as received, with no size or format
            // check in this method.
            return await this.Framework.CallRestFunctionAsync<SetPictureByContainerIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "SetPictureByContainerId", new SetPictureByContainerIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId,
                PictureData = pictureData
            });
        }

        /// <summary>
        /// Async implementation of GetPictureByContainerId
        /// </summary>
        public async System.Threading.Tasks.Task<GetPictureByContainerIdResponse> GetPictureByContainerIdAsync(int containerId)
        {
            // Needs only the container id and the stored token. The picture comes back inside the
            // response object.
            return await this.Framework.CallRestFunctionAsync<GetPictureByContainerIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetPictureByContainerId", new GetPictureByContainerIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId
            });
        }

        /// <summary>
        /// The framework object owning this service.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RestContainer" /> class.
        /// This constructor should not be used directly, as the service is already part of <see cref="Framework"/> and can be accessed by the Container property. The <see cref="Framework"/> object handles instantiation of all services.
        /// </summary>
        /// <param name="framework">The framework.</param>
        /// <exception cref="ArgumentNullException">The framework cannot be null or empty.</exception>
        internal RestContainer(RestCoreFramework framework)
        {
            // Rejects a null framework at construction, because every method dereferences
            // Framework to read the token and to make the call.
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }

            // Fixed for the object's lifetime by the private setter, so all calls go through the
            // same framework and the same token.
            this.Framework = framework;
        }

        /// <summary>
        /// A simple function for CreateByTemplate
        /// </summary>
        public CreateByTemplateResponse CreateByTemplate(GetByIdResponse.ContainerInfo containerTemplate)
        {
            // Blocking counterpart of CreateByTemplateAsync, with the same action and request
            // fields.
            var response = this.Framework.CallRestFunction<CreateByTemplateResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "CreateByTemplate", new CreateByTemplateRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerTemplate = containerTemplate
            });

            return response;
        }

        /// <summary>
        /// A simple function for GetById
        /// </summary>
        public GetByIdResponse GetById(int id)
        {
            // Same mapping as the async form: the id argument becomes ContainerId in the request.
            var response = this.Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetById", new GetByIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = id
            });

            return response;
        }

        /// <summary>
        /// A simple function for UpdateById
        /// </summary>
        public UpdateByIdResponse UpdateById(GetByIdResponse.ContainerInfo container)
        {
            // Sends the complete ContainerInfo, so fields the caller left unchanged are sent back
            // as they were read.
            var response = this.Framework.CallRestFunction<UpdateByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "UpdateById", new UpdateByIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                Container = container
            });

            return response;
        }

        /// <summary>
        /// A simple function for GetListByLaboratoryId
        /// </summary>
        public GetListByLaboratoryIdResponse GetListByLaboratoryId(int laboratoryId)
        {
            // Blocks until the list for the given laboratory arrives, and reads the token at call
            // time.
            var response = this.Framework.CallRestFunction<GetListByLaboratoryIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetListByLaboratoryId", new GetListByLaboratoryIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                LaboratoryId = laboratoryId
            });

            return response;
        }

        /// <summary>
        /// A simple function for AddMaterialsById
        /// </summary>
        public AddMaterialsByIdResponse AddMaterialsById(int containerId, int[] materialId)
        {
            // Forwards the caller's materialId array unchanged in a single request.
            var response = this.Framework.CallRestFunction<AddMaterialsByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "AddMaterialsById", new AddMaterialsByIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId,
                MaterialId = materialId
            });

            return response;
        }

        /// <summary>
        /// A simple function for RemoveMaterialsById
        /// </summary>
        public RemoveMaterialsByIdResponse RemoveMaterialsById(int containerId, int[] materialId)
        {
            // Same array handling as AddMaterialsById, sent to the removal action.
            var response = this.Framework.CallRestFunction<RemoveMaterialsByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "RemoveMaterialsById", new RemoveMaterialsByIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId,
                MaterialId = materialId
            });

            return response;
        }

        /// <summary>
        /// A simple function for GetMaterialsByContainerId
        /// </summary>
        public GetMaterialsByContainerIdResponse GetMaterialsByContainerId(int containerId)
        {
            // Fetches the materials currently on the container using the token stored at call
            // time.
            var response = this.Framework.CallRestFunction<GetMaterialsByContainerIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetMaterialsByContainerId", new GetMaterialsByContainerIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId
            });

            return response;
        }

        /// <summary>
        /// A simple function for DeleteById
        /// </summary>
        public DeleteByIdResponse DeleteById(GetByIdResponse.ContainerInfo container)
        {
            // Takes the ContainerInfo object instead of an id, matching DeleteByIdAsync.
            var response = this.Framework.CallRestFunction<DeleteByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "DeleteById", new DeleteByIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                Container = container
            });

            return response;
        }

        /// <summary>
        /// A simple function for GetAvailableMaterialsByContainerId
        /// </summary>
        public GetAvailableMaterialsByContainerIdResponse GetAvailableMaterialsByContainerId(int containerId, string searchTerm = null)
        {
            // A null searchTerm, the default, is forwarded as null, just as in the async form.
            var response = this.Framework.CallRestFunction<GetAvailableMaterialsByContainerIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetAvailableMaterialsByContainerId", new GetAvailableMaterialsByContainerIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId,
                SearchTerm = searchTerm
            });

            return response;
        }

        /// <summary>
        /// A simple function for SetPictureByContainerId
        /// </summary>
        public SetPictureByContainerIdResponse SetPictureByContainerId(int containerId, byte[] pictureData)
        {
            // Forwards pictureData unchanged, so whatever array the caller passes is what the
            // server receives.
            var response = this.Framework.CallRestFunction<SetPictureByContainerIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "SetPictureByContainerId", new SetPictureByContainerIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId,
                PictureData = pictureData
            });

            return response;
        }

        /// <summary>
        /// A simple function for GetPictureByContainerId
        /// </summary>
        public GetPictureByContainerIdResponse GetPictureByContainerId(int containerId)
        {
            // Blocking form of GetPictureByContainerIdAsync, returning the server's response
            // object directly.
            var response = this.Framework.CallRestFunction<GetPictureByContainerIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, "GetPictureByContainerId", new GetPictureByContainerIdRequest
            {
                Token = this.Framework.AuthenticationToken,
                ContainerId = containerId
            });

            return response;
        }
    }
}
