/*
 * Runs a day-by-day post-load pass over employee work data, in two parallel versions: one for the
 * regular employee DTOs and one for the hourly ones. Each public DoDayByDayPostProcessing walks
 * the employee array, skips entries that a per-employee check rejects, and hands each remaining
 * entry to the matching private ProcessEmployeeWorkData. That method visits every day of the
 * employee's interval, marks each day through accessor calls, and collects two lists of day
 * indexes. When the day loop finishes, it writes a change flag and the two lists back onto the
 * same employee object. A failure for one employee is logged and recorded on that employee, and
 * the pass goes on to the next one.
 */
namespace Dalnoro.Business.Self.DataOrganizer
{
    /// <summary>
    /// The class holds no state of its own, so the only data shared between calls is the DTO
    /// objects passed in, which are changed in place.
    /// </summary>
    public static class SelfPostLoadProcessor {
        /// <summary>
        /// Entry point for regular employees; a per-employee failure never stops the pass over the
        /// remaining array entries.
        /// </summary>
        public static void DoDayByDayPostProcessing(global::Dalnoro.Business.Self.Dto.SelfDataOrganizerEmployeeWorkData[] allEmployeeWorkData) {
            // Null or empty input is a no-op, which keeps the indexing below away from a null
            // array.
            if (global::Dalnoro.Common.CollectionHelper.IsCollectionNullOrEmpty<global::Dalnoro.Business.Self.Dto.SelfDataOrganizerEmployeeWorkData>((global::System.Collections.Generic.IEnumerable<global::Dalnoro.Business.Self.Dto.SelfDataOrganizerEmployeeWorkData>)allEmployeeWorkData)) {
                return;
            }
            global::Dalnoro.Business.Self.Dto.SelfDataOrganizerEmployeeWorkData[] workDataArray = allEmployeeWorkData;
            int index = global::Singletons.EmbeddedDataReader.ReadInt32(11800);
            while (index < (int)global::Singletons.SelfEmployeeWorkDataArray.GetLength(workDataArray)) {
                global::Dalnoro.Business.Self.Dto.SelfDataOrganizerEmployeeWorkData employeeWorkData = workDataArray[index];
                // Entries for which this check returns true get no processing at all: nothing is
                // logged and no error is recorded for them.
                if (!global::Singletons.Singleton0812.cbc9a934090f743b9d926f8c052836559(employeeWorkData))
                    try {
                        ProcessEmployeeWorkData(employeeWorkData);
                    } catch (global::System.Exception exception) {
                        // The log entry pairs this message with an "Employee Number" label and the
                        // employee's number, so a failed record can be traced back to its
                        // employee.
                        string mainMessage = "Error On Index processor";
                        string employeeNumberLabel = "Employee Number";
                        int employeeNumber = global::Singletons.InstanceHolder0339.cbc9a934090f743b9d926f8c052836559(employeeWorkData);
                        global::Singletons.StaticHolder0302.cbef1b5a8679b72582131e2b2e71543e2(exception, mainMessage, global::Singletons.InstanceHolder06922.cbef1b5a8679b72582131e2b2e71543e2(employeeNumberLabel, global::Singletons.SingletonHolder1505.cbef1b5a8679b72582131e2b2e71543e2(ref employeeNumber)));
                        // After logging, a CalculationProcessErrors value is stored on the failed
                        // employee, which leaves the error visible to later stages; control then
                        // carries on to the next index.
                        global::Singletons.SingletonHolder04122.cbc9a934090f743b9d926f8c052836559(employeeWorkData, (global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)global::Singletons.EmbeddedDataReader.ReadInt32(11804));
                    }
                index += global::Singletons.EmbeddedDataReader.ReadInt32(11808);
            }
        }
        /// <summary>
        /// Hourly twin of the method above; the walk, the skip check, the logging and the error
        /// recording follow the same path, using accessors and embedded offsets specific to the
        /// hourly DTO.
        /// </summary>
        public static void DoDayByDayPostProcessing(global::Dalnoro.Business.Self.Dto.SelfDataOrganizerHourlyEmployeeWorkData[] allEmployeeWorkData) {
            if (global::Dalnoro.Common.CollectionHelper.IsCollectionNullOrEmpty<global::Dalnoro.Business.Self.Dto.SelfDataOrganizerHourlyEmployeeWorkData>((global::System.Collections.Generic.IEnumerable<global::Dalnoro.Business.Self.Dto.SelfDataOrganizerHourlyEmployeeWorkData>)allEmployeeWorkData)) {
                return;
            }
            global::Dalnoro.Business.Self.Dto.SelfDataOrganizerHourlyEmployeeWorkData[] workDataArray = allEmployeeWorkData;
            int index = global::Singletons.EmbeddedDataReader.ReadInt32(11812);
            while (index < (int)global::Singletons.SelfDataOrganizerHourlyEmployeeWorkDataArray.GetLength(workDataArray)) {
                global::Dalnoro.Business.Self.Dto.SelfDataOrganizerHourlyEmployeeWorkData employeeWorkData = workDataArray[index];
                if (!global::Singletons.SingletonHolder182.cbc9a934090f743b9d926f8c052836559(employeeWorkData))
                    try {
                        ProcessEmployeeWorkData(employeeWorkData);
                    } catch (global::System.Exception exception) {
                        string mainMessage = "Error On Index processor";
                        string employeeNumberLabel = "Employee Number";
                        int employeeNumber = global::Singletons.InstanceHolder07228.cbc9a934090f743b9d926f8c052836559(employeeWorkData);
                        global::Singletons.StaticHolder0302.cbef1b5a8679b72582131e2b2e71543e2(exception, mainMessage, global::Singletons.InstanceHolder06922.cbef1b5a8679b72582131e2b2e71543e2(employeeNumberLabel, global::Singletons.SingletonHolder1505.cbef1b5a8679b72582131e2b2e71543e2(ref employeeNumber)));
                        // As in the regular version, the error value comes from embedded data,
                        // here at its own offset.
                        global::Singletons.InstanceHolder13910.cbc9a934090f743b9d926f8c052836559(employeeWorkData, (global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)global::Singletons.EmbeddedDataReader.ReadInt32(11816));
                    }
                index += global::Singletons.EmbeddedDataReader.ReadInt32(11820);
            }
        }
        /// <summary>
        /// Classifies each day of one regular employee, and only after the whole loop does it write
        /// the change flag and both index arrays back.
        /// </summary>
        static private void ProcessEmployeeWorkData(global::Dalnoro.Business.Self.Dto.SelfDataOrganizerEmployeeWorkData employeeWorkData) {
            // The day count is the loop's upper bound; a count of zero or less skips the loop, so
            // the employee ends up with the initial flag value and two empty arrays.
            int dayCount = global::Singletons.InstanceHolder102.cbc9a934090f743b9d926f8c052836559(employeeWorkData);
            global::Dalnoro.Business.Self.Dto.SelfDataOrganizerDateInfo dateInfo = global::Singletons.InstanceHolder0436.cbc9a934090f743b9d926f8c052836559(employeeWorkData);
            // Both lists start fresh on every call, so the arrays stored at the end reflect only
            // this pass.
            global::System.Collections.Generic.List<int> holidayIndexes = global::Singletons.SelfHolder021.cbef1b5a8679b72582131e2b2e71543e2();
            global::System.Collections.Generic.List<int> monthIndexes = global::Singletons.SelfHolder021.cbef1b5a8679b72582131e2b2e71543e2();
            bool anyChangeOccured = global::Singletons.EmbeddedDataReader.ReadInt32(11824) != 0;
            for (int dayIndex = global::Singletons.EmbeddedDataReader.ReadInt32(11828); dayIndex < dayCount; dayIndex += global::Singletons.EmbeddedDataReader.ReadInt32(11848)) {
                global::Dalnoro.Business.Self.Dto.SelfDataOrganizerDayRelatedDataInInterval dayData = global::Singletons.StaticHolder50.cbc9a934090f743b9d926f8c052836559(employeeWorkData, dayIndex);
                if (global::Singletons.InstanceHolder08926.cbef1b5a8679b72582131e2b2e71543e2(global::Singletons.StateMarker046.cbc9a934090f743b9d926f8c052836559(dayData), global::Singletons.SingletonHolder13829.cbc9a934090f743b9d926f8c052836559(dateInfo))) {
                    if (global::Singletons.MesaVault.cbef1b5a8679b72582131e2b2e71543e2(global::Singletons.StateMarker046.cbc9a934090f743b9d926f8c052836559(dayData), global::Singletons.IntervalEndGetter.cbc9a934090f743b9d926f8c052836559(dateInfo))) {
                        // Every day that passes both checks is added here, so holidayIndexes ends
                        // up as a subset of monthIndexes, with both in the order the loop visits
                        // the days.
                        global::Singletons.SingletonHolder04010.cbc9a934090f743b9d926f8c052836559(monthIndexes, dayIndex);
                        // A day found in the employee's own index collection is listed as a
                        // holiday and keeps its state. Any other in-window day instead gets the
                        // setter call with an embedded boolean. Contains scans that collection
                        // once for every in-window day.
                        if (global::System.Linq.Enumerable.Contains<int>((global::System.Collections.Generic.IEnumerable<int>)global::Singletons.SingletonHolder04820.cbc9a934090f743b9d926f8c052836559(employeeWorkData), dayIndex))
                            global::Singletons.SingletonHolder04010.cbc9a934090f743b9d926f8c052836559(holidayIndexes, dayIndex);
                        else global::Singletons.SingletonHolderOneHundredThirteen.cbc9a934090f743b9d926f8c052836559(dayData, global::Singletons.EmbeddedDataReader.ReadInt32(11832) != 0);
                        // If this flag check on the day passes, the change flag is left alone;
                        // both paths skip the line-67 call, so in-window days never get that flag
                        // value.
                        if (global::Singletons.Holder0985.cbc9a934090f743b9d926f8c052836559(dayData, (global::Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)global::Singletons.EmbeddedDataReader.ReadInt32(11836)))
                            continue;
                        anyChangeOccured = global::Singletons.EmbeddedDataReader.ReadInt32(11840) != 0;
                        continue;
                    }
                }
                // Reached only by days outside the window, which are marked with a
                // CalculationProcessFlags value read from embedded data.
                global::Singletons.SingletonHolder08211.cbc9a934090f743b9d926f8c052836559(dayData, (global::Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)global::Singletons.EmbeddedDataReader.ReadInt32(11844));
            }
            // If an exception escapes the loop, these three writes never happen, while any changes
            // already made to individual days stay in place; the caller then records the error.
            global::Singletons.InstanceHolder1533.cbc9a934090f743b9d926f8c052836559(employeeWorkData, anyChangeOccured);
            global::Singletons.SingletonHolder0754.cbc9a934090f743b9d926f8c052836559(employeeWorkData, global::Singletons.IntListToArray.cbc9a934090f743b9d926f8c052836559(holidayIndexes));
            global::Singletons.InstanceHolder11916.cbc9a934090f743b9d926f8c052836559(employeeWorkData, global::Singletons.IntListToArray.cbc9a934090f743b9d926f8c052836559(monthIndexes));
        }
        /// <summary>
        /// Hourly counterpart of the regular method above. The classification is the same, but the
        /// day data is read through SingletonHolder422 and the comparisons use the value from
        /// InstanceHolder652.
        /// </summary>
        static private void ProcessEmployeeWorkData(global::Dalnoro.Business.Self.Dto.SelfDataOrganizerHourlyEmployeeWorkData employeeWorkData) {
            int dayCount = global::Singletons.SingletonHolder01113.cbc9a934090f743b9d926f8c052836559(employeeWorkData);
            global::Dalnoro.Business.Self.Dto.SelfDataOrganizerDateInfo dateInfo = global::Singletons.InstanceHolder12228.cbc9a934090f743b9d926f8c052836559(employeeWorkData);
            global::System.Collections.Generic.List<int> holidayIndexes = global::Singletons.SelfHolder021.cbef1b5a8679b72582131e2b2e71543e2();
            global::System.Collections.Generic.List<int> monthIndexes = global::Singletons.SelfHolder021.cbef1b5a8679b72582131e2b2e71543e2();
            bool anyChangeOccured = global::Singletons.EmbeddedDataReader.ReadInt32(11852) != 0;
            for (int dayIndex = global::Singletons.EmbeddedDataReader.ReadInt32(11856); dayIndex < dayCount; dayIndex += global::Singletons.EmbeddedDataReader.ReadInt32(11876)) {
                global::Dalnoro.Business.Self.Dto.SelfDataOrganizerHourlyDayRelatedDataInInterval dayData = global::Singletons.SingletonHolder422.cbc9a934090f743b9d926f8c052836559(employeeWorkData, dayIndex);
                if (global::Singletons.InstanceHolder08926.cbef1b5a8679b72582131e2b2e71543e2(global::Singletons.InstanceHolder652.cbc9a934090f743b9d926f8c052836559(dayData), global::Singletons.SingletonHolder13829.cbc9a934090f743b9d926f8c052836559(dateInfo))) {
                    if (global::Singletons.MesaVault.cbef1b5a8679b72582131e2b2e71543e2(global::Singletons.InstanceHolder652.cbc9a934090f743b9d926f8c052836559(dayData), global::Singletons.IntervalEndGetter.cbc9a934090f743b9d926f8c052836559(dateInfo))) {
                        global::Singletons.SingletonHolder04010.cbc9a934090f743b9d926f8c052836559(monthIndexes, dayIndex);
                        if (global::System.Linq.Enumerable.Contains<int>((global::System.Collections.Generic.IEnumerable<int>)global::Singletons.SingletonHolder10625.cbc9a934090f743b9d926f8c052836559(employeeWorkData), dayIndex))
                            global::Singletons.SingletonHolder04010.cbc9a934090f743b9d926f8c052836559(holidayIndexes, dayIndex);
                        else global::Singletons.SingletonHolder09517.cbc9a934090f743b9d926f8c052836559(dayData, global::Singletons.EmbeddedDataReader.ReadInt32(11860) != 0);
                        if (global::Singletons.Sentinel1438.cbc9a934090f743b9d926f8c052836559(dayData, (global::Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)global::Singletons.EmbeddedDataReader.ReadInt32(11864)))
                            continue;
                        anyChangeOccured = global::Singletons.EmbeddedDataReader.ReadInt32(11868) != 0;
                        continue;
                    }
                }
                global::Singletons.OrderStatus.cbc9a934090f743b9d926f8c052836559(dayData, (global::Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)global::Singletons.EmbeddedDataReader.ReadInt32(11872));
            }
            // The results are written back only after the whole loop has run, in the same order as
            // in the regular version: change flag first, then holiday indexes, then month indexes.
            global::Singletons.Sentinel0924.cbc9a934090f743b9d926f8c052836559(employeeWorkData, anyChangeOccured);
            global::Singletons.InstanceHolder04526.cbc9a934090f743b9d926f8c052836559(employeeWorkData, global::Singletons.IntListToArray.cbc9a934090f743b9d926f8c052836559(holidayIndexes));
            global::Singletons.InstanceHolder13917.cbc9a934090f743b9d926f8c052836559(employeeWorkData, global::Singletons.IntListToArray.cbc9a934090f743b9d926f8c052836559(monthIndexes));
        }
    }
}
