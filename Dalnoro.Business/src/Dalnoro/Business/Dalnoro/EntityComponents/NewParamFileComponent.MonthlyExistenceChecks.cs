/*
 * Guards saves of monthly parameter-file records against duplicate or absent rows keyed by the
 * item's year, month, a fixed note id and a type id derived from the item. Each method first has
 * NoteComponent validate that type id against the note, then queries with Any. One method throws a
 * duplicate-data save error when a match exists. The other throws a not-found error when none
 * does.
 */
using System.Collections.Generic;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewParamFileComponent : NewBaseComponent
    {

        #region Validation Common
        void ThrowIfMonthlyParamFileExists(NewParamFileMonthly item)
        {
            // Wrapped in a one-element list for ValidateTypeId; the query reads back its only
            // element.
            var noteId = new List<int> { CommonZgs.GetNoteIdFromParamFileIntervalNoteGroup };
            var noteRepository = new NoteComponent();
            noteRepository.ValidateTypeId(noteId, CommonZgs.GetTypeIdFromSystemParamFileItem(item));

            // A row matches only when all four fields are equal; the type id is recomputed from
            // the item inside the predicate.
            var existsParamFileMonthly = Any(build:
                            tt => tt.XYear == item.XYear
                            && tt.XMonth == item.XMonth
                            && tt.NoteId == noteId[0]
                            && tt.TypeId == CommonZgs.GetTypeIdFromSystemParamFileItem(item));

            // A match means the same period, note and type are already stored.
            if (existsParamFileMonthly)
                throw CreateSaveExceptionError(OperationResultStatus.DuplicateData_You_Cannot_Save_Or_Change_It);
        }

        void ThrowIfMonthlyParamFileMissing(NewParamFileMonthly item)
        {
            var noteId = new List<int> { CommonZgs.GetNoteIdFromParamFileIntervalNoteGroup };
            var noteRepository = new NoteComponent();
            noteRepository.ValidateTypeId(noteId, CommonZgs.GetTypeIdFromSystemParamFileItem(item));

            var existsParamFileMonthly = Any(build:
                            tt => tt.XYear == item.XYear
                            && tt.XMonth == item.XMonth
                            && tt.NoteId == noteId[0]
                            && tt.TypeId == CommonZgs.GetTypeIdFromSystemParamFileItem(item));

            // This is the inverse of the check above: with no matching row there is nothing to
            // change.
            if (!existsParamFileMonthly)
                throw CreateSaveExceptionError(OperationResultStatus.Data_Not_Found);
        }
        #endregion

    }
}
