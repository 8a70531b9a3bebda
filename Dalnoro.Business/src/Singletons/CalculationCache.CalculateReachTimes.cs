/*
 * Loads, for each id in employeeIds, the employee records behind the matching branch entries and
 * turns each into a CalculationEmployeeInfo with day and group state. When the configured load
 * type is ServiceBase the records come from employeeComponent by branch pair key; otherwise they
 * come from current user log records for the branch's date info. Both paths gather productivities,
 * type codes and reach times, then fill the same setters in the same order. The class members they
 * write persist across the outer loop, so keyed entries keep their first value and repeated
 * employee or group keys go to DuplicateHandworkIds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Singletons
{
    internal sealed partial class CalculationCache : IDisposable
    {
        /// <summary>
        /// Returns nothing. Its results are what it adds to employeeIds2, hospitalProductivities,
        /// empTypeIds, EmployeeDayInfos, EmployeeRegularDayInfos, EmployeeGroupInfos,
        /// employeeInfos, DuplicateHandworkIds, employeeBranches2, archivedEmployeeBranches and
        /// branchEmployees. The three components supply employee, productivity and reach time
        /// records. employeeIds, employeeBranches and configuration are only read here, so they
        /// must be set up before the call.
        /// </summary>
        private void CalculateReachTimes(EmployeeComponent employeeComponent, HospitalProductivityComponent hospitalProductivityComponent, ServiceComponent serviceComponent)
        {
            // Each id is handled on its own, but state builds up across ids. An employee reached
            // from two ids finds its keys already present the second time and is recorded as a
            // duplicate rather than replacing the first entry.
            foreach (var id in employeeIds)
            {
                // A fresh filter is made for each id. Its instance methods IsEntryBranchMatch and
                // IsEntryBranchKeyMatch serve as predicates over employeeBranches, so BranchId is
                // assigned before either query runs.
                var filter = new BranchFilter3();
                filter.BranchId = id;

                // The load type is read on every iteration and decides the record source for this
                // id. Anything other than ServiceBase takes the log based path below.
                if (InstanceHolder0118.Invoke(configuration) == CalculationLoadTypeEumeration.ServiceBase)
                {
                    // Branch entries that match the filter are projected to their pair key, and
                    // those keys choose which employee records are loaded.
                    var ids = employeeBranches.Where(filter.IsEntryBranchMatch)
                        .Select(DelegateCache.Instance.GetBranchPairKey)
                        .ToList();

                    var employees = employeeComponent.GetEmployeesByIds(ids);

                    // Records whose SharedHolder147 value equals the integer EmbeddedDataReader
                    // returns here have their id collected in employeeIds2. This pass runs over
                    // all loaded records before the skip test in the main loop, which compares the
                    // same accessor with a separately read value.
                    foreach (var employee in employees)
                    {
                        if (SharedHolder147.Invoke(employee) == EmbeddedDataReader.ReadInt32(108368))
                        {
                            employeeIds2.Add(InstanceHolder08012.Invoke(employee));
                        }
                    }

                    // Productivity ids come only from records that pass CheckEmployeePrimary. They
                    // are deduplicated and resolved in a single call to
                    // hospitalProductivityComponent.
                    var productivityIds = employees.Where(DelegateCache.Instance.CheckEmployeePrimary)
                        .Select(DelegateCache.Instance.GetEmployeeNullableValue)
                        .Distinct()
                        .ToList();

                    // Productivities are keyed by NectarHolder's value and added only when absent,
                    // so a productivity already loaded for an earlier id keeps its first instance.
                    // The per-employee loop indexes this dictionary when it builds each DayState.
                    foreach (var hospitalProductivity in hospitalProductivityComponent.GetHospitalProductivitiesByIds(productivityIds).ToList())
                    {
                        if (!hospitalProductivities.ContainsKey(NectarHolder.Invoke(hospitalProductivity)))
                        {
                            hospitalProductivities.Add(NectarHolder.Invoke(hospitalProductivity), hospitalProductivity);
                        }
                    }

                    // Distinct applies to this batch only. A code already added for an earlier id
                    // is appended again, so empTypeIds can hold repeats across ids.
                    empTypeIds.AddRange(employees.Where(DelegateCache.Instance.IsEmployeeFlagSet)
                        .Select(DelegateCache.Instance.GetEmployeeCode)
                        .Distinct()
                        .ToList());

                    var reachTimeIds = employees.Where(DelegateCache.Instance.HasEmployeeSecondary)
                        .Select(DelegateCache.Instance.GetEmployeeSecondaryValue)
                        .Distinct()
                        .ToList();

                    var reachTimes = new List<NewServiceReachTime>();

                    // The service is queried only when there is at least one id. With none,
                    // reachTimes stays empty and no employee receives a reach time below. Of the
                    // returned rows, only those that ReachTimeExceedsThreshold accepts are kept.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(reachTimeIds))
                    {
                        reachTimes.AddRange(serviceComponent.GetNewServiceReachTimes(reachTimeIds)
                            .Where(DelegateCache.Instance.ReachTimeExceedsThreshold)
                            .ToList());
                    }

                    foreach (var employee in employees)
                    {
                        // The slot is created before the skip check, so a skipped record still
                        // allocates one. For a kept record it later holds the built info and
                        // supplies the IsReachTimeMatch predicate for that employee.
                        var slot = new EmployeeSlot();
                        // A record whose SharedHolder147 value equals this embedded integer gets
                        // no info, day state, group entry or branch listing.
                        if (SharedHolder147.Invoke(employee) == EmbeddedDataReader.ReadInt32(108372))
                        {
                            continue;
                        }

                        var employeeId = InstanceHolder08012.Invoke(employee);
                        // Each setter below takes the new info and a value read from the employee.
                        // Values wrapped in Holder119.Call become PersianDateTime and values
                        // wrapped in InstanceHolder11714.Call are used as int. The log based path
                        // fills the same setters in the same order from its own accessors.
                        var info = new CalculationEmployeeInfo();
                        SingletonHolder11732.Invoke(info, employeeId);
                        SlotHolder002.Invoke(info, InstanceHolder0622.Invoke(employee));
                        Holder0833.Invoke(info, Sentinel1296.Invoke(employee));
                        InstanceHolder1124.Invoke(info, AccessorHolder001.Invoke(employee));
                        Singleton0722.Invoke(info, Marker0362.Invoke(employee));
                        InstanceHolder11733.Invoke(info, SharedHolder147.Invoke(employee));
                        MarkerHolder121.Invoke(info, InstanceHolder1384.Invoke(employee));
                        ProtectedSharedInstanceHolder17.Invoke(info, SingletonHolder04421.Invoke(employee));
                        SingletonHolderTwentyTwo.Invoke(info, Marker0713.Invoke(employee));
                        InstanceHolder11829.Invoke(info, Sentinel1335.Invoke(employee));
                        SharedHolder1073.Invoke(info, Holder119.Call(InstanceHolder0556.Invoke(employee)));

                        var firstDate = SingletonHolder10216.Invoke(employee);
                        // A null date stays null. Only a present value goes through
                        // Holder119.Call, so the converter is never handed an empty date.
                        InstanceHolder04718.Invoke(info, firstDate.HasValue ? new PersianDateTime?(Holder119.Call(firstDate.Value)) : null);

                        Slot026.Invoke(info, SingletonHolder22.Invoke(employee));
                        StaticHolder067.Invoke(info, InstanceHolder11714.Call(InstanceHolder14116.Invoke(employee)));
                        SingletonHolder0169.Invoke(info, InstanceHolder11714.Call(SingletonHolder10820.Invoke(employee)));
                        InstanceHolder09110.Invoke(info, InstanceHolder11714.Call(MarkerHolder37.Invoke(employee)));
                        SingletonHolder07016.Invoke(info, InstanceHolder11714.Call(SingletonHolder06429.Invoke(employee)));
                        SlotHolder058.Invoke(info, InstanceHolder11714.Call(SingletonHolder11513.Invoke(employee)));
                        Sentinel0533.Invoke(info, InstanceHolder11714.Call(InstanceHolder08626.Invoke(employee)));
                        WisteriaHolder.Invoke(info, SingletonHolder09812.Invoke(employee));
                        AccessorHolder002.Invoke(info, QuinoaHolder.Invoke(employee));
                        InstanceHolder86.Invoke(info, InstanceHolder0348.Invoke(employee));
                        InstanceHolder13928.Invoke(info, InstanceHolder00424.Invoke(employee));
                        InstanceHolder0932.Invoke(info, InstanceHolder11714.Call(Sentinel0192.Invoke(employee)));
                        InstanceHolder05712.Invoke(info, InstanceHolder11714.Call(InstanceHolder47.Invoke(employee)));
                        SingletonHolder48.Invoke(info, InstanceHolder10234.Invoke(employee));
                        InstanceHolder0749.Invoke(info, InstanceHolder11714.Call(InstanceHolder08323.Invoke(employee)));
                        Singleton1202.Invoke(info, SingletonHolder1186.Invoke(employee));
                        Sentinel1322.Invoke(info, InstanceHolder11714.Call(InstanceHolder503.Invoke(employee)));
                        InstanceHolder06717.Invoke(info, MallowHolder.Invoke(employee));
                        SingletonHolder10115.Invoke(info, Holder121.Invoke(employee));
                        InstanceHolder1035.Invoke(info, InstanceHolder055.Invoke(employee));
                        PsiSlot.Invoke(info, SingletonHolder0957.Call(InstanceHolder0962.Invoke(employee)));
                        InstanceHolder05425.Invoke(info, Sentinel1299.Invoke(employee));
                        HoltHolder.Invoke(info, InstanceHolder11714.Call(SingletonHolder12425.Invoke(employee)));
                        InstanceHolder0987.Invoke(info, InstanceHolder11714.Call(InstanceHolder06616.Invoke(employee)));
                        Sentinel0696.Invoke(info, InstanceHolder11714.Call(KestrelHolder2.Invoke(employee)));
                        StaticHolder1092.Invoke(info, InstanceHolder11714.Call(Sentinel1352.Invoke(employee)));
                        Sentinel1403.Invoke(info, InstanceHolder11714.Call(TokenLichen.Invoke(employee)));
                        SingletonHolder12616.Invoke(info, InstanceHolder11714.Call(ServiceHolder136.Invoke(employee)));
                        InstanceHolder0532.Invoke(info, InstanceHolder11714.Call(Holder029.Invoke(employee)));
                        SingletonHolder09023.Invoke(info, InstanceHolder11714.Call(Marker139.Invoke(employee)));
                        StaticHolder0663.Invoke(info, InstanceHolder11714.Call(SingletonHolder08814.Invoke(employee)));
                        SingletonHolder12315.Invoke(info, InstanceHolder02624.Invoke(employee));
                        InstanceHolder13918.Invoke(info, InstanceHolder11714.Call(Sentinel1133.Invoke(employee)));
                        AccessorHolder003.Invoke(info, Slot0932.Invoke(employee));
                        SingletonHolder12718.Invoke(info, SingletonHolder12420.Invoke(employee));
                        SingletonHolder03912.Invoke(info, KestrelCairn.Invoke(employee));
                        InstanceHolder08821.Invoke(info, AccessorHolder004.Invoke(employee));
                        SingletonHolder08325.Invoke(info, InstanceHolder11714.Call(SingletonHolder12312.Invoke(employee)));
                        InstanceHolder08315.Invoke(info, InstanceHolder11714.Call(Sentinel1069.Invoke(employee)));
                        Sentinel0993.Invoke(info, InstanceHolder11714.Call(SentinelType098.Invoke(employee)));
                        SingletonHolder03726.Invoke(info, InstanceHolder11714.Call(SingletonHolder14531.Invoke(employee)));
                        Holder1294.Invoke(info, InstanceHolder11714.Call(Sentinel48.Invoke(employee)));
                        Holder0554.Invoke(info, InstanceHolder11714.Call(Sentinel1169.Invoke(employee)));
                        Singleton1092.Invoke(info, InstanceHolder11714.Call(InstanceHolder13122.Invoke(employee)));
                        Sentinel0306.Invoke(info, InstanceHolder11714.Call(SingletonHolder08613.Invoke(employee)));
                        Sentinel0497.Invoke(info, InstanceHolder03618.Invoke(employee));
                        SelfInstanceHolder134.Invoke(info, SingletonHolder03721.Invoke(employee));
                        SingletonHolder1295.Invoke(info, InstanceHolder13318.Invoke(employee));
                        Sentinel1235.Invoke(info, InstanceHolder04021.Invoke(employee));
                        SelfHolder129.Invoke(info, InstanceHolder04711.Invoke(employee));
                        InstanceHolder12517.Invoke(info, SingletonHolder08115.Invoke(employee));
                        TokenAnchor.Invoke(info, SingletonHolder12624.Invoke(employee));
                        InstanceHolder01310.Invoke(info, SingletonHolder3.Invoke(employee));
                        // This value comes from employeeBranches indexed by the employee id, not
                        // from the record itself. The same entry is read again when the record is
                        // listed in employeeBranches2.
                        Sentinel0055.Invoke(info, StaticHolder001.Invoke(employeeBranches[employeeId]));
                        InstanceHolder0519.Invoke(info, Sentinel043.Invoke(employee));
                        InstanceHolder1307.Invoke(info, SingletonHolder0957.Call(InstanceHolder0459.Invoke(employee)));

                        var secondDate = SentinelType061.Invoke(employee);
                        SlotHolder0482.Invoke(info, secondDate.HasValue ? new PersianDateTime?(Holder119.Call(secondDate.Value)) : null);

                        var thirdDate = InstanceHolder04015.Invoke(employee);
                        Slot0622.Invoke(info, thirdDate.HasValue ? new PersianDateTime?(Holder119.Call(thirdDate.Value)) : null);

                        // Assigned before the reach time lookup, whose predicate is this slot's
                        // own IsReachTimeMatch.
                        slot.Employee = info;

                        // A reach time is looked up only when AmberMast yields a value for the
                        // built info. The first entry in reachTimes that IsReachTimeMatch accepts
                        // wins. If none matches, InstanceHolder93 is never called for this
                        // employee.
                        if (AmberMast.Invoke(slot.Employee).HasValue)
                        {
                            var reachTime = reachTimes.FirstOrDefault(slot.IsReachTimeMatch);
                            if (reachTime != null)
                            {
                                InstanceHolder93.Invoke(slot.Employee, new int?(InstanceHolder11714.Call(InstanceHolder1148.Invoke(reachTime))));
                            }
                        }

                        // This dictionary is keyed by employee id. The first record creates a day
                        // info seeded with the same value passed to SingletonHolder03726 above,
                        // and any later record with that id goes to DuplicateHandworkIds. For
                        // example, if id 42 arrives twice, the second pass adds 42 here and again
                        // in the regular day check.
                        if (!EmployeeDayInfos.ContainsKey(employeeId))
                        {
                            var dayInfo = new CalculationEmployeeDayRelatedInfo();
                            InstanceHolder00526.Invoke(dayInfo, InstanceHolder11714.Call(SingletonHolder14531.Invoke(employee)));
                            EmployeeDayInfos.Add(employeeId, dayInfo);
                        }
                        else
                        {
                            DuplicateHandworkIds.Add(employeeId);
                        }

                        // Same first-wins rule, seeded from the value that also went to
                        // Holder1294.
                        if (!EmployeeRegularDayInfos.ContainsKey(employeeId))
                        {
                            var regularDayInfo = new CalculationEmployeeDayRelatedInfo();
                            InstanceHolder00526.Invoke(regularDayInfo, InstanceHolder11714.Call(Sentinel48.Invoke(employee)));
                            EmployeeRegularDayInfos.Add(employeeId, regularDayInfo);
                        }
                        else
                        {
                            DuplicateHandworkIds.Add(employeeId);
                        }

                        // DayState holds four values copied from the record, plus the productivity
                        // value computed next.
                        var dayState = new DayState();
                        SingletonHolder0068.Invoke(dayState, InstanceHolder14225.Invoke(employee));
                        InstanceHolder0797.Invoke(dayState, SingletonHolder0277.Invoke(employee));
                        InstanceHolder13532.Invoke(dayState, Holder0482.Invoke(employee));
                        InstanceHolder572.Invoke(dayState, Sentinel0115.Invoke(employee));

                        // When a productivity id is present, the value comes from the productivity
                        // loaded into hospitalProductivities earlier, and the indexer assumes that
                        // id was among those fetched. When there is none, the embedded default
                        // integer is used.
                        var productivityId = InstanceHolder14225.Invoke(employee);
                        var productivityValue = productivityId.HasValue
                            ? NookHolder2.Invoke(hospitalProductivities[productivityId.Value])
                            : EmbeddedDataReader.ReadInt32(108376);
                        Sentinel0712.Invoke(dayState, productivityValue);

                        // Group entries are keyed by InstanceHolder506's value taken from the
                        // info, not by employee id. Two employees sharing a key keep the first
                        // one's DayState, and the key lands in DuplicateHandworkIds alongside
                        // employee ids.
                        var groupKey = InstanceHolder506.Invoke(slot.Employee);
                        if (!EmployeeGroupInfos.ContainsKey(groupKey))
                        {
                            AccessorHolder010.Invoke(EmployeeGroupInfos, groupKey, dayState);
                        }
                        else
                        {
                            DuplicateHandworkIds.Add(groupKey);
                        }

                        // employeeInfos uses the same group key and first-wins rule as
                        // EmployeeGroupInfos. When both dictionaries already hold the key, it is
                        // added to DuplicateHandworkIds twice.
                        if (!employeeInfos.ContainsKey(groupKey))
                        {
                            InstanceHolder00410.Invoke(employeeInfos, groupKey, slot.Employee);
                        }
                        else
                        {
                            DuplicateHandworkIds.Add(groupKey);
                        }

                        // Every record that passes the skip test is appended to employeeBranches2,
                        // even when its keys were duplicates. Only the two lists below depend on
                        // the uniqueness value.
                        var branchInfo = employeeBranches[employeeId];
                        employeeBranches2.Add(branchInfo);

                        // The value is cast to int and sorted into at most one list. An exact
                        // match sends the branch to archivedEmployeeBranches; otherwise the
                        // unsigned test checks a closed range in one comparison. If the bound read
                        // were 2 and the span 3, values 2 to 5 give 0 to 3 and pass, while 1 wraps
                        // to 4294967295 and fails. A value that passes neither test goes to no
                        // list.
                        var uniqueness = (int)SingletonHolder00530.Invoke(slot.Employee);
                        if (uniqueness == EmbeddedDataReader.ReadInt32(108380))
                        {
                            archivedEmployeeBranches.Add(branchInfo);
                        }
                        else if ((uint)(uniqueness - EmbeddedDataReader.ReadInt32(108384)) <= (uint)EmbeddedDataReader.ReadInt32(108388))
                        {
                            branchEmployees.Add(branchInfo);
                        }
                    }
                }
                else
                {
                    // The log based path first resolves the branch's date info. It passes a value
                    // derived from that info to GetCurrentUserLogEmployees, together with the sort
                    // keys of the matching entries.
                    var dateInfo = GetDateInfo(filter.BranchId);
                    // Entries are matched here with IsEntryBranchKeyMatch and projected with
                    // GetBranchPairSortKey, rather than the pair key used for ServiceBase.
                    var ids = employeeBranches.Where(filter.IsEntryBranchKeyMatch)
                        .Select(DelegateCache.Instance.GetBranchPairSortKey)
                        .ToList();

                    var logEmployees = employeeComponent.GetCurrentUserLogEmployees(ids, StaticHolder1264.Invoke(dateInfo));

                    // As above, ids of log records whose InstanceHolder0212 value equals this
                    // embedded integer go into employeeIds2 before any record is skipped.
                    foreach (var logEmployee in logEmployees)
                    {
                        if (InstanceHolder0212.Invoke(logEmployee) == EmbeddedDataReader.ReadInt32(108392))
                        {
                            employeeIds2.Add(InstanceHolder07811.Invoke(logEmployee));
                        }
                    }

                    // Productivity ids come from records that pass CheckViewLogPrimary. The
                    // dictionary is shared with the other path, so productivities loaded for
                    // either path stay available.
                    var productivityIds = logEmployees.Where(DelegateCache.Instance.CheckViewLogPrimary)
                        .Select(DelegateCache.Instance.GetViewLogPrimaryValue)
                        .Distinct()
                        .ToList();

                    foreach (var hospitalProductivity in hospitalProductivityComponent.GetHospitalProductivitiesByIds(productivityIds).ToList())
                    {
                        if (!hospitalProductivities.ContainsKey(NectarHolder.Invoke(hospitalProductivity)))
                        {
                            hospitalProductivities.Add(NectarHolder.Invoke(hospitalProductivity), hospitalProductivity);
                        }
                    }

                    // The same per-batch Distinct applies here, so codes can repeat across ids.
                    empTypeIds.AddRange(logEmployees.Where(DelegateCache.Instance.IsViewLogFlagSet)
                        .Select(DelegateCache.Instance.GetViewLogCode)
                        .Distinct()
                        .ToList());

                    var reachTimeIds = logEmployees.Where(DelegateCache.Instance.HasViewLogSecondary)
                        .Select(DelegateCache.Instance.GetViewLogSecondaryValue)
                        .Distinct()
                        .ToList();

                    var reachTimes = new List<NewServiceReachTime>();

                    // Reach times here must pass ReachTimeExceedsLimit, a different predicate from
                    // the ServiceBase path. With no ids, no service call is made and reachTimes
                    // stays empty.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(reachTimeIds))
                    {
                        reachTimes.AddRange(serviceComponent.GetNewServiceReachTimes(reachTimeIds)
                            .Where(DelegateCache.Instance.ReachTimeExceedsLimit)
                            .ToList());
                    }

                    foreach (var logEmployee in logEmployees)
                    {
                        // ReachTimeFilter does the job EmployeeSlot does above. It is allocated
                        // before the skip test, later holds the info, and supplies
                        // MatchesReachTime.
                        var reachTimeFilter = new ReachTimeFilter();
                        // Records whose InstanceHolder0212 value equals this embedded integer are
                        // skipped entirely. For kept records, the same value is passed to
                        // InstanceHolder11733 below.
                        if (InstanceHolder0212.Invoke(logEmployee) == EmbeddedDataReader.ReadInt32(108396))
                        {
                            continue;
                        }

                        var employeeId = InstanceHolder07811.Invoke(logEmployee);
                        // Setters and their order match the ServiceBase path; only the accessors
                        // that read the log record differ. A setter added to only one path leaves
                        // that info field unset for the other load type.
                        var info = new CalculationEmployeeInfo();
                        SingletonHolder11732.Invoke(info, employeeId);
                        SlotHolder002.Invoke(info, AccessorHolder005.Invoke(logEmployee));
                        Holder0833.Invoke(info, AccessorHolder006.Invoke(logEmployee));
                        InstanceHolder1124.Invoke(info, SingletonHolder09027.Invoke(logEmployee));
                        Singleton0722.Invoke(info, InstanceHolder10114.Invoke(logEmployee));
                        InstanceHolder11733.Invoke(info, InstanceHolder0212.Invoke(logEmployee));
                        MarkerHolder121.Invoke(info, AccessorHolder007.Invoke(logEmployee));
                        ProtectedSharedInstanceHolder17.Invoke(info, SingletonHolder02217.Invoke(logEmployee));
                        SingletonHolderTwentyTwo.Invoke(info, ProtectedSharedInstanceHolder95.Invoke(logEmployee));
                        InstanceHolder11829.Invoke(info, Holder0804.Invoke(logEmployee));
                        SharedHolder1073.Invoke(info, Holder119.Call(Slot093.Invoke(logEmployee)));

                        var firstDate = Marker030.Invoke(logEmployee);
                        // A null date stays null, and Holder119.Call runs only on a present value.
                        InstanceHolder04718.Invoke(info, firstDate.HasValue ? new PersianDateTime?(Holder119.Call(firstDate.Value)) : null);

                        Slot026.Invoke(info, SingletonHolderOneHundredFour.Invoke(logEmployee));
                        StaticHolder067.Invoke(info, InstanceHolder11714.Call(AccessorHolder008.Invoke(logEmployee)));
                        SingletonHolder0169.Invoke(info, InstanceHolder11714.Call(InstanceHolder06710.Invoke(logEmployee)));
                        InstanceHolder09110.Invoke(info, InstanceHolder11714.Call(Holder0942.Invoke(logEmployee)));
                        SingletonHolder07016.Invoke(info, InstanceHolder11714.Call(InstanceHolder08411.Invoke(logEmployee)));
                        SlotHolder058.Invoke(info, InstanceHolder11714.Call(Sentinel004.Invoke(logEmployee)));
                        Sentinel0533.Invoke(info, InstanceHolder11714.Call(InstanceHolder1294.Invoke(logEmployee)));
                        WisteriaHolder.Invoke(info, Singleton149.Invoke(logEmployee));
                        AccessorHolder002.Invoke(info, StaticHolder0063.Invoke(logEmployee));
                        InstanceHolder86.Invoke(info, InstanceHolder1168.Invoke(logEmployee));
                        InstanceHolder13928.Invoke(info, SharedHolder183.Invoke(logEmployee));
                        InstanceHolder0932.Invoke(info, InstanceHolder11714.Call(SingletonHolder02027.Invoke(logEmployee)));
                        InstanceHolder05712.Invoke(info, InstanceHolder11714.Call(Marker147.Invoke(logEmployee)));
                        SingletonHolder48.Invoke(info, ProtectedSharedInstanceHolder86.Invoke(logEmployee));
                        InstanceHolder0749.Invoke(info, InstanceHolder11714.Call(InstanceHolder10035.Invoke(logEmployee)));
                        Singleton1202.Invoke(info, SingletonHolder0982.Invoke(logEmployee));
                        Sentinel1322.Invoke(info, InstanceHolder11714.Call(Holder0843.Invoke(logEmployee)));
                        InstanceHolder06717.Invoke(info, InstanceHolder12411.Invoke(logEmployee));
                        SingletonHolder10115.Invoke(info, Sentinel1272.Invoke(logEmployee));
                        InstanceHolder1035.Invoke(info, StateMarker140.Invoke(logEmployee));
                        PsiSlot.Invoke(info, SingletonHolder0957.Call(InstanceHolder682.Invoke(logEmployee)));
                        InstanceHolder05425.Invoke(info, InstanceHolder04223.Invoke(logEmployee));
                        HoltHolder.Invoke(info, InstanceHolder11714.Call(InstanceHolder805.Invoke(logEmployee)));
                        InstanceHolder0987.Invoke(info, InstanceHolder11714.Call(InstanceHolder11330.Invoke(logEmployee)));
                        Sentinel0696.Invoke(info, InstanceHolder11714.Call(DriftHolder2.Invoke(logEmployee)));
                        StaticHolder1092.Invoke(info, InstanceHolder11714.Call(Slot073.Invoke(logEmployee)));
                        Sentinel1403.Invoke(info, InstanceHolder11714.Call(SingletonHolder10020.Invoke(logEmployee)));
                        SingletonHolder12616.Invoke(info, InstanceHolder11714.Call(SingletonHolder14410.Invoke(logEmployee)));
                        InstanceHolder0532.Invoke(info, InstanceHolder11714.Call(InstanceHolder156.Invoke(logEmployee)));
                        SingletonHolder09023.Invoke(info, InstanceHolder11714.Call(InstanceHolder0579.Invoke(logEmployee)));
                        StaticHolder0663.Invoke(info, InstanceHolder11714.Call(SingletonSlot002.Invoke(logEmployee)));
                        SingletonHolder12315.Invoke(info, SharedHolder86.Invoke(logEmployee));
                        InstanceHolder13918.Invoke(info, InstanceHolder11714.Call(SingletonHolder0425.Invoke(logEmployee)));
                        AccessorHolder003.Invoke(info, EtaSlot.Invoke(logEmployee));
                        SingletonHolder12718.Invoke(info, InstanceHolder05115.Invoke(logEmployee));
                        SingletonHolder03912.Invoke(info, InstanceHolder13333.Invoke(logEmployee));
                        InstanceHolder08821.Invoke(info, InstanceHolder004.Invoke(logEmployee));
                        SingletonHolder08325.Invoke(info, InstanceHolder11714.Call(Holder1225.Invoke(logEmployee)));
                        InstanceHolder08315.Invoke(info, InstanceHolder11714.Call(SingletonHolder10830.Invoke(logEmployee)));
                        Sentinel0993.Invoke(info, InstanceHolder11714.Call(MarkerHolder112.Invoke(logEmployee)));
                        SingletonHolder03726.Invoke(info, InstanceHolder11714.Call(InstanceHolder1274.Invoke(logEmployee)));
                        Holder1294.Invoke(info, InstanceHolder11714.Call(StaticHolder1274.Invoke(logEmployee)));
                        Holder0554.Invoke(info, InstanceHolder11714.Call(InstanceHolder14730.Invoke(logEmployee)));
                        Singleton1092.Invoke(info, InstanceHolder11714.Call(Sentinel1493.Invoke(logEmployee)));
                        Sentinel0306.Invoke(info, InstanceHolder11714.Call(AccessorHolder009.Invoke(logEmployee)));
                        Sentinel0497.Invoke(info, SingletonSlot001.Invoke(logEmployee));
                        SelfInstanceHolder134.Invoke(info, Sentinel0144.Invoke(logEmployee));
                        SingletonHolder1295.Invoke(info, Marker041.Invoke(logEmployee));
                        Sentinel1235.Invoke(info, SingletonHolder0543.Invoke(logEmployee));
                        SelfHolder129.Invoke(info, SingletonHolderOneHundredSeven.Invoke(logEmployee));
                        InstanceHolder12517.Invoke(info, Holder0415.Invoke(logEmployee));
                        TokenAnchor.Invoke(info, InstanceHolder01120.Invoke(logEmployee));
                        InstanceHolder01310.Invoke(info, SingletonHolder08215.Invoke(logEmployee));
                        // As in the other path, this value comes from employeeBranches by employee
                        // id rather than from the log record.
                        Sentinel0055.Invoke(info, StaticHolder001.Invoke(employeeBranches[employeeId]));
                        InstanceHolder0519.Invoke(info, SingletonHolder0434.Invoke(logEmployee));
                        InstanceHolder1307.Invoke(info, SingletonHolder0957.Call(SentinelType122.Invoke(logEmployee)));

                        var secondDate = NettleHolder.Invoke(logEmployee);
                        SlotHolder0482.Invoke(info, secondDate.HasValue ? new PersianDateTime?(Holder119.Call(secondDate.Value)) : null);

                        var thirdDate = Sentinel0782.Invoke(logEmployee);
                        Slot0622.Invoke(info, thirdDate.HasValue ? new PersianDateTime?(Holder119.Call(thirdDate.Value)) : null);

                        // Assigned before the lookup below, which uses this filter's
                        // MatchesReachTime as its predicate.
                        reachTimeFilter.Employee = info;

                        // The first matching reach time wins. InstanceHolder93 is called only when
                        // AmberMast yields a value and a match exists.
                        if (AmberMast.Invoke(reachTimeFilter.Employee).HasValue)
                        {
                            var reachTime = reachTimes.FirstOrDefault(reachTimeFilter.MatchesReachTime);
                            if (reachTime != null)
                            {
                                InstanceHolder93.Invoke(reachTimeFilter.Employee, new int?(InstanceHolder11714.Call(InstanceHolder1148.Invoke(reachTime))));
                            }
                        }

                        // Seeded from the value that also went to SingletonHolder03726, as in the
                        // other path. A repeated employee id is recorded in DuplicateHandworkIds.
                        if (!EmployeeDayInfos.ContainsKey(employeeId))
                        {
                            var dayInfo = new CalculationEmployeeDayRelatedInfo();
                            InstanceHolder00526.Invoke(dayInfo, InstanceHolder11714.Call(InstanceHolder1274.Invoke(logEmployee)));
                            EmployeeDayInfos.Add(employeeId, dayInfo);
                        }
                        else
                        {
                            DuplicateHandworkIds.Add(employeeId);
                        }

                        // Seeded from the value also passed to Holder1294, under the same
                        // first-wins rule.
                        if (!EmployeeRegularDayInfos.ContainsKey(employeeId))
                        {
                            var regularDayInfo = new CalculationEmployeeDayRelatedInfo();
                            InstanceHolder00526.Invoke(regularDayInfo, InstanceHolder11714.Call(StaticHolder1274.Invoke(logEmployee)));
                            EmployeeRegularDayInfos.Add(employeeId, regularDayInfo);
                        }
                        else
                        {
                            DuplicateHandworkIds.Add(employeeId);
                        }

                        var dayState = new DayState();
                        SingletonHolder0068.Invoke(dayState, Holder1365.Invoke(logEmployee));
                        InstanceHolder0797.Invoke(dayState, SingletonHolder08011.Invoke(logEmployee));
                        InstanceHolder13532.Invoke(dayState, InstanceHolder03917.Invoke(logEmployee));
                        InstanceHolder572.Invoke(dayState, InstanceHolder06321.Invoke(logEmployee));

                        // Holder1365 is read again here after it seeded the DayState. A present id
                        // is looked up among the productivities fetched above, and a null id falls
                        // back to the embedded default read for this path.
                        var productivityId = Holder1365.Invoke(logEmployee);
                        var productivityValue = productivityId.HasValue
                            ? NookHolder2.Invoke(hospitalProductivities[productivityId.Value])
                            : EmbeddedDataReader.ReadInt32(108400);
                        Sentinel0712.Invoke(dayState, productivityValue);

                        var groupKey = InstanceHolder506.Invoke(reachTimeFilter.Employee);
                        // As in the scheduled path, the first record for a group key wins and a
                        // repeated key is recorded as a duplicate.
                        if (!EmployeeGroupInfos.ContainsKey(groupKey))
                        {
                            AccessorHolder010.Invoke(EmployeeGroupInfos, groupKey, dayState);
                        }
                        else
                        {
                            DuplicateHandworkIds.Add(groupKey);
                        }

                        if (!employeeInfos.ContainsKey(groupKey))
                        {
                            InstanceHolder00410.Invoke(employeeInfos, groupKey, reachTimeFilter.Employee);
                        }
                        else
                        {
                            DuplicateHandworkIds.Add(groupKey);
                        }

                        // Added to employeeBranches2 for every record that got past the skip test.
                        var branchInfo = employeeBranches[employeeId];
                        employeeBranches2.Add(branchInfo);

                        // This is the same single-list split as the ServiceBase path. It uses this
                        // path's own embedded values for the exact match and for the range bound
                        // and span.
                        var uniqueness = (int)SingletonHolder00530.Invoke(reachTimeFilter.Employee);
                        if (uniqueness == EmbeddedDataReader.ReadInt32(108404))
                        {
                            archivedEmployeeBranches.Add(branchInfo);
                        }
                        else if ((uint)(uniqueness - EmbeddedDataReader.ReadInt32(108408)) <= (uint)EmbeddedDataReader.ReadInt32(108412))
                        {
                            branchEmployees.Add(branchInfo);
                        }
                    }
                }
            }
        }
    }
}
