/*
 * Declares storage for NewMorMam records addressed by long ref numbers. Each write comes in two
 * forms: a void method that acts directly, and a Get...Command method that returns a string, for
 * one entity or a list. Search and GetCount share one PagingData type, while other members take
 * employee number lists and PersianDateTime ranges to return Kardex-related results.
 */
#region using

using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

#endregion

namespace Dalnoro.Data.Repositories
{
    public interface IMorMamRepository
    {
        List<NewMorMam> Search(PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo);

        int GetCount(PagingData<MorMamFilter, MorMamSortEnumeration> searchInfo);

        void Insert(List<NewMorMam> entities);

        /// <summary>
        /// Returns nothing, so any ref number it sets can reach the caller only through the passed
        /// entities.
        /// </summary>
        void InsertAndSetRefNumber(List<NewMorMam> entities);

        void UpdateWithRefNumber(List<NewMorMam> entities);

        void DeleteWithRefNumber(List<long> ids);

        string GetInsertCommand(List<NewMorMam> entities);

        string GetInsertCommand(NewMorMam entity);

        string GetUpdateCommandWithRefNumber(List<NewMorMam> entities);

        string GetUpdateCommandWithRefNumber(NewMorMam entity);

        /// <summary>
        /// This is the only update command with an extra flag, updateIssueDate, and it has no list
        /// overload.
        /// </summary>
        string GetUpdateRequestedCommandWithRefNumber(NewMorMam entity, bool updateIssueDate);

        string GetDeleteCommandWithRefNumber(List<long> refNumbers);

        string GetDeleteCommandWithRefNumber(long refNumber);
        List<NewRemainingCardexResult> CalculateRemainingCardex(List<long> employeeNumbers, PersianDateTime selectedDate, PersianDateTime kardexStartDate, int estehghaghiKardType);
        List<NewKardexIncreamentAndDcreamentResult> CalculateIncreamentAndDecreament(List<long> employeeNumbers, PersianDateTime startDate, PersianDateTime endDate, PersianDateTime kardexStartDate, int estehghaghiKardType);

        List<NewMorMam> SearchInKardexRelated(List<long> employeeNumbers, PersianDateTime startDatePersian,
            PersianDateTime endDatePersian);

        /// <summary>
        /// Unlike the other deletes, this one returns an int and takes SharedParameters and free
        /// text alongside the ref numbers.
        /// </summary>
        int MorMamBulkDelete(List<long> allRefNumbersToDelete, global::ServiceShared.SharedParameters sharedParameters, string additionalInformation);
        /// <summary>
        /// Takes the date as an int rather than a PersianDateTime, together with an
        /// IncTypeEnumeration.
        /// </summary>
        string GetDeleteHourlyMorMamCommand(List<long> employeeNumbers, int datePersianInt, IncTypeEnumeration incType);
    }
}
