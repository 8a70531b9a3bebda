using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.Resources;
using ServiceShared;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService
    {
        /// <summary>
        /// The parameters of the caller whose WCF call is being served (user, application, client
        /// address), which every component of the operation is given.
        /// </summary>
        private SharedParameters GetSharedParameters()
        {
            return Assets.AppCache.GetCurrentCallParameters();
        }

        /// <summary>The business exception that carries an operation's failure status to the caller.</summary>
        private static DalnoroException HandleServiceException(OperationResultStatus status)
        {
            return new DalnoroException(status);
        }

        /// <summary>Checks the input's data annotations (all properties); the first broken rule is thrown.</summary>
        private static void ValidateModel(object entity)
        {
            Validator.ValidateObject(entity, new ValidationContext(entity), true);
        }

        /// <summary>The text of an operation status, for the exceptions the operations raise.</summary>
        private static string ActionResultStatus(OperationResultStatus status)
        {
            return ErrorMessageResourcesHelper.GetMessageFromResource(status);
        }

        /// <summary>
        /// Wraps the filter, sort list and page info into one PagingData for GetList calls; the
        /// sort enum must be a value type that is IConvertible.
        /// </summary>
        private static PagingData<TFilter, TSortEnum> BuildFilteredSortedPagingData<TFilter, TSortEnum>(TFilter filter, List<SortInfo<TSortEnum>> sorts, CurrentPageInfo pageInfo) where TFilter : class where TSortEnum : struct, IConvertible
        {
            return new PagingData<TFilter, TSortEnum>() { PageInfo = pageInfo, Filter = filter, SortItems = sorts };
        }

        /// <summary>
        /// Builds PagingData with only a filter set, leaving PageInfo and SortItems unset.
        /// </summary>
        private static PagingData<TFilter, TSortEnum> BuildFilteredPagingData<TFilter, TSortEnum>(TFilter filter) where TFilter : class where TSortEnum : struct, IConvertible
        {
            return new PagingData<TFilter, TSortEnum>() { Filter = filter };
        }
    }
}
