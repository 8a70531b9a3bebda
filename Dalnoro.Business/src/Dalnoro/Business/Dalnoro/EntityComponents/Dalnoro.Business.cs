/*
 * Holds one employee's per-day working state, a cache of small key selectors and filters, and the
 * component's dispose step. Dispose uses a flag to skip repeat calls, then passes the rest of the
 * work to a shared helper. DayCalculationState is a plain mutable holder for one employee on one
 * day: number, Persian date, employee info, work program, shift info, two status flags and an
 * error list. DelegateCache pairs static delegate fields with instance methods shaped like LINQ
 * key selectors, filters and element selectors. Most of those methods read one value through a
 * helper and either return it or compare it with an int read from embedded data at a fixed offset.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents {
    
    
    public partial class CalculationEngineComponent : BaseComponent {
        
        /// <summary>
        /// Checked first in Dispose; once it holds true, later calls return at once without
        /// reaching the shared helper.
        /// </summary>
        private bool isDisposed;
        
        protected override void Dispose(bool disposing) {
            if (isDisposed) {
                return;
            }
            // The flag takes the truth of an embedded int rather than a literal true, so the guard
            // only closes when that value is nonzero; if it is zero, each later Dispose call runs
            // the helper again.
            isDisposed = Singletons.EmbeddedDataReader.ReadInt32(67088) != 0;
            // The disposing argument is passed on unchanged, so the helper still sees the standard
            // dispose pattern's distinction between an explicit Dispose call (true) and
            // finalizer-driven cleanup (false).
            Singletons.SingletonHolder04730.cbef1b5a8679b72582131e2b2e71543e2(this, disposing);
        }
        
        /// <summary>
        /// Private and sealed, so only code inside CalculationEngineComponent can create it; every
        /// property is a bare get/set over its field with no validation, so callers must fill each
        /// value themselves before reading it.
        /// </summary>
        private sealed class DayCalculationState {
            
            /// <summary>
            /// Starts at 0 until Emp_No is set; nothing here rejects zero or negative numbers.
            /// </summary>
            private int empNo;
            
            /// <summary>
            /// PersianDateTime is a value from the MD.PersianDateTime library; until DatePersian is
            /// set, it holds that type's default.
            /// </summary>
            private global::MD.PersianDateTime.PersianDateTime datePersian;
            
            private global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeInfo employeeInfo;
            
            private global::Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration workProgram;
            
            private global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationShiftDayRelatedInfo shiftInfo;
            
            /// <summary>
            /// Both flags start false and stay false until a caller sets them; neither property
            /// checks it against the other or against the shift info.
            /// </summary>
            private bool isOutOfShift;
            
            private bool isNotEmployeeAtDate;
            
            /// <summary>
            /// Only reachable through Errors; the setter accepts any list, including null, so
            /// readers cannot assume a non-null list.
            /// </summary>
            private global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> errors;
            
            /// <summary>
            /// Creates a new, empty error list and hands it to a helper together with this
            /// instance, so each new state gets its own list object rather than a shared one.
            /// </summary>
            public DayCalculationState() {
                Singletons.SlotHolder0023.cbef1b5a8679b72582131e2b2e71543e2(this, new global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus>());
            }
            
            public int Emp_No {
                get {
                    return empNo;
                }
                set {
                    empNo = value;
                }
            }
            
            public global::MD.PersianDateTime.PersianDateTime DatePersian {
                get {
                    return datePersian;
                }
                set {
                    datePersian = value;
                }
            }
            
            public global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeInfo Employee {
                get {
                    return employeeInfo;
                }
                set {
                    employeeInfo = value;
                }
            }
            
            public global::Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration WorkProgram {
                get {
                    return workProgram;
                }
                set {
                    workProgram = value;
                }
            }
            
            public global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationShiftDayRelatedInfo Shift {
                get {
                    return shiftInfo;
                }
                set {
                    shiftInfo = value;
                }
            }
            
            public bool IsOutOfShift {
                get {
                    return isOutOfShift;
                }
                set {
                    isOutOfShift = value;
                }
            }
            
            public bool IsNotEmployeeAtDate {
                get {
                    return isNotEmployeeAtDate;
                }
                set {
                    isNotEmployeeAtDate = value;
                }
            }
            
            /// <summary>
            /// The setter swaps the whole list reference, so code still holding the previous list
            /// will not see entries added to the new one.
            /// </summary>
            public global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> Errors {
                get {
                    return errors;
                }
                set {
                    errors = value;
                }
            }
        }
        
        [global::System.Serializable()]
        internal sealed partial class DelegateCache {
            
            /// <summary>
            /// Built once by a helper during type initialisation; the methods below are instance
            /// methods, so any delegate made from one of them needs a target object such as this
            /// one.
            /// </summary>
            public static readonly CalculationEngineComponent.DelegateCache Instance = Singletons.StaticHolder1172.cbef1b5a8679b72582131e2b2e71543e2();
            
            /// <summary>
            /// Public, static and mutable: any code can replace these delegates, and each one is
            /// null until something assigns it, so check for null before invoking. Each field's
            /// type matches one method below; for example, Func&lt;EmployeeSummaryInformation,
            /// int&gt; fits ReadEmployeeSummaryNumber.
            /// </summary>
            public static global::System.Func<global::Dalnoro.Data.EmployeeSummaryInformation, int> SelectEmployeeSummaryNumber;
            
            public static global::System.Func<global::System.Collections.Generic.KeyValuePair<global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration, string>, global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration> SelectCardNumberKey;
            
            /// <summary>
            /// Predicate&lt;T&gt; fits List&lt;T&gt; methods such as Find, Exists and RemoveAll,
            /// while the Func&lt;T, bool&gt; fields fit LINQ operators such as Where and Any; the
            /// two types are not interchangeable without wrapping.
            /// </summary>
            public static global::System.Predicate<global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeWorkData> MatchEmployeeWorkData;
            
            public static global::System.Func<global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeWorkData, bool> FilterEmployeeWorkData;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation, int> SelectDtoEmployeeSummaryNumber;
            
            public static global::System.Func<global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDayRelatedDataInInterval, bool> FilterDayRelatedDataInInterval;
            
            public static global::System.Func<global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo, global::MD.PersianDateTime.PersianDateTime> SelectDataFileStartDate;
            
            public static global::System.Func<global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo, global::MD.PersianDateTime.PersianDateTime> SelectDataFileEndDate;
            
            /// <summary>
            /// Fits ReturnIntUnchanged, which returns its argument, as needed when ints are grouped
            /// or ordered by themselves.
            /// </summary>
            public static global::System.Func<int, int> SelectIntIdentity;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourIntervalInfo, int> SelectHozourIntervalKey;
            
            /// <summary>
            /// Takes an int and an item and returns the item, matching SelectHozourIntervalInfo,
            /// which ignores the int.
            /// </summary>
            public static global::System.Func<int, global::Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourIntervalInfo, global::Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourIntervalInfo> SelectHozourIntervalItem;
            
            public static global::System.Predicate<global::Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeInShift> MatchEmployeeInShift;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList, bool> FilterHourlyList;
            
            public static global::System.Predicate<global::Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList> MatchHourlyList;
            
            public static global::System.Func<int, int> SelectIntValue;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList, int> SelectHourlyListKey;
            
            public static global::System.Func<int, global::Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList, global::Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList> SelectHourlyListItem;
            
            public static global::System.Func<global::Dalnoro.Data.BranchCard, bool> FilterBranchCardA;
            
            public static global::System.Func<global::Dalnoro.Data.BranchCard, bool> FilterBranchCardB;
            
            public static global::System.Func<global::Dalnoro.Data.EmployeeSummaryInformation, int> SelectEmployeeSummaryCodeA;
            
            public static global::System.Func<global::Dalnoro.Data.EmployeeSummaryInformation, bool> FilterEmployeeSummaryA;
            
            public static global::System.Func<global::Dalnoro.Data.EmployeeSummaryInformation, int> SelectEmployeeSummaryCodeB;
            
            public static global::System.Func<global::Dalnoro.Data.EmployeeSummaryInformation, bool> FilterEmployeeSummaryB;
            
            public static global::System.Func<global::Dalnoro.Data.EmployeeSummaryInformation, int> SelectEmployeeSummaryCodeC;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration, short> SelectCardShortCodeA;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration, short> SelectCardShortCodeB;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration, short> SelectCardShortCodeC;
            
            public static global::System.Predicate<global::Dalnoro.Data.DataFile> MatchDataFileA;
            
            public static global::System.Predicate<global::Dalnoro.Data.DataFile> MatchDataFileB;
            
            public static global::System.Predicate<global::Dalnoro.Data.DataFile> MatchDataFileC;
            
            public static global::System.Func<global::Dalnoro.Data.DataFile, int> SelectDataFileKey;
            
            public static global::System.Func<global::Dalnoro.Data.ViewLogEmployee, bool> FilterViewLogEmployeeA;
            
            public static global::System.Func<global::Dalnoro.Data.ViewLogEmployee, int> SelectViewLogEmployeeKeyA;
            
            public static global::System.Func<global::Dalnoro.Framework.BusinessBase.Dalnoro.Dto.EmployeeGroupsInIntervalResult, short> SelectEmployeeGroupCode;
            
            /// <summary>
            /// Returns a two-int composite key, so data files can be grouped or joined on a pair of
            /// values instead of one.
            /// </summary>
            public static global::System.Func<global::Dalnoro.Data.DataFile, Singletons.EmpDateKey<int, int>> SelectDataFileGroupA;
            
            public static global::System.Func<global::Dalnoro.Data.ViewLogEmployee, bool> FilterViewLogEmployeeB;
            
            public static global::System.Func<global::Dalnoro.Data.ViewLogEmployee, int> SelectViewLogEmployeeKeyB;
            
            public static global::System.Func<global::Dalnoro.Data.DataFile, Singletons.EmpDateKey<int, int>> SelectDataFileGroupB;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.Dto.DtoEmployeeHozour, bool> FilterEmployeeHozourA;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.Dto.DtoEmployeeHozour, bool> FilterEmployeeHozourB;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.Dto.DtoEmployeeHozour, bool> FilterEmployeeHozourC;
            
            public static global::System.Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache, int> SelectEmployeeCacheKeyA;
            
            public static global::System.Action<global::Dalnoro.SharedConcepts.Dto.DtoIoControlResult> HandleIoControlResultA;
            
            public static global::System.Action<global::Dalnoro.SharedConcepts.Dto.DtoIoControlResult> HandleIoControlResultB;
            
            public static global::System.Action<global::Dalnoro.SharedConcepts.Dto.DtoIoControlResult> HandleIoControlResultC;
            
            public static global::System.Action<global::Dalnoro.SharedConcepts.Dto.DtoIoControlResult> HandleIoControlResultD;
            
            public static global::System.Func<int, bool> FilterIntValue;
            
            public static global::System.Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache, int> SelectEmployeeCacheKeyB;
            
            public static global::System.Func<Singletons.EmployeeTypeKey<int, int>, bool> FilterGroupedIntPairA;
            
            public static global::System.Func<Singletons.EmployeeTypeKey<int, int>, int> SelectGroupedIntPairA;
            
            public static global::System.Func<Singletons.EmployeeTypeKey<int, int>, bool> FilterGroupedIntPairB;
            
            public static global::System.Func<Singletons.EmployeeTypeKey<int, int>, int> SelectGroupedIntPairB;
            
            public static global::System.Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache, bool> FilterEmployeeCacheA;
            
            public static global::System.Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache, int> SelectEmployeeCacheKeyC;
            
            public static global::System.Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache, bool> FilterEmployeeCacheB;
            
            public static global::System.Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache, int> SelectEmployeeCacheKeyD;
            
            public static global::System.Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache, bool> FilterEmployeeCacheC;
            
            public static global::System.Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache, int> SelectEmployeeCacheKeyE;
            
            public static global::System.Func<global::Dalnoro.Business.Shared.Cache.EmployeeCache, int> SelectEmployeeCacheKeyF;
            
            /// <summary>
            /// Returns a sequence per item, which is the shape SelectMany needs to flatten the
            /// statuses of many day-error records into one stream.
            /// </summary>
            public static global::System.Func<global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDayErrorInfo, global::System.Collections.Generic.IEnumerable<global::Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus>> SelectDayErrorStatuses;
            
            public static global::System.Func<global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDayErrorInfo, global::Dalnoro.SharedConcepts.Dto.DtoCalculationDayErrorInfo> SelectDtoDayErrorInfoA;
            
            public static global::System.Func<global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDayErrorInfo, global::Dalnoro.SharedConcepts.Dto.DtoCalculationDayErrorInfo> SelectDtoDayErrorInfoB;
            
            public static global::System.Func<global::Dalnoro.Data.BranchCard, bool> FilterBranchCardC;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags, int> SelectProcessFlagKeyA;
            
            public static global::System.Func<global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeWorkData, int> SelectEmployeeWorkDataKey;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags, int> SelectProcessFlagKeyB;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags, int> SelectProcessFlagKeyC;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags, int> SelectProcessFlagKeyD;
            
            public static global::System.Func<global::Dalnoro.Data.BranchCard, bool> FilterBranchCardD;
            
            public static global::System.Func<global::Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags, int> SelectProcessFlagKeyE;
            
            /// <summary>
            /// Returns the int that the helper reads from the summary. GetEmployeeSummaryCount,
            /// GetEmployeeSummaryTotal and GetEmployeeSummaryRank call the same helper, so all four
            /// give the same value for the same summary.
            /// </summary>
            internal int ReadEmployeeSummaryNumber(global::Dalnoro.Data.EmployeeSummaryInformation summary) {
                return Singletons.InstanceHolder0594.cbc9a934090f743b9d926f8c052836559(summary);
            }
            
            /// <summary>
            /// The pair parameter is already a copy of the caller's struct, and passing it by ref
            /// to the helper only exposes that copy, so the caller's pair is never modified.
            /// </summary>
            internal global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration ExtractCardNumberKey(global::System.Collections.Generic.KeyValuePair<global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration, string> pair) {
                return Singletons.SingletonHolder05920.cbef1b5a8679b72582131e2b2e71543e2(ref pair);
            }
            
            /// <summary>
            /// Returns the helper's bool unchanged; IsEmployeeWorkDataFlagged has the same shape
            /// but goes through a different helper.
            /// </summary>
            internal bool IsEmployeeWorkDataValid(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeWorkData workData) {
                return Singletons.SingletonHolder06421.cbc9a934090f743b9d926f8c052836559(workData);
            }
            
            internal bool IsEmployeeWorkDataFlagged(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEmployeeWorkData workData) {
                return Singletons.InstanceHolder0616.cbc9a934090f743b9d926f8c052836559(workData);
            }
            
            /// <summary>
            /// GetHozourIntervalSortKey also uses this helper, to turn a value read from an
            /// interval into its int key.
            /// </summary>
            internal int ReadDtoEmployeeSummaryNumber(global::Dalnoro.SharedConcepts.Dto.DtoEmployeeSummaryInformation summary) {
                return Singletons.SingletonHolder02524.cbc9a934090f743b9d926f8c052836559(summary);
            }
            
            /// <summary>
            /// The comparison is strict: if the helper yields 6 and the embedded threshold is 6,
            /// the result is false, and it becomes true only at 7 or more.
            /// </summary>
            internal bool IsDayDataAboveThreshold(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDayRelatedDataInInterval dayData) {
                return (Singletons.InstanceHolder07319.cbc9a934090f743b9d926f8c052836559(dayData) > Singletons.EmbeddedDataReader.ReadInt32(113156));
            }
            
            /// <summary>
            /// Returns the date that the helper reads from the file info, ready for use as an
            /// ordering or min/max key.
            /// </summary>
            internal global::MD.PersianDateTime.PersianDateTime GetDataFileStartDate(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo fileInfo) {
                return Singletons.InstanceHolder11310.cbc9a934090f743b9d926f8c052836559(fileInfo);
            }
            
            internal global::MD.PersianDateTime.PersianDateTime GetDataFileEndDate(global::Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo fileInfo) {
                return Singletons.InstanceHolder11310.cbc9a934090f743b9d926f8c052836559(fileInfo);
            }
            
            /// <summary>
            /// An identity function on ints, for LINQ calls that need a key or element selector but
            /// should keep the value as is.
            /// </summary>
            internal int ReturnIntUnchanged(int value) {
                return value;
            }
            
            /// <summary>
            /// Chains two reads: a helper first takes an inner value from the interval, and the
            /// helper used by ReadDtoEmployeeSummaryNumber then turns that value into the int key.
            /// </summary>
            internal int GetHozourIntervalSortKey(global::Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourIntervalInfo interval) {
                return Singletons.SingletonHolder02524.cbc9a934090f743b9d926f8c052836559(Singletons.InstanceHolder0018.cbc9a934090f743b9d926f8c052836559(interval));
            }
            
            /// <summary>
            /// Drops the int and returns the interval, so a join or grouping that pairs keys with
            /// intervals yields the intervals alone.
            /// </summary>
            internal global::Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourIntervalInfo SelectHozourIntervalInfo(int value, global::Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeHozourIntervalInfo interval) {
                return interval;
            }
            
            /// <summary>
            /// A strict greater-than against a separate embedded threshold; a count equal to the
            /// threshold is not over the limit.
            /// </summary>
            internal bool IsEmployeeInShiftOverLimit(global::Dalnoro.SharedConcepts.Dto.DtoCalculationEmployeeInShift employeeInShift) {
                return (Singletons.SingletonHolder0792.cbc9a934090f743b9d926f8c052836559(employeeInShift) > Singletons.EmbeddedDataReader.ReadInt32(113160));
            }
            
            /// <summary>
            /// When the inner value read from the list is non-null, the result is a bool derived
            /// from it; that value is read twice, so the accessor must give the same value both
            /// times. When it is null, the result is a fixed default, true only if the embedded int
            /// at the given offset is nonzero.
            /// </summary>
            internal bool HasHourlyListValue(global::Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList hourlyList) {
                if ((null != Singletons.Sentinel0773.cbc9a934090f743b9d926f8c052836559(hourlyList))) {
                    return Singletons.Singleton0952.cbc9a934090f743b9d926f8c052836559(Singletons.Sentinel0773.cbc9a934090f743b9d926f8c052836559(hourlyList));
                }
                return (Singletons.EmbeddedDataReader.ReadInt32(113164) != 0);
            }
            
            /// <summary>
            /// Uses the same logic as HasHourlyListValue except for its null default, which comes
            /// from a different embedded offset, so the two methods can disagree only for lists
            /// whose inner value is null.
            /// </summary>
            internal bool HasHourlyListEntry(global::Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList hourlyList) {
                if ((null != Singletons.Sentinel0773.cbc9a934090f743b9d926f8c052836559(hourlyList))) {
                    return Singletons.Singleton0952.cbc9a934090f743b9d926f8c052836559(Singletons.Sentinel0773.cbc9a934090f743b9d926f8c052836559(hourlyList));
                }
                return (Singletons.EmbeddedDataReader.ReadInt32(113168) != 0);
            }
            
            /// <summary>
            /// A second identity function on ints, behaving exactly like ReturnIntUnchanged.
            /// </summary>
            internal int ReturnIntValueUnchanged(int value) {
                return value;
            }
            
            /// <summary>
            /// Returns the int the helper reads from the hourly list, used as the key when hourly
            /// entries are grouped or joined.
            /// </summary>
            internal int GetHourlyListKey(global::Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList hourlyList) {
                return Singletons.Sentinel0645.cbc9a934090f743b9d926f8c052836559(hourlyList);
            }
            
            /// <summary>
            /// Ignores the int and returns the hourly list, following the same pattern as
            /// SelectHozourIntervalInfo.
            /// </summary>
            internal global::Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList SelectHourlyListEntry(int value, global::Dalnoro.SharedConcepts.Dto.DtoCalculationHourlyList hourlyList) {
                return hourlyList;
            }
            
            /// <summary>
            /// Compares the value the helper reads from the card with an embedded constant;
            /// IsBranchCardMismatching reads the same value but compares it with a constant from
            /// another offset.
            /// </summary>
            internal bool IsBranchCardMatching(global::Dalnoro.Data.BranchCard card) {
                return (Singletons.StateMarker010.cbc9a934090f743b9d926f8c052836559(card) == Singletons.EmbeddedDataReader.ReadInt32(113172));
            }
            
            /// <summary>
            /// Also an equality test, not an inequality test: it is true only when the card's value
            /// equals this second embedded constant.
            /// </summary>
            internal bool IsBranchCardMismatching(global::Dalnoro.Data.BranchCard card) {
                return (Singletons.StateMarker010.cbc9a934090f743b9d926f8c052836559(card) == Singletons.EmbeddedDataReader.ReadInt32(113176));
            }
            
            internal int GetEmployeeSummaryCount(global::Dalnoro.Data.EmployeeSummaryInformation summary) {
                return Singletons.InstanceHolder0594.cbc9a934090f743b9d926f8c052836559(summary);
            }
            
            /// <summary>
            /// The flag becomes 1 or 0 before the comparison, so this is true only when the
            /// embedded int is 1 and the flag is set, or when it is 0 and the flag is clear; any
            /// other embedded value makes it false for every summary.
            /// </summary>
            internal bool IsEmployeeSummaryFlagSet(global::Dalnoro.Data.EmployeeSummaryInformation summary) {
                return ((Singletons.SingletonSlot109.cbc9a934090f743b9d926f8c052836559(summary) ? 1 : 0) == Singletons.EmbeddedDataReader.ReadInt32(113180));
            }
            
            internal int GetEmployeeSummaryTotal(global::Dalnoro.Data.EmployeeSummaryInformation summary) {
                return Singletons.InstanceHolder0594.cbc9a934090f743b9d926f8c052836559(summary);
            }
            
            /// <summary>
            /// Returns the same flag directly, with no embedded comparison, unlike
            /// IsEmployeeSummaryFlagSet.
            /// </summary>
            internal bool IsEmployeeSummaryActive(global::Dalnoro.Data.EmployeeSummaryInformation summary) {
                return Singletons.SingletonSlot109.cbc9a934090f743b9d926f8c052836559(summary);
            }
            
            internal int GetEmployeeSummaryRank(global::Dalnoro.Data.EmployeeSummaryInformation summary) {
                return Singletons.InstanceHolder0594.cbc9a934090f743b9d926f8c052836559(summary);
            }
            
            /// <summary>
            /// A plain explicit cast; in an unchecked context, an underlying value outside
            /// -32768..32767 keeps only its low 16 bits, so 70000 becomes 4464.
            /// CastCardNumberForBranch and CastCardNumberForDevice behave the same way.
            /// </summary>
            internal short ConvertCardNumberToShort(global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumber) {
                return ((short)(cardNumber));
            }
            
            internal short CastCardNumberForBranch(global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumber) {
                return ((short)(cardNumber));
            }
            
            internal short CastCardNumberForDevice(global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration cardNumber) {
                return ((short)(cardNumber));
            }
            
            /// <summary>
            /// The nullable value is copied into a local so it can be passed by ref to the helper,
            /// whose bool result is returned.
            /// </summary>
            internal bool HasNullableDataFileId(global::Dalnoro.Data.DataFile file) {
                int? i = Singletons.cbe8e99e0de5f2588f16a6bbc74b2596b.cbc9a934090f743b9d926f8c052836559(file);
                return Singletons.InstanceHolder706.cbef1b5a8679b72582131e2b2e71543e2(ref i);
            }
            
            /// <summary>
            /// True only when the value read from the file equals one embedded constant.
            /// </summary>
            internal bool IsDataFileOfType(global::Dalnoro.Data.DataFile file) {
                return (Singletons.InstanceHolder07419.cbc9a934090f743b9d926f8c052836559(file) == Singletons.EmbeddedDataReader.ReadInt32(113184));
            }
            
            /// <summary>
            /// If the file's value differs from the first embedded constant, the result is whether
            /// it equals a second one. If it equals the first, the result is a fixed default, true
            /// only when a third embedded int is nonzero.
            /// </summary>
            internal bool IsDataFileInRange(global::Dalnoro.Data.DataFile file) {
                if ((Singletons.InstanceHolder07419.cbc9a934090f743b9d926f8c052836559(file) != Singletons.EmbeddedDataReader.ReadInt32(113188))) {
                    return (Singletons.InstanceHolder07419.cbc9a934090f743b9d926f8c052836559(file) == Singletons.EmbeddedDataReader.ReadInt32(113192));
                }
                return (Singletons.EmbeddedDataReader.ReadInt32(113196) != 0);
            }
            
            /// <summary>
            /// Returns the int the helper reads from the file, used as the key when data files are
            /// ordered or looked up.
            /// </summary>
            internal int GetDataFileIndex(global::Dalnoro.Data.DataFile file) {
                return Singletons.InstanceHolder0743.cbc9a934090f743b9d926f8c052836559(file);
            }
            
            /// <summary>
            /// Compares the value the helper reads from the log entry with one embedded constant by
            /// equality.
            /// </summary>
            internal bool IsViewLogEmployeeMatching(global::Dalnoro.Data.ViewLogEmployee log) {
                return (Singletons.StateMarker140.cbc9a934090f743b9d926f8c052836559(log) == Singletons.EmbeddedDataReader.ReadInt32(113200));
            }
            
            /// <summary>
            /// Returns the int the helper reads from the log entry, used as its key after
            /// filtering.
            /// </summary>
            internal int GetViewLogEmployeeKey(global::Dalnoro.Data.ViewLogEmployee log) {
                return Singletons.InstanceHolder07811.cbc9a934090f743b9d926f8c052836559(log);
            }
        }
    }
}
