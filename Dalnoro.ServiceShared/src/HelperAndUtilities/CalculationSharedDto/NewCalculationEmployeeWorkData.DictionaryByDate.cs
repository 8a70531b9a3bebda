/*
 * Maps each day's Persian date to its position in dayDataInInterval so processed data files can be
 * attached to a day by date instead of by a search. Call SetDictionaryByDate first, then
 * SetDayProcessedDataFile as needed, then ClearDictionaryByDate; the properties below only wrap
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class NewCalculationEmployeeWorkData
    {
        #region Methods

        /// <summary>
        /// Dictionary.Add throws on a repeated date, so calling this twice without clearing fails
        /// on the first day already present.
        /// </summary>
        public void SetDictionaryByDate()
        {
            if (dayDataInInterval == null)
                return;

            if (dayValueByKey == null)
                dayValueByKey = new Dictionary<int, int>();

            for (int i = 0; i < dayDataInInterval.Length; i++)
            {
                dayValueByKey.Add(dayDataInInterval[i].DatePersian.ToShortDateInt(), i);
            }
        }
        /// <summary>
        /// Does nothing until SetDictionaryByDate has built the map; a date outside the interval is
        /// silently ignored.
        /// </summary>
        public void SetDayProcessedDataFile(int datePersian, NewCalculationDataFileInfo[] dataFileP)
        {
            if (dayValueByKey == null)
                return;

            //در صورت وجود روز
            if (dayValueByKey.ContainsKey(datePersian))
            {
                // Stores the caller's array reference on that day and replaces any earlier one.
                dayDataInInterval[dayValueByKey[datePersian]].DataFilesP = dataFileP;
            }
        }
        public void ClearDictionaryByDate()
        {
            if (dayValueByKey == null)
                return;
            // An empty map is left as a non-null, empty dictionary; only a filled map is set back
            // to null.
            if (dayValueByKey.Any())
            {
                dayValueByKey.Clear();
                dayValueByKey = null;
            }
        }
        #endregion

        #region Properties

        public ParamFileMonthlyInfo ParamFileMonthlyInEndDate
        {
            get { return paramFileMonthly; }
            set { paramFileMonthly = value; }
        }
        public ParamFileYearlyInfo ParamFileYearlyInEndDate
        {
            get { return paramFileYearly; }
            set { paramFileYearly = value; }
        }
        public BranchConfigInfo SystemBranchConfig
        {
            get { return branchConfig; }
            set { branchConfig = value; }
        }
        public DalnoroConfigInfo DalnoroConfig
        {
            get { return dalnoroConfig; }
            set { dalnoroConfig = value; }
        }
        #endregion

        #region Extra info for calculation by user

        #endregion

    }
}
