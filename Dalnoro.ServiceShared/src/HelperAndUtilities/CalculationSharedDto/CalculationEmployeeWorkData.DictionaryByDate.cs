/*
 * Maps each day's Persian date, as a short integer, to its index in dayDataInInterval, so that
 * processed data files can be attached to a day by date. SetDictionaryByDate builds the map,
 * SetDayProcessedDataFile uses it and ClearDictionaryByDate drops it. Attaching files before the
 * map is built, or after it is cleared, does nothing. The properties read and write the monthly
 * and yearly parameter files, the branch config and the system config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class CalculationEmployeeWorkData
    {
        public void SetDictionaryByDate()
        {
            if (dayDataInInterval == null)
                return;

            if (dateIndexMap == null)
                dateIndexMap = new Dictionary<int, int>();

            for (int index = 0; index < dayDataInInterval.Length; index++)
                dateIndexMap.Add(dayDataInInterval[index].DatePersian.ToShortDateInt(), index);

        }
        public void SetDayProcessedDataFile(int datePersian, CalculationDataFileInfo[] dataFileP)
        {
            // A date outside the interval is ignored without an error.
            if (dateIndexMap != null)
                if (dateIndexMap.Keys.Contains(datePersian))
                {
                    dayDataInInterval[dateIndexMap[datePersian]]
                        .DataFilesP = dataFileP;
                }
        }

        public void ClearDictionaryByDate()
        {
            if (dateIndexMap == null || (!dateIndexMap.Any()))
                return;
            dateIndexMap.Clear();
            dateIndexMap = null;

        }

        public ParamFileMonthlyInfo ParamFileMonthlyInEndDate { get { return (paramFileMonthlyInEndDate); } set { paramFileMonthlyInEndDate = value; } }


        public ParamFileYearlyInfo ParamFileYearlyInEndDate { get { return (paramFileYearlyInEndDate); } set { paramFileYearlyInEndDate = value; } }


        public BranchConfigInfo SystemBranchConfig { get { return (branchConfigInfo); } set { branchConfigInfo = value; } }

        public DalnoroConfigInfo DalnoroConfig { get { return (dalnoroConfig); } set { dalnoroConfig = value; } }

    }
}
