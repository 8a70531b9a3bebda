/*
 * Validates, saves and queries data-file records. ProcessDataFile is the main save path. It sets
 * the branch config from the device or the current user's account and resets an unknown
 * card-number display to 0. It then runs two validations. On a failure it passes the record to
 * SaveDataFileWithStatus, which runs the recalculation procedure and reports the validation
 * status. On success it starts a background calculation, then builds and executes the save SQL,
 * turning database errors into result statuses. The other members limit searches to the current
 * user's active employees or forward queries to data-access helpers.
 */
using Dalnoro.Data;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Newtonsoft.Json.Linq;
using DalnoroDbProcedureExecuter = Dalnoro.Data.DalnoroDbProcedureExecuter;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Logic;
using LinqKit;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DataFileComponent : BaseComponent
    {
        /// <summary>
        /// Throws, rather than returning a status, when the predicate or the current user id is
        /// null, and only returns records whose Emp_No is among the Ids of the active cached
        /// employees.
        /// </summary>
        public List<DataFile> PublicSearchForCurrentUserDataFile(ServicePredicateBuilder<DataFile> predicate)
        {
            if (predicate == null)
                throw new InputParameterValidationException(OperationResultStatus.ServicePredicateIsNull);
            var userId = SharedParameter();
            if (userId == null)
                throw new InputParameterValidationException(OperationResultStatus.CurrentUserIdIsNull);
            using (var employeeCmp = new EmployeeComponent(Database, userId))
            {
                #region CalculatekScope
                // row => true keeps every active cached employee the component returns; if it
                // returns none, the In filter below gets an empty list.
                var scope = employeeCmp.FindActiveCachedEmployees(row => true).Select(row => row.Id).ToList();
                #endregion

                // The scope is ANDed onto the caller's criteria, so it can only narrow the
                // caller's filter, never widen it.
                predicate.Criteria = predicate.Criteria.And(row => row.Emp_No, OperatorEnum.In, scope);
                return Accessor.SearchDataModel(predicate).ToList();
            }
        }

        /// <summary>
        /// Runs the recalculation procedure for the record and then returns the status it was
        /// given, not one of its own. This is how a validation failure from ProcessDataFile still
        /// reaches the caller after the recalculation runs.
        /// </summary>
        internal OperationResultStatus SaveDataFileWithStatus(DataFile dataFile, bool isUpdate, OperationResultStatus status)
        {
            try
            {
                var db = CurrentDb();
                var userPersonal0 = dataFile;
                db.ExecuteSqlCommand(
                    DalnoroDbProcedureExecuter.SpReCalculateProcedure(
                        userPersonal0,
                        CurrentApp(),
                        isUpdate));
                return status;
            }
            catch (Exception ex)
            {
                // The finger case is mapped to ChangeMorTBecauseOfFinger without logging; any
                // other exception is logged and becomes Failed.
                if (Database.GetResult(ex) == OperationResultStatus.DataFileCantReCalculateBecauseFinger)
                    return OperationResultStatus.ChangeMorTBecauseOfFinger;
                Database.RecordLogError(ex);
                return OperationResultStatus.Failed;
            }
        }

        internal OperationResultStatus ProcessDataFile(DataFile dataFile, bool isUpdate, bool checkAdmin)
        {
            if (dataFile == null)
                return OperationResultStatus.ParameterIsNull;
            // With a device number, the branch config comes from that device; without one, the
            // else branch takes it from the current user's cached account.
            var id = dataFile.DeviceId;
            if (id != null)
            {
                var deviceCmp = new DeviceComponent(Database, SharedParameter());
                id = dataFile.DeviceId;
                var device = deviceCmp.FindDeviceByNumber(id.Value);

                // If no device matches the number, BranchConfigId keeps whatever value the caller
                // set.
                if (device != null)
                {
                    dataFile.BranchConfigId = device.BranchConfigId;

                    var branchConfig = new BranchConfigComponent(Database, SharedParameter()).GetByIdOrDefault(device.BranchConfigId);
                    if (branchConfig != null)
                    {
                        // HasImage is copied from the employee cache only when amount checking is
                        // configured and the picture flag is set; in every other case it keeps its
                        // incoming value.
                        if (!branchConfig.AmountCheckingIsNotConfigured_DF)
                        {
                            if (branchConfig.IsCheckingBecausePictureByEng_DF)
                            {
                                var employeeServiceHs = new EmployeeComponent(Database, SharedParameter());
                                EmployeeCache personelById1 =
                                    employeeServiceHs.ToCacheList(row => row.Pers_No == dataFile.Emp_No).FirstOrDefault();
                                if (personelById1 != null)
                                {
                                    dataFile.HasImage = personelById1.HasImage;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                using (var accountCmp = new AccountComponent(Database, SharedParameter()))
                {
                    dataFile.BranchConfigId = accountCmp.GetUserCache().BranchConfigId;
                }
            }


            // A CardNumberDisplay that equals no CardNumberEnumeration member is forced to 0
            // before validation, e.g. 99 with no matching member becomes 0.
            if (EnumListHelper.GetAllItems<CardNumberEnumeration>()
                .All(c => (short) c != dataFile.CardNumberDisplay))
            {
                dataFile.CardNumberDisplay = 0;
            }

            // On failure the return value is the validation status, unless the recalculation
            // itself throws and is mapped inside SaveDataFileWithStatus.
            var result = ValidateDataFile(dataFile, isUpdate == true);
            if (result != OperationResultStatus.Succeed)
            {
                return SaveDataFileWithStatus(dataFile, isUpdate == true, result);
            }

            result = ValidateFirstCardNumbers(dataFile, EnumListHelper.GetAllItems<CardNumberEnumeration>(), isUpdate == true);
            if (result != OperationResultStatus.Succeed)
            {
                // When the first card numbers fail validation, the record still goes through the
                // recalculation procedure rather than the save below, and the status passed on is
                // the one from ValidateFirstCardNumbers.
                return SaveDataFileWithStatus(dataFile, isUpdate == true, result);
            }

            // Disposed in the finally block, so every return below, including the admin early
            // return, releases it.
            var deviceCmpNew = new DeviceComponent(Database, SharedParameter());
            try
            {
                // When checkAdmin is set and EditableByAdmin is true, nothing is saved and
                // ChangeMorTBecauseOfAdmin is returned.
                if (checkAdmin)
                {
                    if (EditableByAdmin(dataFile))
                    {
                        return OperationResultStatus.ChangeMorTBecauseOfAdmin;
                    }
                }

                var liveModule = new NewLiveMadule();

                AutoCalcEventData eventData = new AutoCalcEventData();

                eventData.depSettingConfig = dataFile.Emp_No.ToString();
                eventData.normalKhoroj = dataFile.MorKhoroj;

                // The background calculation is started before the save SQL is built or run, so it
                // is started whether or not the save below succeeds.
                liveModule.BackStageThreadCalcRawDataFile(eventData);
                string sql = Save(deviceCmpNew, dataFile, isUpdate == true, checkAdmin == true, dataFile.Emp_No);
                try
                {
                    // A null or empty SQL string from Save executes nothing, yet Succeed is still
                    // returned.
                    if (!string.IsNullOrEmpty(sql))
                    {
                        Database.CurrentDb.ExecuteSqlCommand(sql);
                    }

                    return OperationResultStatus.Succeed;
                }
                catch (Exception sae)
                {
                    // The finger case reruns the recalculation but reports
                    // CantReCalculateBecauseMskNotConfigured_DF. The extra-finger case is returned
                    // unchanged. Anything else is logged and becomes Failed.
                    var status = Database.GetResult(sae);
                    switch (status)
                    {
                        case OperationResultStatus.DataFileCantReCalculateBecauseFinger:
                            return SaveDataFileWithStatus(dataFile, isUpdate == true,
                                OperationResultStatus.CantReCalculateBecauseMskNotConfigured_DF);
                        case OperationResultStatus
                            .CantReCalculateBeculseThereIsExtraFingerOr2FingerOr_Picture33_OrFreeSettingInBranchFunction:
                            return OperationResultStatus
                                .CantReCalculateBeculseThereIsExtraFingerOr2FingerOr_Picture33_OrFreeSettingInBranchFunction;
                        default:
                            Database.RecordLogError(sae);
                            return OperationResultStatus.Failed;
                    }
                }
            }
            finally
            {
                deviceCmpNew.Dispose();
            }
        }

        /// <summary>
        /// LinqKit's Expand inlines invoked sub-expressions so the query provider can translate the
        /// predicate; includesList is optional and passed through as given.
        /// </summary>
        internal IQueryable<DataFile> QueryDataFiles(Expression<Func<DataFile, bool>> expressionWhere, List<string> includesList = null)
        {
            return QueryDataFile(Database, expressionWhere.Expand(), includesList);
        }

        /// <summary>
        /// ToList runs the helper's query at once, so the caller gets a materialized list.
        /// </summary>
        internal List<DataFile> SelectDataFilesForEmployees(List<DataFileSelectionDataForEmployeeAndDate> source)
        {
            return NoQueries.GetDataFileListBy(Database, source).ToList();
        }

        /// <summary>
        /// A null or empty list returns FailedEmptyPairedData with both counters at zero, without
        /// touching the database; otherwise DataFileGandakhti does the work on the current context.
        /// </summary>
        internal DataFileInsertFromUnknownResult InsertDataFilesFromUnknown(List<int> personnelnelist)
        {
            if (personnelnelist.IsCollectionNullOrEmpty())
            {
                var dataFile4 = new DataFileInsertFromUnknownResult();
                dataFile4.OperationResultStatus = OperationResultStatus.FailedEmptyPairedData;
                dataFile4.Failedete = 0;
                dataFile4.Sucessd = 0;
                return dataFile4;
            }

            return DataFileGandakhti(CurrentDb(), personnelnelist);
        }
    }
}
