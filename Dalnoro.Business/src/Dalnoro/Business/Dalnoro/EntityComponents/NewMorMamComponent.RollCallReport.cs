/*
 * Writes per-employee duration records through morMamRepository for a batch of calculated work
 * data and returns the repository results joined into one string. An employee whose HasMorMam flag
 * is set and whose MorMamData minutes exceed a threshold gets an existing record updated when its
 * Id passes a cutoff, or a new record added otherwise. When savelog is true, each such write is
 * followed by a log entry through logMorMamRepository. Employees that do not qualify may instead
 * have their RemovedMorMam record deleted. All thresholds, codes and array sizes come from
 * EmbeddedDataReader.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using MD.PersianDateTime;
using System.Linq;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {
        /// <summary>
        /// Walks employees in list order, and each employee takes at most one of three paths:
        /// update, insert or delete. An empty list returns an empty string.
        /// </summary>
        internal string BuildMorMamReport4(List<NewCalculationEmployeeWorkData> employees, bool savelog)
        {
            // Each repository call's return value is appended as it comes, with no separator, so
            // the result is only as readable as those values.
            var resultMessages = new StringBuilder();
            // Read once before the loop, so every record written in one call shares the same
            // calculated day and modification timestamp.
            var persianDate = CurrentYearMonth.CurrentPersianDate;
            var miladiDay = DateTime.Now;
            var nCalculatedDay = persianDate.ToShortDateInt();
            // Used as a composite format string for both record and log descriptions. Array slots
            // that are not filled stay null and format as empty text.
            var description = Resourses.General.EmployeeRollCall;
            foreach (var employee in employees)
            {
                // Convert.ToBoolean lets the flag arrive in a convertible form. A null MorMamData
                // or minutes at or below the threshold skips straight to the removal check.
                if (Convert.ToBoolean(employee.HasMorMam) && employee.MorMamData != null && employee.MorMamData.Minutes > EmbeddedDataReader.ReadInt32(27004))
                {
                    // The stored value is the minutes times an embedded factor. For example, 5
                    // minutes gives 5 times that factor.
                    var timeDiff = Convert.ToInt32(employee.MorMamData.Minutes) * EmbeddedDataReader.ReadInt32(27008);
                    // Holds the same integer as timeDiff, so TimeMam and TimeMor always receive
                    // equal values on both the record and its log.
                    var mamSecond = Convert.ToInt32(timeDiff);
                    // The record's own date comes from the employee's work date, not from the
                    // current date captured above.
                    var workDate = new PersianDateTime(employee.Date);
                    // An Id above the cutoff is treated as an existing row to update. Otherwise a
                    // new row is built with the personal and date fields.
                    if (employee.MorMamData.Id > EmbeddedDataReader.ReadInt32(27012))
                    {
                        var entity = new NewMorMam();
                        entity.Id = employee.MorMamData.Id;
                        entity.TimeMam = mamSecond;
                        entity.TimeMor = timeDiff;
                        // Only the slot at the embedded index gets the work date. If the format
                        // string references an index beyond the array length, string.Format
                        // throws.
                        var descriptionArgs = new object[EmbeddedDataReader.ReadInt32(27016)];
                        descriptionArgs[EmbeddedDataReader.ReadInt32(27020)] = workDate.ToShortDateString();
                        entity.Description = string.Format(description, descriptionArgs);
                        entity.PartOfDay = (short)EmbeddedDataReader.ReadInt32(27024);
                        entity.ModifiedDate = miladiDay;
                        entity.CalculatedDay = nCalculatedDay;
                        entity.CreateControllerId = UserInfo.ControllerId.Value;
                        // The update entity carries only Id and the changed fields. The second
                        // argument is true when the embedded value is non-zero.
                        resultMessages.Append(morMamRepository.Update(entity, EmbeddedDataReader.ReadInt32(27028) != 0));

                        // Without savelog, the loop moves to the next employee right after the
                        // update.
                        if (!savelog)
                            continue;
                        // The log copies the record's values and adds operator, application and
                        // controller details from UserInfo.
                        var entityLog = new NewLogMorMam();
                        entityLog.CreateControllerId = UserInfo.ControllerId.Value;
                        entityLog.ApplicationId = (short)UserInfo.Application.Value;
                        entityLog.NewOperatorCode = Convert.ToString(UserInfo.UserName);
                        entityLog.NewEmployeeCode = string.Empty;
                        entityLog.NewCreateDate = miladiDay;
                        entityLog.NewStatusId = (short)EmbeddedDataReader.ReadInt32(27032);
                        entityLog.NewPersonalId = employee.PersonalId;
                        entityLog.NewDateInt = workDate.ToShortDateInt();
                        entityLog.NewRegistrationDate = workDate.ToDateTime();
                        entityLog.NewEndDateInt = null;
                        entityLog.NewEndDate = null;
                        entityLog.NewTimeMam = mamSecond;
                        entityLog.NewTimeMor = timeDiff;
                        entityLog.NewWinNodeName = string.Empty;
                        entityLog.NewCalculatedDay = nCalculatedDay;
                        entityLog.NewTypeId = EmbeddedDataReader.ReadInt32(27036);
                        var logDescriptionArgs = new object[EmbeddedDataReader.ReadInt32(27040)];
                        logDescriptionArgs[EmbeddedDataReader.ReadInt32(27044)] = workDate.ToShortDateString();
                        entityLog.NewDescription = Convert.ToString(string.Format(description, logDescriptionArgs));
                        entityLog.NewPartOfDay = (short)EmbeddedDataReader.ReadInt32(27048);
                        // Only this update-path log sets MorMamId, tying the entry to the existing
                        // record's Id.
                        entityLog.MorMamId = employee.MorMamData.Id;
                        resultMessages.Append(logMorMamRepository.Add(entityLog));
                    }
                    else
                    {
                        // The insert path sets PersonalId, DateInt and Date, which the update path
                        // leaves out.
                        var entity = new NewMorMam();
                        entity.PersonalId = employee.PersonalId;
                        entity.DateInt = workDate.ToShortDateInt();
                        entity.Date = workDate.ToDateTime();
                        entity.EndDateInt = null;
                        entity.EndDate = null;
                        entity.TimeMam = mamSecond;
                        entity.TimeMor = timeDiff;
                        entity.WinNodeName = string.Empty;
                        entity.CalculatedDay = nCalculatedDay;
                        entity.StatusId = (short)EmbeddedDataReader.ReadInt32(27052);
                        var descriptionArgs = new object[EmbeddedDataReader.ReadInt32(27056)];
                        descriptionArgs[EmbeddedDataReader.ReadInt32(27060)] = workDate.ToShortDateString();
                        entity.Description = string.Format(description, descriptionArgs);
                        entity.PartOfDay = (short)EmbeddedDataReader.ReadInt32(27064);
                        entity.CreateControllerId = UserInfo.ControllerId.Value;
                        entity.ModifiedDate = miladiDay;
                        // Its log entry below does not set MorMamId.
                        resultMessages.Append(morMamRepository.Add(entity));

                        if (!savelog)
                            continue;

                        var entityLog = new NewLogMorMam();
                        entityLog.CreateControllerId = UserInfo.ControllerId.Value;
                        entityLog.ApplicationId = (short)UserInfo.Application.Value;
                        entityLog.NewOperatorCode = Convert.ToString(UserInfo.UserName);
                        entityLog.NewEmployeeCode = string.Empty;
                        entityLog.NewCreateDate = miladiDay;
                        entityLog.NewStatusId = (short)EmbeddedDataReader.ReadInt32(27068);
                        entityLog.NewPersonalId = employee.PersonalId;
                        entityLog.NewDateInt = workDate.ToShortDateInt();
                        entityLog.NewRegistrationDate = workDate.ToDateTime();
                        entityLog.NewEndDateInt = null;
                        entityLog.NewEndDate = null;
                        entityLog.NewTimeMam = mamSecond;
                        entityLog.NewTimeMor = timeDiff;
                        entityLog.NewWinNodeName = string.Empty;
                        entityLog.NewCalculatedDay = nCalculatedDay;
                        entityLog.NewTypeId = EmbeddedDataReader.ReadInt32(27072);
                        var logDescriptionArgs = new object[EmbeddedDataReader.ReadInt32(27076)];
                        logDescriptionArgs[EmbeddedDataReader.ReadInt32(27080)] = workDate.ToShortDateString();
                        entityLog.NewDescription = Convert.ToString(string.Format(description, logDescriptionArgs));
                        entityLog.NewPartOfDay = (short)EmbeddedDataReader.ReadInt32(27084);
                        resultMessages.Append(logMorMamRepository.Add(entityLog));
                    }
                    // Skips the removal check, so an employee that qualifies for a write never has
                    // RemovedMorMam deleted in the same pass.
                    continue;
                }
                // Reached only when the write condition failed. The delete runs only for an Id
                // above the embedded cutoff.
                if (employee.RemovedMorMam != null)
                {
                    if (employee.RemovedMorMam.Id > EmbeddedDataReader.ReadInt32(27088))
                        resultMessages.Append(morMamRepository.Delete(employee.RemovedMorMam.Id));
                }
            }
            // Returns the concatenated repository results, or an empty string if nothing was
            // written or deleted.
            return resultMessages.ToString();
        }
    }
}
