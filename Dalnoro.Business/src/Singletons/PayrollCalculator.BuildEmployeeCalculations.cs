/*
 * Walks employeeIds, using each value as a calculation date, and fills the calculator's shared
 * fields with per-employee data for that date. A configuration check picks the source in each
 * iteration: employee DTOs when the load type is LoadData, otherwise log employees fetched with
 * data from GetDateInfo. Both paths keep one order: filter BranchesByEmployeeId through the date
 * context, fetch employees, mark some ids into EmployeeIds, cache hospital productivity by
 * distinct branch code, gather DateIds and service reach times, then build an info, two day infos,
 * a record and branch-list entries per employee. Entries from every date land in the same fields.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;

namespace Singletons
{
    internal sealed partial class PayrollCalculator
    {
        /// <summary>
        /// Returns nothing; its output goes into fields of this partial class. The three components
        /// are used only for the calls shown: SearchEmployeeDtos, GetLogEmployeesByDate and
        /// FindEmployeeCacheByNumber on the employee component, SearchByBranchCodes on the
        /// productivity component and GetServiceReachTimes on the service component.
        /// </summary>
        private void BuildEmployeeCalculations(
            NewDalnoroEmployeeComponent employeeComponent,
            NewHospitalProductivityComponent productivityComponent,
            NewServiceComponent serviceComponent)
        {
            // The loop variable is named dateId although it walks employeeIds. Each element
            // becomes the Date of a fresh context, so the branch-pair predicates below see exactly
            // one value per iteration.
            foreach (int dateId in employeeIds)
            {
                // A new context per iteration keeps one pass's Date from reaching the predicates
                // of the next.
                var dateContext = new CalculationDateContext();
                dateContext.Date = dateId;
                // Shared scratch slot for the many optional integers below. Each use assigns it
                // right before testing HasValue, so no earlier value carries over into a later
                // test.
                int? nullableValue;

                // The configuration is read again on every iteration, so the choice between the
                // LoadData path and the log path is made per date, not once for the whole loop.
                if (LoomHolder.Invoke(Configuration) == CalculationLoadTypeEumeration.LoadData)
                {
                    // Keeps the BranchesByEmployeeId entries the context accepts through
                    // IsEmployeeBranchPairMatchA and projects them with SelectBranchKey. The log
                    // path uses the B predicate and SelectBranchId instead.
                    var employeeIdList = BranchesByEmployeeId.Where(dateContext.IsEmployeeBranchPairMatchA).Select(DelegateCache.Selectors.SelectBranchKey).ToList();

                    // The second argument is a boolean derived by comparing an embedded integer
                    // with zero: any non-zero value passes true, and zero passes false.
                    List<NewDalnoroEmployee> employees = employeeComponent.SearchEmployeeDtos(employeeIdList, EmbeddedDataReader.ReadInt32(100472) != 0);

                    foreach (NewDalnoroEmployee employee in employees)
                    {
                        // Employees whose InstanceHolder1505 value equals an embedded value have
                        // their Holder1334 id handed to SelfInstanceHolder046 together with
                        // EmployeeIds. They stay in the list and are still seen by the later
                        // loops.
                        if (InstanceHolder1505.Invoke(employee) == EmbeddedDataReader.ReadInt32(100476))
                        {
                            SelfInstanceHolder046.Invoke(EmployeeIds, Holder1334.Invoke(employee));
                        }
                    }
                    // Distinct keeps one entry per code. If three included employees yield 5, 5
                    // and 9, the search below receives [5, 9], so each code is queried once per
                    // date.
                    var branchCodes = employees.Where(DelegateCache.Selectors.IsDalnoroEmployeeIncluded).Select(DelegateCache.Selectors.SelectDalnoroEmployeeId).Distinct().ToList();

                    // ToList makes the search run once, before any entry is added to
                    // HospitalProductivityById inside the loop.
                    foreach (NewHospitalProductivity productivity in productivityComponent.SearchByBranchCodes(branchCodes).ToList())
                    {
                        // Checking the key before adding means a productivity already stored by an
                        // earlier date, or returned twice in one result, keeps its first stored
                        // entry and is not added again.
                        if (!InstanceHolder08215.Invoke(HospitalProductivityById, InstanceHolder09116.Invoke(productivity)))
                        {
                            StateMarker005.Invoke(HospitalProductivityById, InstanceHolder09116.Invoke(productivity), productivity);
                        }
                    }

                    // DateIds receives the distinct second projection of the included employees.
                    // Duplicates within this date are removed here; whether duplicates across
                    // dates are removed is left to SingletonHolder12430.
                    SingletonHolder12430.Invoke(DateIds, employees.Where(DelegateCache.Selectors.IsDalnoroEmployeeIncludedSecond).Select(DelegateCache.Selectors.SelectDalnoroEmployeeSecond).Distinct().ToList());

                    // Service ids gathered through the third filter; only they drive the
                    // reach-time query below.
                    var serviceIds = employees.Where(DelegateCache.Selectors.IsDalnoroEmployeeIncludedThird).Select(DelegateCache.Selectors.SelectDalnoroEmployeeThird).Distinct().ToList();

                    // reachTimes starts from whatever VesselHolder.Execute returns, so it is a
                    // usable list even when no service ids are found.
                    List<NewServiceReachTime> reachTimes = VesselHolder.Execute();
                    // Skips the GetServiceReachTimes call entirely when no employee yielded a
                    // service id.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(serviceIds))
                    {
                        // Reach times from the component must pass IsReachTimeIncluded before they
                        // are handed to SingletonHolder0628 together with reachTimes.
                        SingletonHolder0628.Invoke(reachTimes, serviceComponent.GetServiceReachTimes(serviceIds).Where(DelegateCache.Selectors.IsReachTimeIncluded).ToList());
                    }

                    // Second walk over the same employees. At this point HospitalProductivityById
                    // and reachTimes are ready for the lookups made inside.
                    foreach (NewDalnoroEmployee employee in employees)
                    {
                        // A fresh state object per employee; its Info and its
                        // IsServiceReachTimeMatch predicate serve the reach-time search further
                        // down.
                        var state = new EmployeeCalculationState();
                        // Employees whose InstanceHolder1505 value equals a second embedded value
                        // are skipped. For them no info, day info, record or branch entry is
                        // stored.
                        if (InstanceHolder1505.Invoke(employee) != EmbeddedDataReader.ReadInt32(100480))
                        {
                            // Field-by-field copy from the DTO into a new info object. Some values
                            // pass through InstanceHolder11714.Execute, Holder119.Execute or
                            // SingletonHolder0957.Execute before being set; all others are copied
                            // as read.
                            NewCalculationEmployeeInfo employeeInfo = InstanceHolder1349.Execute();
                            InstanceHolder1542.Invoke(employeeInfo, Holder1334.Invoke(employee));
                            Sentinel0096.Invoke(employeeInfo, InstanceHolder0805.Invoke(employee));
                            InstanceHolder03610.Invoke(employeeInfo, InstanceHolder0498.Invoke(employee));
                            InstanceHolder0828.Invoke(employeeInfo, InstanceHolder04827.Invoke(employee));
                            InstanceHolder148.Invoke(employeeInfo, Sentinel0804.Invoke(employee));
                            StaticHolder0242.Invoke(employeeInfo, InstanceHolder1505.Invoke(employee));
                            SingletonHolder1423.Invoke(employeeInfo, SelfInstanceHolder079.Invoke(employee));
                            Accessor01.Invoke(employeeInfo, InstanceHolder08819.Invoke(employee));
                            InstanceHolder0939.Invoke(employeeInfo, InstanceHolder10236.Invoke(employee));
                            InstanceHolder12919.Invoke(employeeInfo, Marker112.Invoke(employee));
                            // This date source is converted by Holder119 unconditionally. The
                            // optional sources below are converted only when present.
                            InstanceHolder0253.Invoke(employeeInfo, Holder119.Execute(SingletonHolder00318.Invoke(employee)));
                            nullableValue = SlotHolder0593.Invoke(employee);
                            // A null source gives the setter null instead of a converted date. A
                            // present value is passed to Holder119 and the result is cast to
                            // PersianDateTime? to match the setter.
                            SingletonHolder0484.Invoke(employeeInfo, nullableValue.HasValue ? (PersianDateTime?)Holder119.Execute(nullableValue.Value) : null);
                            InstanceHolder09914.Invoke(employeeInfo, AmberRail.Invoke(employee));
                            SingletonHolder11124.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder0897.Invoke(employee)));
                            InstanceHolder10418.Invoke(employeeInfo, InstanceHolder11714.Execute(SelfHolder025.Invoke(employee)));
                            InstanceHolder844.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder0833.Invoke(employee)));
                            Slot067.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder1137.Invoke(employee)));
                            SingletonMarker150.Invoke(employeeInfo, InstanceHolder11714.Execute(BirchHaven.Invoke(employee)));
                            HollowHolder2.Invoke(employeeInfo, InstanceHolder11714.Execute(EmployeeGradeReader.Invoke(employee)));
                            StateMarker049.Invoke(employeeInfo, SingletonHolder0215.Invoke(employee));
                            Sentinel37.Invoke(employeeInfo, Marker059.Invoke(employee));
                            SingletonHolder13111.Invoke(employeeInfo, SingletonHolder07511.Invoke(employee));
                            Sentinel036.Invoke(employeeInfo, SelfHolder113.Invoke(employee));
                            InstanceHolder07412.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder12321.Invoke(employee)));
                            Holder1492.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder03020.Invoke(employee)));
                            InstanceHolder0596.Invoke(employeeInfo, InstanceHolder12534.Invoke(employee));
                            SingletonHolder12918.Invoke(employeeInfo, InstanceHolder11714.Execute(StaticHolder003.Invoke(employee)));
                            SelfHolder026.Invoke(employeeInfo, SingletonHolder1029.Invoke(employee));
                            SingletonHolder12716.Invoke(employeeInfo, InstanceHolder11714.Execute(Singleton1122.Invoke(employee)));
                            SingletonHolder01626.Invoke(employeeInfo, SingletonHolder08711.Invoke(employee));
                            StaticHolder0213.Invoke(employeeInfo, Sentinel1445.Invoke(employee));
                            InstanceHolder1259.Invoke(employeeInfo, Holder083.Invoke(employee));
                            // SingletonHolder0957.Execute converts here and for one more field
                            // near the end of the copy; every other converted numeric field goes
                            // through InstanceHolder11714.Execute.
                            SingletonHolder08216.Invoke(employeeInfo, SingletonHolder0957.Execute(InstanceHolder09713.Invoke(employee)));
                            SingletonHolder09313.Invoke(employeeInfo, TokenJessamine.Invoke(employee));
                            Sentinel0415.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder01528.Invoke(employee)));
                            Sentinel1002.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder0539.Invoke(employee)));
                            StaticHolder02.Invoke(employeeInfo, InstanceHolder11714.Execute(Holder0044.Invoke(employee)));
                            OpalNode.Invoke(employeeInfo, InstanceHolder11714.Execute(StaticHolder0113.Invoke(employee)));
                            InstanceHolder05314.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder0493.Invoke(employee)));
                            InstanceHolder07613.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder07726.Invoke(employee)));
                            SingletonHolder14522.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder13833.Invoke(employee)));
                            SingletonHolder05617.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder696.Invoke(employee)));
                            Holder0255.Invoke(employeeInfo, InstanceHolder11714.Execute(Holder0923.Invoke(employee)));
                            IsleHolder2.Invoke(employeeInfo, GentleGlade.Invoke(employee));
                            Accessor02.Invoke(employeeInfo, InstanceHolder11714.Execute(StateMarker125.Invoke(employee)));
                            InstanceHolder1336.Invoke(employeeInfo, Accessor03.Invoke(employee));
                            Accessor04.Invoke(employeeInfo, StaticHolder0803.Invoke(employee));
                            SingletonHolder08820.Invoke(employeeInfo, InstanceHolder06312.Invoke(employee));
                            PineRail.Invoke(employeeInfo, SingletonHolder08327.Invoke(employee));
                            SingletonHolderOneHundredThirtyOne.Invoke(employeeInfo, InstanceHolder11714.Execute(SharedHolder543.Invoke(employee)));
                            ServiceHolder067.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder02817.Invoke(employee)));
                            Holder0014.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder11211.Invoke(employee)));
                            TokenKestrel.Invoke(employeeInfo, InstanceHolder11714.Execute(Sentinel1277.Invoke(employee)));
                            SingletonHolder08826.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder074.Invoke(employee)));
                            InstanceHolder14515.Invoke(employeeInfo, InstanceHolder11714.Execute(Marker0313.Invoke(employee)));
                            InstanceHolder05826.Invoke(employeeInfo, InstanceHolder11714.Execute(IndigoHolder.Invoke(employee)));
                            QuinceHolder.Invoke(employeeInfo, InstanceHolder11714.Execute(AmberLagoonTwo.Invoke(employee)));
                            Sentinel0355.Invoke(employeeInfo, SentinelType042.Invoke(employee));
                            StaticHolder0753.Invoke(employeeInfo, Accessor05.Invoke(employee));
                            Accessor06.Invoke(employeeInfo, Sentinel0734.Invoke(employee));
                            SingletonHolder02821.Invoke(employeeInfo, StateMarker043.Invoke(employee));
                            Accessor07.Invoke(employeeInfo, Singleton053.Invoke(employee));
                            InstanceHolder00621.Invoke(employeeInfo, SingletonHolder11431.Invoke(employee));
                            SingletonHolder0455.Invoke(employeeInfo, SlotHolder087.Invoke(employee));
                            SingletonHolder42.Invoke(employeeInfo, SingletonHolder04221.Invoke(employee));
                            // Looks up the employee's branch in BranchesByEmployeeId by the
                            // Holder1334 id and passes it through InstanceHolder00225 before
                            // setting it. The same lookup is repeated below for the branch lists.
                            SingletonHolder1010.Invoke(employeeInfo, InstanceHolder00225.Invoke(Holder048.Invoke(BranchesByEmployeeId, Holder1334.Invoke(employee))));
                            SingletonHolder0316.Invoke(employeeInfo, InstanceHolder1243.Invoke(employee));
                            SingletonHolder0862.Invoke(employeeInfo, SingletonHolder0957.Execute(Accessor08.Invoke(employee)));
                            // The last two optional dates follow the same pattern: null stays
                            // null, and a present value is converted by Holder119.
                            nullableValue = InstanceHolder00829.Invoke(employee);
                            SingletonHolder04616.Invoke(employeeInfo, nullableValue.HasValue ? (PersianDateTime?)Holder119.Execute(nullableValue.Value) : null);
                            nullableValue = Sentinel0857.Invoke(employee);
                            InstanceHolder02710.Invoke(employeeInfo, nullableValue.HasValue ? (PersianDateTime?)Holder119.Execute(nullableValue.Value) : null);

                            // Info is assigned before the reach-time search because the predicate
                            // used there is a method of this state object.
                            state.Info = employeeInfo;

                            // The reach time is searched only when LanternBeacon yields a value
                            // from the info. On null, EmberEcho is not called and that field is
                            // left untouched.
                            nullableValue = LanternBeacon.Invoke(state.Info);
                            if (nullableValue.HasValue)
                            {
                                // FirstOrDefault takes the first match in list order, so when
                                // several reach times match, only the earliest counts. With no
                                // match it returns null and nothing is set.
                                NewServiceReachTime reachTime = reachTimes.FirstOrDefault(state.IsServiceReachTimeMatch);
                                if (reachTime != null)
                                {
                                    // The matched reach time's value is converted by
                                    // InstanceHolder11714 and cast to int? to fit the setter.
                                    EmberEcho.Invoke(state.Info, (int?)InstanceHolder11714.Execute(InstanceHolder1148.Invoke(reachTime)));
                                }
                            }

                            // Built from Sentinel1277, the same source TokenKestrel copied into
                            // the info, and stored in EmployeeDayInfoById under the Holder1334 id.
                            var dayInfo = Holder0092.Execute();
                            Marker0842.Invoke(dayInfo, InstanceHolder11714.Execute(Sentinel1277.Invoke(employee)));
                            Accessor09.Invoke(EmployeeDayInfoById, Holder1334.Invoke(employee), dayInfo);

                            // A second, separate day-info object, built from SingletonHolder074
                            // (the source of SingletonHolder08826 in the info) and stored in
                            // EmployeeDayInfoExtra under the same id.
                            var extraDayInfo = Holder0092.Execute();
                            Marker0842.Invoke(extraDayInfo, InstanceHolder11714.Execute(SingletonHolder074.Invoke(employee)));
                            Accessor09.Invoke(EmployeeDayInfoExtra, Holder1334.Invoke(employee), extraDayInfo);

                            // Record fields are set from the employee as read, without the
                            // conversions used for the info.
                            var record = new EmployeeDayRecord();
                            InstanceHolder12527.Invoke(record, Sentinel0642.Invoke(employee));
                            Sentinel0208.Invoke(record, Accessor10.Invoke(employee));
                            Accessor11.Invoke(record, SingletonHolder01225.Invoke(employee));
                            SelfHolder012.Invoke(record, SingletonHolder1367.Invoke(employee));
                            // Sentinel0642 is read a second time, here to choose the productivity
                            // value. With a code such as 9, the entry under 9 in
                            // HospitalProductivityById, filled by the productivity loop above,
                            // goes through InstanceHolder0302. With null, an embedded value is
                            // used instead.
                            nullableValue = Sentinel0642.Invoke(employee);
                            Sentinel0744.Invoke(record, nullableValue.HasValue
                                ? InstanceHolder0302.Invoke(Accessor12.Invoke(HospitalProductivityById, nullableValue.Value))
                                : EmbeddedDataReader.ReadInt32(100484));

                            // Record and info are stored under InstanceHolder12113 of the info,
                            // not under the Holder1334 id used for the day infos, so the key sets
                            // of these maps can differ.
                            Accessor13.Invoke(EmployeeRecordsById, InstanceHolder12113.Invoke(state.Info), record);
                            SingletonHolder00910.Invoke(EmployeeInfoById, InstanceHolder12113.Invoke(state.Info), state.Info);

                            // Every employee that reaches this point adds its branch to
                            // EmployeeBranches. The InstanceHolder0379 value, cast to int, decides
                            // which extra lists also receive it.
                            NewEmployeeBranch employeeBranch = Holder048.Invoke(BranchesByEmployeeId, Holder1334.Invoke(employee));
                            SingletonHolder1157.Invoke(EmployeeBranches, employeeBranch);
                            // Equality with one embedded value also adds the branch to
                            // ActiveEmployeeBranches.
                            if ((int)InstanceHolder0379.Invoke(state.Info) == EmbeddedDataReader.ReadInt32(100488))
                            {
                                SingletonHolder1157.Invoke(ActiveEmployeeBranches, employeeBranch);
                            }
                            // Equality with either of two other embedded values adds the branch to
                            // BranchAssignments. This is a separate if, not an else-if, so it is
                            // checked even when the branch was just added to
                            // ActiveEmployeeBranches.
                            if ((int)InstanceHolder0379.Invoke(state.Info) == EmbeddedDataReader.ReadInt32(100492) || (int)InstanceHolder0379.Invoke(state.Info) == EmbeddedDataReader.ReadInt32(100496))
                            {
                                SingletonHolder1157.Invoke(BranchAssignments, employeeBranch);
                            }
                        }
                    }
                }
                else
                {
                    // Log path: the date's info from GetDateInfo supplies, through
                    // SingletonHolder09918, the second argument of the log-employee query.
                    NewCalculationDateInfo dateInfo = GetDateInfo(dateContext.Date);

                    // Uses IsEmployeeBranchPairMatchB and SelectBranchId, where the LoadData path
                    // used the A predicate and SelectBranchKey.
                    var employeeIdList = BranchesByEmployeeId.Where(dateContext.IsEmployeeBranchPairMatchB).Select(DelegateCache.Selectors.SelectBranchId).ToList();

                    List<NewDalnoroLogEmployee> logEmployees = employeeComponent.GetLogEmployeesByDate(employeeIdList, SingletonHolder09918.Invoke(dateInfo));

                    foreach (NewDalnoroLogEmployee logEmployee in logEmployees)
                    {
                        // Same marking as the LoadData path: log employees whose
                        // InstanceHolder12524 value equals an embedded value have their Accessor14
                        // id handed with EmployeeIds to SelfInstanceHolder046.
                        if (InstanceHolder12524.Invoke(logEmployee) == EmbeddedDataReader.ReadInt32(100500))
                        {
                            SelfInstanceHolder046.Invoke(EmployeeIds, Accessor14.Invoke(logEmployee));
                        }
                    }
                    // The same distinct-code productivity caching as the LoadData path, with the
                    // log-employee selectors. The key check also keeps entries stored by any
                    // earlier date.
                    var branchCodes = logEmployees.Where(DelegateCache.Selectors.IsLogEmployeeIncluded).Select(DelegateCache.Selectors.SelectLogEmployeeId).Distinct().ToList();

                    foreach (NewHospitalProductivity productivity in productivityComponent.SearchByBranchCodes(branchCodes).ToList())
                    {
                        if (!InstanceHolder08215.Invoke(HospitalProductivityById, InstanceHolder09116.Invoke(productivity)))
                        {
                            StateMarker005.Invoke(HospitalProductivityById, InstanceHolder09116.Invoke(productivity), productivity);
                        }
                    }

                    // DateIds receives the distinct values from the second log-employee filter and
                    // projection.
                    SingletonHolder12430.Invoke(DateIds, logEmployees.Where(DelegateCache.Selectors.IsLogEmployeeIncludedSecond).Select(DelegateCache.Selectors.SelectLogEmployeeSecond).Distinct().ToList());

                    // Service ids from the third log-employee filter; they drive the reach-time
                    // query just below.
                    var serviceIds = logEmployees.Where(DelegateCache.Selectors.IsLogEmployeeIncludedThird).Select(DelegateCache.Selectors.SelectLogEmployeeThird).Distinct().ToList();

                    // Starts from VesselHolder.Execute as on the LoadData path, and the call is
                    // skipped when no service id was found.
                    List<NewServiceReachTime> reachTimes = VesselHolder.Execute();
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(serviceIds))
                    {
                        // IsLogReachTimeIncluded replaces the IsReachTimeIncluded filter used on
                        // the LoadData path.
                        SingletonHolder0628.Invoke(reachTimes, serviceComponent.GetServiceReachTimes(serviceIds).Where(DelegateCache.Selectors.IsLogReachTimeIncluded).ToList());
                    }

                    foreach (NewDalnoroLogEmployee logEmployee in logEmployees)
                    {
                        // EmployeeInfoHolder plays the part EmployeeCalculationState plays on the
                        // LoadData path, with MatchesReachTime as its predicate.
                        var holder = new EmployeeInfoHolder();
                        // Skip rule as on the LoadData path, checked against its own embedded
                        // value; skipped log employees leave nothing in any map or list.
                        if (InstanceHolder12524.Invoke(logEmployee) != EmbeddedDataReader.ReadInt32(100504))
                        {
                            // The copy follows the LoadData path's order but has no Sentinel0096
                            // call and no InstanceHolder1336 call from the log employee.
                            // InstanceHolder1336 is set only from the cache lookup below.
                            NewCalculationEmployeeInfo employeeInfo = InstanceHolder1349.Execute();
                            InstanceHolder1542.Invoke(employeeInfo, Accessor14.Invoke(logEmployee));
                            InstanceHolder03610.Invoke(employeeInfo, SingletonHolder05212.Invoke(logEmployee));
                            InstanceHolder0828.Invoke(employeeInfo, GorseHolder.Invoke(logEmployee));
                            InstanceHolder148.Invoke(employeeInfo, InstanceHolder48.Invoke(logEmployee));
                            StaticHolder0242.Invoke(employeeInfo, InstanceHolder12524.Invoke(logEmployee));
                            SingletonHolder1423.Invoke(employeeInfo, Singleton076.Invoke(logEmployee));
                            Accessor01.Invoke(employeeInfo, Accessor16.Invoke(logEmployee));
                            InstanceHolder0939.Invoke(employeeInfo, SlotHolder082.Invoke(logEmployee));
                            InstanceHolder12919.Invoke(employeeInfo, InstanceHolder0942.Invoke(logEmployee));
                            InstanceHolder0253.Invoke(employeeInfo, Holder119.Execute(ProtectedSharedInstanceHolder70.Invoke(logEmployee)));
                            nullableValue = Accessor15.Invoke(logEmployee);
                            // Null-preserving date conversion: Holder119 runs only when Accessor15
                            // yields a value.
                            SingletonHolder0484.Invoke(employeeInfo, nullableValue.HasValue ? (PersianDateTime?)Holder119.Execute(nullableValue.Value) : null);
                            InstanceHolder09914.Invoke(employeeInfo, SingletonHolder03017.Invoke(logEmployee));
                            SingletonHolder11124.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder246.Invoke(logEmployee)));
                            InstanceHolder10418.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder0814.Invoke(logEmployee)));
                            InstanceHolder844.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder286.Invoke(logEmployee)));
                            Slot067.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder46.Invoke(logEmployee)));
                            SingletonMarker150.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder08618.Invoke(logEmployee)));
                            HollowHolder2.Invoke(employeeInfo, InstanceHolder11714.Execute(SelfHolder065.Invoke(logEmployee)));
                            StateMarker049.Invoke(employeeInfo, StaticHolder0853.Invoke(logEmployee));
                            Sentinel37.Invoke(employeeInfo, Accessor17.Invoke(logEmployee));
                            SingletonHolder13111.Invoke(employeeInfo, InstanceHolder12733.Invoke(logEmployee));
                            Sentinel036.Invoke(employeeInfo, SingletonHolder07724.Invoke(logEmployee));
                            InstanceHolder07412.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder755.Invoke(logEmployee)));
                            Holder1492.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder00818.Invoke(logEmployee)));
                            InstanceHolder0596.Invoke(employeeInfo, SingletonHolder0398.Invoke(logEmployee));
                            SingletonHolder12918.Invoke(employeeInfo, InstanceHolder11714.Execute(Sentinel136.Invoke(logEmployee)));
                            SelfHolder026.Invoke(employeeInfo, InstanceHolder01920.Invoke(logEmployee));
                            SingletonHolder12716.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonMarker050.Invoke(logEmployee)));
                            SingletonHolder01626.Invoke(employeeInfo, Holder0223.Invoke(logEmployee));
                            StaticHolder0213.Invoke(employeeInfo, HazelJettyTwo.Invoke(logEmployee));
                            InstanceHolder1259.Invoke(employeeInfo, ServiceHolder024.Invoke(logEmployee));
                            SingletonHolder08216.Invoke(employeeInfo, SingletonHolder0957.Execute(SingletonHolder10117.Invoke(logEmployee)));
                            SingletonHolder09313.Invoke(employeeInfo, Sentinel0732.Invoke(logEmployee));
                            Sentinel0415.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder12621.Invoke(logEmployee)));
                            Sentinel1002.Invoke(employeeInfo, InstanceHolder11714.Execute(Sentinel79.Invoke(logEmployee)));
                            StaticHolder02.Invoke(employeeInfo, InstanceHolder11714.Execute(Sentinel86.Invoke(logEmployee)));
                            OpalNode.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder0216.Invoke(logEmployee)));
                            InstanceHolder05314.Invoke(employeeInfo, InstanceHolder11714.Execute(StaticHolder0253.Invoke(logEmployee)));
                            InstanceHolder07613.Invoke(employeeInfo, InstanceHolder11714.Execute(Accessor18.Invoke(logEmployee)));
                            SingletonHolder14522.Invoke(employeeInfo, InstanceHolder11714.Execute(Sentinel133.Invoke(logEmployee)));
                            SingletonHolder05617.Invoke(employeeInfo, InstanceHolder11714.Execute(RidgeHolder.Invoke(logEmployee)));
                            Holder0255.Invoke(employeeInfo, InstanceHolder11714.Execute(ServiceHolder062.Invoke(logEmployee)));
                            IsleHolder2.Invoke(employeeInfo, Accessor19.Invoke(logEmployee));
                            Accessor02.Invoke(employeeInfo, InstanceHolder11714.Execute(Holder0723.Invoke(logEmployee)));
                            Accessor04.Invoke(employeeInfo, InstanceHolder00523.Invoke(logEmployee));
                            SingletonHolder08820.Invoke(employeeInfo, Accessor20.Invoke(logEmployee));
                            PineRail.Invoke(employeeInfo, ProtectedSharedInstanceHolder85.Invoke(logEmployee));
                            SingletonHolderOneHundredThirtyOne.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder06121.Invoke(logEmployee)));
                            ServiceHolder067.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder02017.Invoke(logEmployee)));
                            Holder0014.Invoke(employeeInfo, InstanceHolder11714.Execute(InstanceHolder00520.Invoke(logEmployee)));
                            TokenKestrel.Invoke(employeeInfo, InstanceHolder11714.Execute(Sentinel0428.Invoke(logEmployee)));
                            SingletonHolder08826.Invoke(employeeInfo, InstanceHolder11714.Execute(FernDrift.Invoke(logEmployee)));
                            InstanceHolder14515.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder11728.Invoke(logEmployee)));
                            InstanceHolder05826.Invoke(employeeInfo, InstanceHolder11714.Execute(SingletonHolder0319.Invoke(logEmployee)));
                            QuinceHolder.Invoke(employeeInfo, InstanceHolder11714.Execute(DuskyBeacon.Invoke(logEmployee)));
                            Sentinel0355.Invoke(employeeInfo, InstanceHolder14035.Invoke(logEmployee));
                            StaticHolder0753.Invoke(employeeInfo, SingletonHolder03614.Invoke(logEmployee));
                            Accessor06.Invoke(employeeInfo, SingletonHolder04415.Invoke(logEmployee));
                            SingletonHolder02821.Invoke(employeeInfo, InstanceHolder0335.Invoke(logEmployee));
                            Accessor07.Invoke(employeeInfo, Holder122.Invoke(logEmployee));
                            InstanceHolder00621.Invoke(employeeInfo, Marker0033.Invoke(logEmployee));
                            SingletonHolder0455.Invoke(employeeInfo, InstanceHolder14316.Invoke(logEmployee));
                            SingletonHolder42.Invoke(employeeInfo, InstanceHolder1134.Invoke(logEmployee));
                            SingletonHolder1010.Invoke(employeeInfo, InstanceHolder00225.Invoke(Holder048.Invoke(BranchesByEmployeeId, Accessor14.Invoke(logEmployee))));
                            SingletonHolder0316.Invoke(employeeInfo, SingletonHolder05628.Invoke(logEmployee));
                            // SingletonHolder0957 converts this field, as on the LoadData path.
                            SingletonHolder0862.Invoke(employeeInfo, SingletonHolder0957.Execute(SingletonHolder03515.Invoke(logEmployee)));
                            nullableValue = InstanceHolder12129.Invoke(logEmployee);
                            // The last two optional dates stay null when absent and are converted
                            // by Holder119 when present.
                            SingletonHolder04616.Invoke(employeeInfo, nullableValue.HasValue ? (PersianDateTime?)Holder119.Execute(nullableValue.Value) : null);
                            nullableValue = Slot140.Invoke(logEmployee);
                            InstanceHolder02710.Invoke(employeeInfo, nullableValue.HasValue ? (PersianDateTime?)Holder119.Execute(nullableValue.Value) : null);

                            // Info is assigned first because the cache lookup, the reach-time
                            // search and the record keys all read through holder.Info.
                            holder.Info = employeeInfo;

                            // The cache is found by the info's InstanceHolder12113 number. When an
                            // entry exists, its value replaces the InstanceHolder03610 field
                            // copied from the log employee, and InstanceHolder1336 is set from it.
                            // When the lookup returns null, the log value stays and
                            // InstanceHolder1336 is not set.
                            EmployeeCache employeeCache = employeeComponent.FindEmployeeCacheByNumber(InstanceHolder12113.Invoke(holder.Info));
                            if (employeeCache != null)
                            {
                                InstanceHolder03610.Invoke(holder.Info, InstanceHolder0449.Invoke(employeeCache));
                                InstanceHolder1336.Invoke(holder.Info, SingletonHolder06314.Invoke(employeeCache));
                            }

                            // Same gate as the LoadData path: no LanternBeacon value means no
                            // search and no EmberEcho call.
                            nullableValue = LanternBeacon.Invoke(holder.Info);
                            if (nullableValue.HasValue)
                            {
                                // First match in list order, or null when nothing matches, in
                                // which case nothing is set.
                                NewServiceReachTime reachTime = reachTimes.FirstOrDefault(holder.MatchesReachTime);
                                if (reachTime != null)
                                {
                                    EmberEcho.Invoke(holder.Info, (int?)InstanceHolder11714.Execute(InstanceHolder1148.Invoke(reachTime)));
                                }
                            }

                            // Built from Sentinel0428 and FernDrift, the sources TokenKestrel and
                            // SingletonHolder08826 copied into the info. The results are stored
                            // under the Accessor14 id.
                            var dayInfo = Holder0092.Execute();
                            Marker0842.Invoke(dayInfo, InstanceHolder11714.Execute(Sentinel0428.Invoke(logEmployee)));
                            Accessor09.Invoke(EmployeeDayInfoById, Accessor14.Invoke(logEmployee), dayInfo);

                            var extraDayInfo = Holder0092.Execute();
                            Marker0842.Invoke(extraDayInfo, InstanceHolder11714.Execute(FernDrift.Invoke(logEmployee)));
                            Accessor09.Invoke(EmployeeDayInfoExtra, Accessor14.Invoke(logEmployee), extraDayInfo);

                            // Record fields are copied as read from the log employee.
                            var record = new EmployeeDayRecord();
                            InstanceHolder12527.Invoke(record, InstanceHolder0083.Invoke(logEmployee));
                            Sentinel0208.Invoke(record, StateMarker052.Invoke(logEmployee));
                            Accessor11.Invoke(record, IotaBeacon.Invoke(logEmployee));
                            SelfHolder012.Invoke(record, OmicronBeacon.Invoke(logEmployee));
                            // InstanceHolder0083 is read twice: once for a record field and once
                            // to pick between the productivity entry under that code and the
                            // embedded value used when it is null.
                            nullableValue = InstanceHolder0083.Invoke(logEmployee);
                            Sentinel0744.Invoke(record, nullableValue.HasValue
                                ? InstanceHolder0302.Invoke(Accessor12.Invoke(HospitalProductivityById, nullableValue.Value))
                                : EmbeddedDataReader.ReadInt32(100508));

                            // Keyed by InstanceHolder12113 of the info, which after a cache hit is
                            // read from an info that now carries cache values.
                            Accessor13.Invoke(EmployeeRecordsById, InstanceHolder12113.Invoke(holder.Info), record);
                            SingletonHolder00910.Invoke(EmployeeInfoById, InstanceHolder12113.Invoke(holder.Info), holder.Info);

                            // EmployeeBranches receives every stored log employee's branch, looked
                            // up by the Accessor14 id.
                            NewEmployeeBranch employeeBranch = Holder048.Invoke(BranchesByEmployeeId, Accessor14.Invoke(logEmployee));
                            SingletonHolder1157.Invoke(EmployeeBranches, employeeBranch);
                            // Equality with one embedded value also adds the branch to
                            // ActiveEmployeeBranches.
                            if ((int)InstanceHolder0379.Invoke(holder.Info) == EmbeddedDataReader.ReadInt32(100512))
                            {
                                SingletonHolder1157.Invoke(ActiveEmployeeBranches, employeeBranch);
                            }
                            // Either of two other embedded values adds the branch to
                            // BranchAssignments. The check is independent of the one above.
                            if ((int)InstanceHolder0379.Invoke(holder.Info) == EmbeddedDataReader.ReadInt32(100516) || (int)InstanceHolder0379.Invoke(holder.Info) == EmbeddedDataReader.ReadInt32(100520))
                            {
                                SingletonHolder1157.Invoke(BranchAssignments, employeeBranch);
                            }
                        }
                    }
                }
            }
        }
    }
}
