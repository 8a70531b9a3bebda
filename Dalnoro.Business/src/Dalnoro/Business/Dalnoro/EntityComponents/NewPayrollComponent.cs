/*
 * Manages the pay structures of a branch: paged searches over them, checks on a proposed set, the
 * list of payroll fields a branch's cards expose, and replacement of the stored set for one branch
 * and pay format. SavePayStructures stamps each incoming record with the branch and format and
 * reads the records already stored for that pair. It then deletes the stored records and
 * bulk-inserts the new ones inside one transaction, logging both changes. ValidateStructure checks
 * each record on its own and against the others, then test-runs a payroll query built from the
 * whole list. SearchInPayrollFields combines five fixed fields with fields taken from the branch's
 * cards.
 */
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using Singletons;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewPayrollComponent : NewBaseComponent
    {

        #region Properties

        /// <summary>
        /// Obtained once from the repository factory in the constructor; SavePayStructures uses it
        /// for the delete and the bulk insert.
        /// </summary>
        private readonly IPayStructureRepository payStructureRepository;

        #endregion

        #region CTors
        public NewPayrollComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter) : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
            payStructureRepository = dalnoroRepositoryFactory.GetPayStructureRepository();
        }
        #endregion

        public List<NewPayStructure> SearchInCurrentUserPayStructures(PagingData<PayStructureFilter,
            PayStructureSortEnumeration> searchInfo)
        {
            // Normalizes the caller's paging data with EnsurePagingData before searching, unlike
            // SavePayStructures, which hands its own filter-only PagingData to GetPayStructures
            // directly.
            return GetPayStructures(EnsurePagingData(searchInfo));
        }

        /// <summary>
        /// Rejects the list by throwing: a record failing ValidatePayStructure, a non-overtime-card
        /// record for which IsSameStructure matches any record in the list, or a failure of the
        /// trial payroll query; an empty list never reaches the query.
        /// </summary>
        public void ValidateStructure(List<NewPayStructure> payStructures)
        {
           foreach (var payStructure in payStructures)
            {
                var item = new PayStructureItem();
                item.Structure = payStructure;
                ValidatePayStructure(item.Structure);
                // Overtime-card records are exempt from the duplicate check and only go through
                // ValidatePayStructure.
                if (item.Structure.PayStructureType != (short)PayFormatEnumeration.OverTimeCard)
                {
                    if (payStructures.Any(item.IsSameStructure))
                        {
                      throw new InputParameterValidationException(OperationResultStatus.RedundantOvertimesError);
                        }
                }
            }

            if (payStructures.Any())
            {
                // The whole list is passed to BuildPayrollQuery with a single record number of 0
                // and zero for both numeric arguments; any exception from building or running the
                // query is replaced by PayStructureInUse.
                try
                {
                    var List = payStructures;
                    List<long> RecNoList = new List<long>();
                    RecNoList.Add((int)0);
                    var query = BuildPayrollQuery(List, RecNoList, 0, 0);
                    DataTable dataTable = SharedRepositoryFactory.GetMainDbConnection().ExecuteStoreQuery(query, "Karkard");
                }
                catch (Exception)
                {
                    throw new InputParameterValidationException(OperationResultStatus.PayStructureInUse);
                }
            }
        }

        /// <summary>
        /// PayStructureTypes gets its five fixed fields before the branch is checked, but an
        /// unknown branch code throws BranchNotFound, so no collection is returned in that case.
        /// </summary>
        public PayrollFieldCollection SearchInPayrollFields(int branchCode)
        {
            var collection = new PayrollFieldCollection();

            collection.PayStructureTypes.Add(new PayrollFieldInfo { Title = "Year", FieldName = "Year" });
            collection.PayStructureTypes.Add(new PayrollFieldInfo { Title = "Month", FieldName = "Month" });
            collection.PayStructureTypes.Add(new PayrollFieldInfo { Title = "Emp_No", FieldName = "Emp_No" });
            collection.PayStructureTypes.Add(new PayrollFieldInfo { Title = "Pers_No", FieldName = "Pers_No" });
            collection.PayStructureTypes.Add(new PayrollFieldInfo { Title = "R_Not_Emp", FieldName = "R_Not_Emp" });


            var branchComponent = new NewBranchComponent(DalnoroRepoFactory, SharedParameter);
            if (branchComponent.FindCachedBranches(row => row.BranchCode == branchCode) == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.BranchNotFound);
            }

            // Only cards whose numbers appear in CardNumberListHolder.CardNumbers are fetched for
            // the branch.
            var items = new NewBranchCardComponent(SharedRepoFactory, DalnoroRepoFactory, SharedParameter)
                    .GetBranchCards(branchCode, CardNumberListHolder.CardNumbers);

            if (items.Any())
            {
                foreach (var item in items)
                {
                    // The branches are exclusive: a card with an RsType goes into both lists,
                    // FieldName under PayStructureTypes and RsFieldName under RightBaseNames, even
                    // if it is also a timer; otherwise a counter adds FieldName to
                    // PayStructureTypes, a timer adds FieldName to RightBaseNames, and any other
                    // card adds nothing.
                    if (item.Card.RsType != RsTypeEnumeration.Nothing)
                    {
                        collection.PayStructureTypes.Add(new PayrollFieldInfo { Title = item.Name, FieldName = item.Card.FieldName });
                        collection.RightBaseNames.Add(new PayrollFieldInfo { Title = item.Name, FieldName = item.Card.RsFieldName });
                    }
                    else if (item.Card.TimerCounter == CardTimerCounterEnumeration.Counter)
                    {
                        collection.PayStructureTypes.Add(new PayrollFieldInfo { Title = item.Name, FieldName = item.Card.FieldName });
                    }
                    else if (item.Card.TimerCounter == CardTimerCounterEnumeration.Timer)
                    {
                        collection.RightBaseNames.Add(new PayrollFieldInfo { Title = item.Name, FieldName = item.Card.FieldName });
                    }
                }

                // Only the first special card is used, and it is always listed under the fixed
                // field name Peldavia_Prsnt.
                var specialItem = items.FirstOrDefault(DelegateCache.Instance.IsBranchCardSpecial);
                if (specialItem != null)
                {
                    // The special card may also have been added by the loop above, so its Title
                    // can appear twice under PayStructureTypes with different field names.
                    collection.PayStructureTypes.Add(new PayrollFieldInfo { Title = specialItem.Name, FieldName = "Peldavia_Prsnt" });
                }
            }


            return collection;
        }

        #region Internal Methods

        /// <summary>
        /// Replaces every stored record of one branch and pay format with the given list; a null or
        /// empty list deletes the stored records and inserts none. The same list is returned after
        /// stamping.
        /// </summary>
        internal List<NewPayStructure> SavePayStructures(int branchCode, PayFormatEnumeration operationType, List<NewPayStructure> payStructures)
        {
            if (payStructures == null)
            {
                payStructures = new List<NewPayStructure>();
            }

            var branchComponent = new NewBranchComponent(DalnoroRepoFactory, SharedParameter);
            List<int> branchCodes = new List<int>();
            branchCodes.Add(branchCode);
            List<BranchCache> branches = branchComponent.GetCacheBranches(branchCodes);

                foreach (var payStructure in payStructures)
            {
                // Incoming PayStructureType and BranchCode values are overwritten so every record
                // matches the filter used below; Others records also lose their explanation before
                // InitExplanationForRecords runs.
                payStructure.PayStructureType = (short)operationType;
                payStructure.BranchCode = branchCode;
                if (operationType == PayFormatEnumeration.Others)
                {
                    payStructure.PayStructureExplanation = string.Empty;
                }
            }

            InitExplanationForRecords(payStructures);

            var filter = new PayStructureFilter();
            filter.BranchCodes = new List<int>() { branchCode };
            filter.PayStructureTypes = new List<short>() { (short)operationType };

            var searchInPayStructuresData = new PagingData<PayStructureFilter,
                    PayStructureSortEnumeration>() { Filter = filter };


            // The stored records are read before the transaction begins, and their codes drive the
            // delete below.
            var keepValuesData = GetPayStructures(searchInPayStructuresData);

            var logChangeDataRepository = SharedRepositoryFactory.GetLogChangeDataRepository();

            // The delete and the insert share this scope; if any step throws before
            // CommitTransaction, the finally block disposes the scope without CommitTransaction
            // having run.
            TransactionScope scope = DataBaseHelper.BeginNewTransaction();
            try
            {
                if (keepValuesData.IsCollectionNotNullOrEmpty())
                {
                    // Rows are removed by code, then logged as deletions using the records read
                    // above.
                    payStructureRepository.Delete(keepValuesData.Select(DelegateCache.Instance.SelectPayStructureCode).ToList());

                    logChangeDataRepository.InsertNewLog(keepValuesData, ChangeTypesForLog.Delete, SharedParameter);
                }
                //اضافه کردن رکوردهای جدید در ساختار حقوق و دستمزد
                if (payStructures.IsCollectionNotNullOrEmpty())
                {
                    payStructureRepository.BulkInsert(payStructures);

                    logChangeDataRepository.InsertNewLog(payStructures, ChangeTypesForLog.Insert, SharedParameter);
                }

                DataBaseHelper.CommitTransaction(scope);
            }
            finally
            {
                if (scope != null)
                {
                    DataBaseHelper.DisposeTransaction(scope);
                }
            }
            return payStructures;
        }

        #endregion
    }


}
