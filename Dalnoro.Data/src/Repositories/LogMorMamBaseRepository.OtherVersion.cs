using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Data.Assets;
using Dapper;
namespace Dalnoro.Data.Repositories
{
    // Another version's helpers, left out of the build: ToPersianDateStringify stands nowhere.
    public abstract partial class LogMorMamBaseRepository
    {
        /// <summary>
        /// Overwrites the date fields on the passed entity itself, so the caller sees the converted
        /// values afterwards.
        /// </summary>
        internal static void AddLogMorMamParameters(NewLogMorMam setLogMorMam)
        {
            setLogMorMam.ChangeDate = setLogMorMam.ChangeDate.ToPersianDateStringify();
            setLogMorMam.Issue_Date = setLogMorMam.Issue_Date.ToPersianDateStringify();
            setLogMorMam.S_DateStandard = setLogMorMam.S_DateStandard.ToPersianDateStringify();
            setLogMorMam.E_DateStandard = setLogMorMam.E_DateStandard.ToPersianDateStringify();
        }
        /// <summary>
        /// Overwrites LastModifyDate and Issue_Date on the passed entity in place.
        /// </summary>
        internal static void AddMorMamParameters(NewMorMam setMorMam)
        {
            setMorMam.LastModifyDate = setMorMam.LastModifyDate.ToPersianDateStringify();
            setMorMam.Issue_Date = setMorMam.Issue_Date.ToPersianDateStringify();
        }
    }
}
