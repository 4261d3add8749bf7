/*
 * Exposes the insurance core data operations of IInsuranceCoreData as remote REST calls through a
 * shared RestCoreFramework. Each implemented operation builds a request object that carries
 * Framework.AuthenticationToken plus its arguments. It hands that object to CallRestFunction or
 * CallRestFunctionAsync together with an implementation type, a version number, the fixed
 * controller name and a function name. Operations come in async and synchronous pairs that send
 * identical requests, so a change to one method of a pair should be mirrored in its twin.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Api.V2.Request.InsuranceCoreData;
using fenlaNex.Core.Api.V2.Response.InsuranceCoreData;
using fenlaNex.Core.Service.V1.InsuranceCoreData;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace fenlaNex.Core.Rest
{
    public class RestInsuranceCoreData : IInsuranceCoreData
    {
        /// <summary>
        /// Passed as the controller argument on every call in this class, so all operations here
        /// address the same remote controller and differ only in function name, implementation type
        /// and version.
        /// </summary>
        private const string RemoteControllerName = "InsuranceCoreData";

        /// <summary>
        /// Targets the version 2 Api function "GetCoreData" by a literal name. When BillingArea is
        /// omitted it defaults to "00", so GetInsuranceCoreDataAsync("X") sends InsuranceIdent "X"
        /// with BillingArea "00". The token is read from Framework at call time, so a token change
        /// on the framework applies from the next call on.
        /// </summary>
        public async Task<InsuranceCoreDataResponse> GetInsuranceCoreDataAsync(string InsuranceIdent, string BillingArea = "00")
        {
            return await Framework.CallRestFunctionAsync<InsuranceCoreDataResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "GetCoreData",
                      new InsuranceCoreDataRequest { Token = Framework.AuthenticationToken, InsuranceIdent = InsuranceIdent, BillingArea = BillingArea });
        }
        /// <summary>
        /// The query string is forwarded unchanged in an InsuranceCoreDataSearchRequest, and the
        /// response is requested as IList&lt;InsuranceCoreDataResponse&gt; rather than a single
        /// record.
        /// </summary>
        public async Task<IList<InsuranceCoreDataResponse>> SearchInsuranceCoreDataAsync(string query)
        {
            return await Framework.CallRestFunctionAsync<IList<InsuranceCoreDataResponse>>(RemoteImplementationType.Api, 2, RemoteControllerName, "SearchCoreData",
                      new InsuranceCoreDataSearchRequest { Token = Framework.AuthenticationToken, Query = query });
        }
        /// <summary>
        /// Reuses InsuranceCoreDataRequest but sets only Token and Vknr, leaving InsuranceIdent and
        /// BillingArea at their defaults. The result is requested as a plain string instead of a
        /// response object.
        /// </summary>
        public async Task<String> GetInsurancePrintNameAsync(String Vknr)
        {
            return await Framework.CallRestFunctionAsync<string>(RemoteImplementationType.Api, 2, RemoteControllerName, "GetInsurancePrintName",
                      new InsuranceCoreDataRequest { Token = Framework.AuthenticationToken, Vknr = Vknr });
        }
        /// <summary>
        /// Version 1 Service calls take their function name from nameof of the synchronous twin, so
        /// this async method sends "GetById". Renaming the synchronous method therefore changes the
        /// remote function name for both methods. The Id argument travels as InsuranceCoreDataId.
        /// </summary>
        public async Task<GetByIdResponse> GetByIdAsync(int Id)
        {
            return await Framework.CallRestFunctionAsync<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetById),
                      new GetByIdRequest { Token = Framework.AuthenticationToken, InsuranceCoreDataId = Id });
        }

        public async Task<GetBillingAreaByPrintNameResponse> GetBillingAreaByPrintNameAsync(String PrintName)
        {
            return await Framework.CallRestFunctionAsync<GetBillingAreaByPrintNameResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetBillingAreaByPrintName),
                      new GetBillingAreaByPrintNameRequest { Token = Framework.AuthenticationToken, PrintName = PrintName });
        }

        /// <summary>
        /// Sends the core data id and asks for the list of insurance identifiers linked to it,
        /// using the synchronous method's name as the function name.
        /// </summary>
        public async Task<GetInsuranceIdentListByInsuranceCoreDataIdResponse> GetInsuranceIdentListByInsuranceCoreDataIdAsync(int InsuranceCoreDataId)
        {
            return await Framework.CallRestFunctionAsync<GetInsuranceIdentListByInsuranceCoreDataIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetInsuranceIdentListByInsuranceCoreDataId),
                      new GetInsuranceIdentListByInsuranceCoreDataIdRequest { Token = Framework.AuthenticationToken, InsuranceCoreDataId = InsuranceCoreDataId });
        }


        /// <summary>
        /// The billingVknr argument is copied into the BillingVknr field of the request; nothing is
        /// checked locally, so null or empty values reach the remote call as they are.
        /// </summary>
        public async Task<GetByBillingVknrResponse> GetByBillingVknrAsync(string billingVknr)
        {
            return await Framework.CallRestFunctionAsync<GetByBillingVknrResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetByBillingVknr),
                      new GetByBillingVknrRequest { Token = Framework.AuthenticationToken, BillingVknr = billingVknr });
        }

        /// <summary>
        /// The zip code is sent as given, without trimming or format checks, to the function named
        /// after the synchronous GetZipInformationByZipCode.
        /// </summary>
        public async Task<GetZipInformationByZipCodeResponse> GetZipInformationByZipCodeAsync(string zipCode)
        {
            return await Framework.CallRestFunctionAsync<GetZipInformationByZipCodeResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetZipInformationByZipCode),
                      new GetZipInformationByZipCodeRequest { Token = Framework.AuthenticationToken, ZipCode = zipCode });
        }

        public async Task<ImportZipInformationResponse> ImportZipInformationAsync(ImportZipInformationRequest.ZipInformation[] entries)
        {
            throw new NotSupportedException("Das scheint unvollständig zu sein. Hier fehlt die Möglichkeit der Authenzifierung via Parametern. Oder diese Funktion ist nur für die Nutzung durch die Webseite selbst gedacht.");
        }
        /// <summary>
        /// The id argument travels as InsuranceIdentId, an insurance identifier id, not the core
        /// data id used by GetByIdAsync.
        /// </summary>
        public async Task<GetInsuranceIdentByIdResponse> GetInsuranceIdentByIdAsync(int id)
        {
            return await Framework.CallRestFunctionAsync<GetInsuranceIdentByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetInsuranceIdentById),
                      new GetInsuranceIdentByIdRequest { Token = Framework.AuthenticationToken, InsuranceIdentId = id });
        }

        /// <summary>
        /// Looks up by insurance identifier through the version 1 Service function, whereas
        /// GetInsuranceCoreDataAsync reaches a similar lookup through the version 2 Api
        /// "GetCoreData".
        /// </summary>
        public async Task<GetByInsuranceIdentResponse> GetByInsuranceIdentAsync(string insuranceIdent)
        {
            return await Framework.CallRestFunctionAsync<GetByInsuranceIdentResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetByInsuranceIdent),
                        new GetByInsuranceIdentRequest { Token = Framework.AuthenticationToken, InsuranceIdent = insuranceIdent });
        }




        /// <summary>
        /// Set only by the constructor thanks to the private setter; every method reads both the
        /// call functions and the authentication token from it.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Internal, so only code in this assembly can create instances. A null framework is
        /// rejected here, which lets every method dereference Framework without its own check.
        /// </summary>
        internal RestInsuranceCoreData(RestCoreFramework framework)
        {
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }

            Framework = framework;
        }

        /// <summary>
        /// Synchronous twin of GetInsuranceCoreDataAsync with the same "00" default, and it returns
        /// only once CallRestFunction has produced a result.
        /// </summary>
        public InsuranceCoreDataResponse GetInsuranceCoreData(string InsuranceIdent, string BillingArea = "00")
        {
            return Framework.CallRestFunction<InsuranceCoreDataResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "GetCoreData",
                      new InsuranceCoreDataRequest { Token = Framework.AuthenticationToken, InsuranceIdent = InsuranceIdent, BillingArea = BillingArea });
        }
        public IList<InsuranceCoreDataResponse> SearchInsuranceCoreData(string query)
        {
            return Framework.CallRestFunction<IList<InsuranceCoreDataResponse>>(RemoteImplementationType.Api, 2, RemoteControllerName, "SearchCoreData",
                      new InsuranceCoreDataSearchRequest { Token = Framework.AuthenticationToken, Query = query });
        }
        public String GetInsurancePrintName(String Vknr)
        {
            return Framework.CallRestFunction<string>(RemoteImplementationType.Api, 2, RemoteControllerName, "GetInsurancePrintName",
                      new InsuranceCoreDataRequest { Token = Framework.AuthenticationToken, Vknr = Vknr });
        }
        /// <summary>
        /// Sends the function name "GetById", the same as GetByIdAsync, because both use nameof of
        /// this method.
        /// </summary>
        public GetByIdResponse GetById(int Id)
        {
            return Framework.CallRestFunction<GetByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetById),
                      new GetByIdRequest { Token = Framework.AuthenticationToken, InsuranceCoreDataId = Id });
        }

        public GetBillingAreaByPrintNameResponse GetBillingAreaByPrintName(String PrintName)
        {
            return Framework.CallRestFunction<GetBillingAreaByPrintNameResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetBillingAreaByPrintName),
                      new GetBillingAreaByPrintNameRequest { Token = Framework.AuthenticationToken, PrintName = PrintName });
        }

        public GetInsuranceIdentListByInsuranceCoreDataIdResponse GetInsuranceIdentListByInsuranceCoreDataId(int InsuranceCoreDataId)
        {
            return Framework.CallRestFunction<GetInsuranceIdentListByInsuranceCoreDataIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetInsuranceIdentListByInsuranceCoreDataId),
                      new GetInsuranceIdentListByInsuranceCoreDataIdRequest { Token = Framework.AuthenticationToken, InsuranceCoreDataId = InsuranceCoreDataId });
        }


        /// <summary>
        /// Same request as GetByBillingVknrAsync, returned directly from CallRestFunction.
        /// </summary>
        public GetByBillingVknrResponse GetByBillingVknr(string billingVknr)
        {
            return Framework.CallRestFunction<GetByBillingVknrResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetByBillingVknr),
                      new GetByBillingVknrRequest { Token = Framework.AuthenticationToken, BillingVknr = billingVknr });
        }

        public GetZipInformationByZipCodeResponse GetZipInformationByZipCode(string zipCode)
        {
            return Framework.CallRestFunction<GetZipInformationByZipCodeResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetZipInformationByZipCode),
                      new GetZipInformationByZipCodeRequest { Token = Framework.AuthenticationToken, ZipCode = zipCode });
        }

        public ImportZipInformationResponse ImportZipInformation(ImportZipInformationRequest.ZipInformation[] entries)
        {
            throw new NotSupportedException("Das scheint unvollständig zu sein. Hier fehlt die Möglichkeit der Authenzifierung via Parametern. Oder diese Funktion ist nur für die Nutzung durch die Webseite selbst gedacht.");
        }
        public GetInsuranceIdentByIdResponse GetInsuranceIdentById(int id)
        {
            return Framework.CallRestFunction<GetInsuranceIdentByIdResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetInsuranceIdentById),
                      new GetInsuranceIdentByIdRequest { Token = Framework.AuthenticationToken, InsuranceIdentId = id });
        }

        /// <summary>
        /// Shares its function name with GetByInsuranceIdentAsync through nameof, so the pair must
        /// keep matching request types.
        /// </summary>
        public GetByInsuranceIdentResponse GetByInsuranceIdent(string insuranceIdent)
        {
            return Framework.CallRestFunction<GetByInsuranceIdentResponse>(RemoteImplementationType.Service, 1, RemoteControllerName, nameof(GetByInsuranceIdent),
                        new GetByInsuranceIdentRequest { Token = Framework.AuthenticationToken, InsuranceIdent = insuranceIdent });
        }
    }
}
