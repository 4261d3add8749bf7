/*
 * Implements IInvestigationType around a RestCoreFramework that each instance keeps for its
 * lifetime. The constructor refuses a null framework with ArgumentNullException before storing it.
 */
using fenlaNex.Core.Api;
using System;

namespace fenlaNex.Core.Rest
{
    public class RestInvestigationType : IInvestigationType
    {

        /// <summary>
        /// Assigned once in the constructor and not changed afterwards because the setter is
        /// private.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Internal, so only this assembly creates instances.
        /// </summary>
        internal RestInvestigationType(RestCoreFramework framework)
        {
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }

            Framework = framework;
        }

        public Service.V1.InvestigationType.GetListByLaboratoryIdResponse GetListByLaboratoryId(int laboratoryId)
        {
            throw new NotSupportedException();
        }

        public Service.V1.InvestigationType.GetByIdResponse GetById(int id)
        {
            throw new NotSupportedException();
        }
    }
}
