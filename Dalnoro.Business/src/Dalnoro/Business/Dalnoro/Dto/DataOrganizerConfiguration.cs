/*
 * Holds which data sets a data organizer should load, which load type to use and whether to check
 * the previous month. The two static factories read each setting by key through
 * Config.Core.FetchParam and pass the values to the constructor in its parameter order. They
 * differ only in the key prefix. A flag is true for any stored value other than exactly "0", so
 * "1" and "2" both enable it.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class DataOrganizerConfiguration
    {
        /// <summary>
        /// Stores the arguments as given without checking them. Both factories pass values by
        /// position, so reordering these parameters would silently swap settings.
        /// </summary>
        public DataOrganizerConfiguration(bool loadDataFile, bool loadMorMam, bool loadOvers, bool loadEmployeeYearSpecs, bool loadEmployeeOtherInfo, LoadTypeEnumeration loadTypeEnum, bool checkValidPrevMonth)
        {
            LoadDataFile = loadDataFile;
            LoadMorMam = loadMorMam;
            LoadOvers = loadOvers;
            LoadEmployeeYearSpecs = loadEmployeeYearSpecs;
            LoadEmployeeOtherInfo = loadEmployeeOtherInfo;
            LoadTypeEnum = loadTypeEnum;
            CheckValidPrevMonth = checkValidPrevMonth;
        }

        public bool LoadDataFile { get; set; }

        public bool LoadMorMam { get; set; }

        public bool LoadOvers { get; set; }

        public bool LoadEmployeeYearSpecs { get; set; }
        public bool LoadEmployeeOtherInfo { get; set; }
        /// <summary>
        /// Set from an integer parameter by a plain cast, so a number outside the enumeration's
        /// defined members is kept as is rather than rejected.
        /// </summary>
        public LoadTypeEnumeration LoadTypeEnum { get; set; }

        public bool CheckValidPrevMonth { get; set; }

        /// <summary>
        /// Reads the EmployeeWorkProgramPreCheckerService settings. int.Parse throws if the
        /// load-type value is not an integer: "2" becomes load type 2, but "x" raises a
        /// FormatException.
        /// </summary>
        public static DataOrganizerConfiguration GetConfigForEmployeeWorkProgramPreMonthCheck(bool loadParamFile)
        {
            return new DataOrganizerConfiguration(Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramPreCheckerServiceLoadDataFile").Value != "0",
                                                  Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramPreCheckerServiceLoadMorMam").Value != "0",
                                                  Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramPreCheckerServiceLoadOvers").Value != "0",
                                                  Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramPreCheckerServiceLoadEmployeeYearSpecs").Value != "0",
                                                  Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramPreCheckerServiceLoadEmployeeOtherInfo").Value != "0",
                                                  (LoadTypeEnumeration)int.Parse(Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramPreCheckerServiceLoadTypeEnum").Value),
                                                  Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramPreCheckerServiceCheckValidPrevMonth").Value != "0");

        }
        /// <summary>
        /// Builds the configuration the same way as the pre-check factory, reading the
        /// EmployeeWorkProgramForAllTimes keys instead, with the same parsing rules.
        /// </summary>
        public static DataOrganizerConfiguration GetConfigForEmployeeWorkProgramForAllTimes(bool loadParamFile)
        {
            return new DataOrganizerConfiguration(Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramForAllTimesLoadDataFile").Value != "0",
                                                  Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramForAllTimesLoadMorMam").Value != "0",
                                                  Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramForAllTimesLoadOvers").Value != "0",
                                                  Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramForAllTimesLoadEmployeeYearSpecs").Value != "0",
                                                  Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramForAllTimesLoadEmployeeOtherInfo").Value != "0",
                                                  (LoadTypeEnumeration)int.Parse(Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramForAllTimesLoadTypeEnum").Value),
                                                  Config.Core.FetchParam(p => p.Key, "EmployeeWorkProgramForAllTimesCheckValidPrevMonth").Value != "0");

        }
    }
}
