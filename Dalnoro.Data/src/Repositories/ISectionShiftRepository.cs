/*
 * Declares writing a list of short shift numbers for one section number and reading its
 * NewSectionShift rows back.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    public interface ISectionShiftRepository
    {
        void UpdateSectionShifts(int sectionNumber, List<short> shiftNumbers);

        List<NewSectionShift> GetSectionShifts(int sectionNumber);
    }
}
