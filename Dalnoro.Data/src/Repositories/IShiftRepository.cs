/*
 * Declares NewShift storage in which an update takes the shift together with added, edited and
 * deleted lists for three child kinds: parts, rest parts and overtimes. Searches take flags that
 * choose which child kinds to load, while delete and renumbering work by shift number.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IShiftRepository
    {
        void Insert(NewShift entity);

        void Update(NewShift entity, List<NewShiftPart> addedShiftParts, List<NewShiftPart> editedShiftParts, List<NewShiftPart> deletedShiftParts,
            List<NewShiftRestPart> addedShiftRestParts, List<NewShiftRestPart> editedShiftRestParts, List<NewShiftRestPart> deletedShiftRestParts,
            List<NewShiftOverTime> addedShiftOverTimes, List<NewShiftOverTime> editedShiftOverTimes, List<NewShiftOverTime> deletedShiftOverTimes);

        void Delete(short shiftNumber);

        List<NewShift> SearchShift(PagingData<ShiftFilter, ShiftSortEnumeration> searchInfo, bool getShiftPart, bool getShiftRestPart, bool getOverTime);

        List<NewShiftSummaryInfo> SearchShiftSummaryInfo(PagingData<ShiftFilter, ShiftSortEnumeration> searchInfo, bool getShiftPart, bool getShiftRestPart, bool getOverTime);

        int SearchShiftCount(PagingData<ShiftFilter, ShiftSortEnumeration> searchInfo);

        /// <summary>
        /// Returns a result object rather than a bool, and takes an int shift number while Delete
        /// takes a short.
        /// </summary>
        NewShiftCanDeleteResult CanDeleteShift(int shiftNo);

        void ChangeShiftNumber(int oldShiftNo, int newShiftNo, bool deactiveShift);
    }
}
