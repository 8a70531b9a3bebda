using System.ComponentModel.DataAnnotations;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;

namespace Dalnoro.Service
{
    public partial class WorkFlowService
    {
        /// <summary>
        /// The parameters of the caller whose WCF call is being served (user, application, client
        /// address), which every component of the operation is given.
        /// </summary>
        private SharedParameters CreateSharedParameters()
        {
            return Assets.AppCache.GetCurrentCallParameters();
        }

        /// <summary>The business exception that carries an operation's failure status to the caller.</summary>
        private static DalnoroException CreateException(OperationResultStatus status)
        {
            return new DalnoroException(status);
        }

        /// <summary>Checks the input's data annotations (all properties); the first broken rule is thrown.</summary>
        private static void ValidateInput(object entity)
        {
            Validator.ValidateObject(entity, new ValidationContext(entity), true);
        }
    }
}
