/*
 * Handles adding and editing Mor_Mam records. Every add method passes its records to SaveMorMams
 * and differs only in the boolean flag and in how it unwraps the result. Editing loads the
 * employee and the stored record, runs validation, and copies the incoming values onto the stored
 * record. It then recomputes the record's day and minute totals, and updates and logs the record
 * inside one transaction. After the commit, it requests a recalculation through a live API for the
 * record's Date_M and, when set, its Date_T.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent : BaseComponent
    {
        /// <summary>
        /// Performs the persistence update for edits. It is built in the constructor from the same
        /// database and shared parameters that are passed to the base component.
        /// </summary>
        private readonly MorMamBusinessObject businessObject;
        private bool isBusy;

        public MorMamComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
            businessObject = new MorMamBusinessObject(database, sharedParameter);
        }

        public Mor_Mam AddDailyMorMamForceSave(Mor_Mam entity)
        {
            // Wraps the single entity in a list so it goes through the same bulk save path, with
            // the flag set to true.
            var entities = new List<Mor_Mam>();
            entities.Add(entity);

            var result = SaveMorMams(entities, true);

            // FirstOrDefault returns null when SavedEntities is empty.
            return result.SavedEntities.FirstOrDefault();
        }

        public List<Mor_Mam> AddBulkDailyMorMamForceSave(List<Mor_Mam> entities)
        {
            var result = SaveMorMams(entities, true);

            return result.SavedEntities;
        }

        /// <summary>
        /// Passes false and returns the whole result object, unlike the force-save methods, which
        /// return only the saved entities.
        /// </summary>
        public MorMamSaveResult AddBulkDailyMorMamSkipFail(List<Mor_Mam> entities)
        {
            return SaveMorMams(entities, false);
        }

        public Mor_Mam EditDailyMorMam(Mor_Mam entity)
        {
            // A null entity is rejected before any lookup or component is created.
            if (entity == null)
            {
                throw BusinessExceptionHelper.GetResultException<Mor_Mam>(OperationResultStatus.UpdateFailedNoEntityForUpdateReceived);
            }

            NormalizeEntity(entity);

            var empConponent = new EmployeeComponent(Database, SharedParameter);
            try
            {
                // Includes the Section navigation because its Sect_Code is passed to
                // ValidateMorMam below.
                var personlEntity = empConponent.GetEmployees(row => row.Emp_No == entity.Emp_No, new List<string> { "Section" }).FirstOrDefault();

                if (personlEntity == null)
                {
                    throw BusinessExceptionHelper.GetResultException<Mor_Mam>(OperationResultStatus.NotExisitsEmployeeId, entity.Emp_No.GetValueOrDefault().ToString());
                }

                var oldEntity = GetFirstMorMamByRefNumber(entity.Id, new List<string>());
                if (oldEntity == null)
                {
                    throw BusinessExceptionHelper.GetResultException<Mor_Mam>(OperationResultStatus.NotExisitsEmployeeId, entity.Id.ToString());
                }

                using (var cardConponent = new CardComponent(Database, SharedParameter))
                {
                    using (var paramFileComponent = new ParamFileComponent(Database, SharedParameter))
                    {
                        var userCards = cardConponent.GetCurrentUserCardNumbers();
                        // Both validations run before any field of oldEntity is changed.
                        var allPermittedCard = ValidateMorMam(entity, personlEntity.Section.Sect_Code, paramFileComponent, true);
                        var permittedCard = ValidateMorMamCardTypes(entity, userCards, true);

                        // The copy happens before the totals are calculated, so the Durati_M and
                        // Day_Count values set below overwrite whatever was copied.
                        CopyAllExceptIssueDateAndBranch(oldEntity, entity);
                        Mor_Mam newEntity;

                        if (entity.C01 == 1)
                        {
                            var empStatus = new List<int>();
                            empStatus.Add(entity.Emp_No.GetValueOrDefault());

                            using (var organizer = new DataOrganizer(empStatus, entity.S_DateStandardDatePersian, entity.E_DateStandardDatePersian.Value, SharedParameter, false))
                            {
                                organizer.Organize();
                                // First() throws if the organizer produced no work info for the
                                // employee and date range.
                                var work = organizer.EmployeeWorkInfos.First();

                                // The cast applies before the multiplication by 60, so a
                                // fractional total is truncated first. For example, 7.5 becomes 7,
                                // which gives 420.
                                oldEntity.Durati_M = (int)CalculateTotalTime(MorMamTypeForCalculateTime.Daily, entity.S_DateStandardDatePersian, entity.E_DateStandardDatePersian.Value, work) * 60;
                                oldEntity.Day_Count = Convert.ToInt32(oldEntity.Durati_D);
                            }
                        }
                        else
                        {
                            // For any C01 other than 1, the day count comes from the date span,
                            // using the date part of the end value. Durati_M is taken from
                            // TotalMinutes, and Hour_Part is cleared.
                            var startDay = entity.S_DateStandardDatePersian.Date;
                            var endDate = entity.E_DateStandardDatePersian.Value;
                            oldEntity.Day_Count = PersianDateHelper.GetDayCount(startDay, endDate.Date);
                            oldEntity.Durati_M = oldEntity.TotalMinutes;
                            oldEntity.Hour_Part = null;
                        }

                        // The update and the log share one scope. If either throws, Complete is
                        // skipped and disposing the scope rolls back both.
                        using (var trss = new TransactionScope(TransactionScopeOption.Required))
                        {
                            newEntity = businessObject.Update(oldEntity);
                            new OperationLogComponent(Database, SharedParameter).OperationLog(newEntity, ChangeTypesForLog.Update);
                            trss.Complete();
                        }

                        // Recalculation requests are sent only after the transaction has
                        // completed, so they run against the updated record.
                        var newLiveApi = FactoryNewLiveApi.Generate();
                        var morAutoCalcEventData = new AutoCalcEventData();
                        morAutoCalcEventData.AddEmployeeId(oldEntity.Emp_No);
                        morAutoCalcEventData.AddMor_Date(PersianDateTime.Parse(oldEntity.Date_M));
                        newLiveApi.GetRequestCallMorMamCalcProcedure(morAutoCalcEventData);
                        var toDate = oldEntity.Date_T;
                        if (toDate.HasValue)
                        {
                            var newLiveApi2 = FactoryNewLiveApi.Generate();
                            var toDateAutoCalcEventData = new AutoCalcEventData();
                            toDateAutoCalcEventData.AddEmployeeId(oldEntity.Emp_No);
                            toDate = oldEntity.Date_T;
                            toDateAutoCalcEventData.AddMor_Date(PersianDateTime.Parse(toDate.Value));
                            newLiveApi2.GetRequestCallMorMamCalcProcedure(toDateAutoCalcEventData);
                        }

                        Mor_Mam result = newEntity;

                        return result;
                    }
                }
            }
            finally
            {
                // Disposes the employee component on every exit path, including the exceptions
                // thrown above.
                if (empConponent != null)
                {
                    empConponent.Dispose();
                }
            }
        }
    }
}
