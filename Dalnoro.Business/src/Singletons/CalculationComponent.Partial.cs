/*
 * Builds the payroll work-data list for one run. RunCalculation creates the entity components from
 * the repository factories and shared parameters, then runs a fixed series of load and build
 * steps. It then turns each employee branch into one NewCalculationEmployeeWorkData entry, and
 * gives employee ids with no branch a bare entry that carries only a process error. Each branch
 * entry gets day counts, its branch config, its monthly and yearly param files and per-branch
 * lookups. It then gets one record per day of its main date range and, when Configuration asks for
 * them, of a range before and a range after it. The finished list goes to workData, and
 * RegisterAllCollections runs on the way out whether the run succeeds or throws.
 */
namespace Singletons
{
    sealed partial class PayrollCalculator
    {
        /// <summary>
        /// Results leave this method only through workData, which is assigned as the last step of
        /// the try block. A failure anywhere therefore leaves workData as it was before the call.
        /// There is no catch, so any exception reaches the caller after the finally block has run
        /// RegisterAllCollections.
        /// </summary>
        void RunCalculation()
        {
            // The try covers component creation, the load steps and both employee loops.
            // RegisterAllCollections therefore runs after a complete run and also after one that
            // stops partway, for example when one of the First calls below finds no match.
            try
            {
                // calcData gathers entries in the order they are produced: bare entries for ids
                // without a branch first, then one entry per branch in EmployeeBranches order. It
                // becomes workData only once both loops have finished.
                System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmployeeWorkData> calcData = SingletonHolder06914.InvokeStatic();
                // Each component is built from sharedRepositoryFactory and sharedParameters, and
                // the entity components also take dalnoroRepositoryFactory. These are locals, and
                // only the load and build steps below receive them; the per-branch loop never uses
                // these component variables.
                Dalnoro.Business.Shared.Components.NewCalendarComponent calendarComponent = SlotHolder1202.InvokeStatic(sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Dalnoro.EntityComponents.NewMorMamComponent morMamComponent = MenuSection.InvokeStatic(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Dalnoro.EntityComponents.NewOversComponent oversComponent = SingletonHolder08514.InvokeStatic(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Dalnoro.EntityComponents.NewGroupComponent groupComponent = SingletonHolder05610.InvokeStatic(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Dalnoro.EntityComponents.NewDalnoroEmployeeComponent dalnoroEmployeeComponent = Sentinel0463.InvokeStatic(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Shared.Components.NewSharedEmployeeComponent sharedEmployeeComponent = Slot0062.InvokeStatic(sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Shared.Components.NewServiceComponent serviceComponent = BirchPort.InvokeStatic(sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Shared.Components.NewEmpTypeComponent empTypeComponent = SingletonHolder05728.InvokeStatic(sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Dalnoro.EntityComponents.NewParamFileComponent paramFileComponent = GaleNode.InvokeStatic(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Dalnoro.EntityComponents.NewShiftComponent shiftComponent = InstanceHolder01418.InvokeStatic(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Dalnoro.EntityComponents.NewDataFileComponent dataFileComponent = Ursa.InvokeStatic(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Dalnoro.EntityComponents.NewHandworkComponent handworkComponent = BirchLens.InvokeStatic(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameters);
                Dalnoro.Business.Dalnoro.EntityComponents.NewHospitalProductivityComponent hospitalProductivityComponent = Sentinel0325.InvokeStatic(dalnoroRepositoryFactory, sharedRepositoryFactory, sharedParameters);
                // These steps run in a fixed order before any employee is handled. The loops below
                // read state through EmployeeBranches, BranchConfigs, monthlyParamFiles,
                // YearlyParamFiles and the Get, Find and Select helpers, which take only ids, day
                // numbers and day types. Whatever those helpers read has to be in place by the end
                // of this series. LoadEmployeeBranches runs first and takes paramFileComponent as
                // well as the shared employee component.
                LoadEmployeeBranches(sharedEmployeeComponent, paramFileComponent);
                BuildDateInfos();
                // BuildEmployeeCalculations gets the Dalnoro employee component, the hospital
                // productivity component and the service component. The Dalnoro employee component
                // is passed again to LoadGroups, LoadEmployeeShifts and LoadEmpYearSpecs further
                // down the series.
                BuildEmployeeCalculations(dalnoroEmployeeComponent, hospitalProductivityComponent, serviceComponent);
                AddEmpTypes(empTypeComponent);
                ApplyParamFiles(paramFileComponent);
                AddHandworkEntries(handworkComponent);
                LoadGroups(groupComponent, dalnoroEmployeeComponent);
                BuildCalendarFormats(calendarComponent);
                LoadEmployeeShifts(dalnoroEmployeeComponent);
                // morMamComponent feeds four steps: LoadMorMamInfos and BuildMorMamInfos here,
                // then LoadRemainKardex and LoadMorMamKardex after the over-time and data-file
                // steps.
                LoadMorMamInfos(morMamComponent);
                BuildMorMamInfos(morMamComponent);
                // oversComponent is used twice in a row, with ApplyOverInfos before
                // CalculateOverTime.
                ApplyOverInfos(oversComponent);
                CalculateOverTime(oversComponent);
                CalculateDataFiles(dataFileComponent);
                LoadRemainKardex(morMamComponent);
                LoadMorMamKardex(morMamComponent);
                LoadEmpYearSpecs(dalnoroEmployeeComponent);
                LoadShifts(shiftComponent);
                // Every id in EmployeeIds that has no employee branch gets a bare entry carrying
                // only the id and a fixed process error. The branch loop below adds a full entry
                // for each branch.
                foreach (long employeeId in EmployeeIds)
                {
                    // This scans EmployeeBranches linearly for each id, comparing the id with the
                    // value SingletonHolder332 gives for a branch. That same value serves as the
                    // branch's employee id throughout the loop below. With n ids and m branches
                    // this takes up to n times m comparisons. An id listed twice in EmployeeIds
                    // with no branch gets two bare entries.
                    if (System.Linq.Enumerable.Any<Dalnoro.ServiceShared.Dto.Shared.NewEmployeeBranch>(EmployeeBranches, branch => SingletonHolder332.InvokeInstance(branch) == employeeId))
                    {
                        continue;
                    }
                    // The bare entry is built from nothing but a process error code read from
                    // embedded data. It gets no day counts, config, param files or day records.
                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmployeeWorkData emptyEmployeeData = InstanceHolder1306.InvokeStatic((Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100168));
                    // Sentinel0878 is the same setter the branch loop calls first on a full entry,
                    // so bare and full entries carry the id in the same place.
                    Sentinel0878.InvokeInstance(emptyEmployeeData, employeeId);
                    // Bare entries land in calcData ahead of every branch entry, because this loop
                    // finishes before the branch loop starts.
                    SingletonHolder0314.InvokeInstance(calcData, emptyEmployeeData);
                }
                foreach (Dalnoro.ServiceShared.Dto.Shared.NewEmployeeBranch employeeBranch in EmployeeBranches)
                {
                    // A fresh filter is created per branch. Its EmployeeInfo is set just below,
                    // and its three predicates then drive the First calls for branch config and
                    // for monthly and yearly param files, so it must be filled before those calls.
                    PayrollCalculator.BranchConfigEmployeeFilter loopData = new PayrollCalculator.BranchConfigEmployeeFilter();
                    // This branch's date info drives all three date ranges below. Its two start
                    // values and its end value decide the main range, and shifted copies of them
                    // give the ranges before and after it.
                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDateInfo findIntervalIntersectionInPersian = GetDateInfo(InstanceHolder00225.InvokeInstance(employeeBranch));
                    loopData.EmployeeInfo = GetEmployeeInfo(SingletonHolder332.InvokeInstance(employeeBranch));
                    // The three counts are passed together to the entry's constructor call below.
                    // The main count always comes from the date info. The before and after counts
                    // begin as embedded values and are replaced only when the matching
                    // Configuration setting is above its threshold.
                    int totalConsideredGregorianDays;
                    int totalIntersactionDaysBefore31;
                    int totalIntersactionDaysAfter30;
                    // These four dates bound the before and after ranges. They keep the value from
                    // Holder0795 unless the matching block in the else branch assigns them, and
                    // the two loops near the end of this iteration walk between them.
                    MD.PersianDateTime.PersianDateTime monthSartDateTimePersian = Holder0795.InvokeStatic();
                    MD.PersianDateTime.PersianDateTime monthEndDateTimePersian = Holder0795.InvokeStatic();
                    MD.PersianDateTime.PersianDateTime intersectionStartDateTimeGregorian = Holder0795.InvokeStatic();
                    MD.PersianDateTime.PersianDateTime intersectionEndDateTimeGregorian = Holder0795.InvokeStatic();
                    // Sentinel134 on Configuration picks which start value of the date info opens
                    // the main range: IrisJettyTwo when it passes, SingletonHolder12214 otherwise.
                    // The same choice is made again before the day loop, so the count computed
                    // here and the days walked later cover the same range. A change to one of
                    // these choices needs the same change to the other.
                    if (Sentinel134.InvokeInstance(Configuration))
                    {
                        // This counts the days from the chosen start to the date info's end value
                        // through SharedInstanceHolder149. In this branch the before and after
                        // counts come straight from embedded data, and the four range dates keep
                        // their Holder0795 values.
                        totalConsideredGregorianDays = SharedInstanceHolder149.InvokeStatic(IrisJettyTwo.InvokeInstance(findIntervalIntersectionInPersian), StateMarker030.InvokeInstance(findIntervalIntersectionInPersian));
                        totalIntersactionDaysBefore31 = EmbeddedDataReader.ReadInt32(100172);
                        totalIntersactionDaysAfter30 = EmbeddedDataReader.ReadInt32(100176);
                    }
                    else
                    {
                        totalConsideredGregorianDays = SharedInstanceHolder149.InvokeStatic(SingletonHolder12214.InvokeInstance(findIntervalIntersectionInPersian), StateMarker030.InvokeInstance(findIntervalIntersectionInPersian));
                        totalIntersactionDaysBefore31 = EmbeddedDataReader.ReadInt32(100180);
                        totalIntersactionDaysAfter30 = EmbeddedDataReader.ReadInt32(100184);
                        // The before range is built only when the Configuration value read through
                        // SlotHolder0652 is above an embedded threshold. Its start is the
                        // SingletonHolder12214 start moved by that setting times an embedded
                        // factor. Its end is the same start moved by an embedded amount. So
                        // doubling the setting doubles the shift applied to the start, while the
                        // end does not move.
                        if (SlotHolder0652.InvokeInstance(Configuration) > EmbeddedDataReader.ReadInt32(100188))
                        {
                            // tmpDateTimePersian is reloaded from the date info before each shift.
                            // After the first shift it holds the moved value, so without the
                            // reload the end date would be measured from the shifted start instead
                            // of from the original one.
                            MD.PersianDateTime.PersianDateTime tmpDateTimePersian = SingletonHolder12214.InvokeInstance(findIntervalIntersectionInPersian);
                            tmpDateTimePersian = InstanceHolder03023.InvokeStatic(ref tmpDateTimePersian, SlotHolder0652.InvokeInstance(Configuration) * EmbeddedDataReader.ReadInt32(100192));
                            monthSartDateTimePersian = InstanceHolder343.InvokeStatic(ref tmpDateTimePersian);
                            tmpDateTimePersian = SingletonHolder12214.InvokeInstance(findIntervalIntersectionInPersian);
                            tmpDateTimePersian = InstanceHolder03023.InvokeStatic(ref tmpDateTimePersian, EmbeddedDataReader.ReadInt32(100196));
                            monthEndDateTimePersian = InstanceHolder343.InvokeStatic(ref tmpDateTimePersian);
                            // The computed day count between the two new dates replaces the
                            // embedded default, and the check before the before loop reads it.
                            totalIntersactionDaysBefore31 = SharedInstanceHolder149.InvokeStatic(monthSartDateTimePersian, monthEndDateTimePersian);
                        }
                        // The after range is built only when the Configuration value read through
                        // InstanceHolder0022 is above its embedded threshold. Both ends are
                        // measured from the date info's end value: the start moves by an embedded
                        // amount and the end by the setting itself, so the setting alone decides
                        // how far the range reaches.
                        if (InstanceHolder0022.InvokeInstance(Configuration) > EmbeddedDataReader.ReadInt32(100200))
                        {
                            MD.PersianDateTime.PersianDateTime tmpDateTimePersian = StateMarker030.InvokeInstance(findIntervalIntersectionInPersian);
                            tmpDateTimePersian = InstanceHolder03023.InvokeStatic(ref tmpDateTimePersian, EmbeddedDataReader.ReadInt32(100204));
                            intersectionStartDateTimeGregorian = InstanceHolder343.InvokeStatic(ref tmpDateTimePersian);
                            tmpDateTimePersian = StateMarker030.InvokeInstance(findIntervalIntersectionInPersian);
                            tmpDateTimePersian = InstanceHolder03023.InvokeStatic(ref tmpDateTimePersian, InstanceHolder0022.InvokeInstance(Configuration));
                            intersectionEndDateTimeGregorian = InstanceHolder343.InvokeStatic(ref tmpDateTimePersian);
                            // Like the before count, the after count is checked again further down
                            // to decide whether its day loop runs at all.
                            totalIntersactionDaysAfter30 = SharedInstanceHolder149.InvokeStatic(intersectionStartDateTimeGregorian, intersectionEndDateTimeGregorian);
                        }
                    }
                    // First throws InvalidOperationException when no branch config matches the
                    // filter. That ends the whole run through the finally block and leaves
                    // workData unassigned, and the monthly and yearly param file lookups below
                    // behave the same way. Every branch employee therefore needs a matching item
                    // in BranchConfigs, monthlyParamFiles and YearlyParamFiles.
                    var configInfo = System.Linq.Enumerable.First<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.BranchConfigInfo>(BranchConfigs, loopData.IsBranchConfigEmployee);
                    // Two statuses are resolved from the same date info with two different config
                    // values. ResolveMorMamStatusAlt takes the value from StateMarker104, and
                    // ResolveMorMamStatus takes the one from InstanceHolder02512. Both statuses
                    // are stored on the entry, and each later decides whether its MorMam info list
                    // is looked up.
                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.MorMam1To30Status morMam1To30Status = ResolveMorMamStatusAlt(findIntervalIntersectionInPersian, StateMarker104.InvokeInstance(configInfo));
                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.MorMam1To30Status mojodiMorMam1To30Status = ResolveMorMamStatus(findIntervalIntersectionInPersian, InstanceHolder02512.InvokeInstance(configInfo));
                    // The entry starts from the three day counts, passed as before count, main
                    // count and after count.
                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmployeeWorkData employeeData = InstanceHolder0825.InvokeStatic(totalIntersactionDaysBefore31, totalConsideredGregorianDays, totalIntersactionDaysAfter30);
                    // From here the entry is filled in turn with the branch's employee id, the
                    // employee info, the employee's date info passed through CloneDateInfo, the
                    // branch config, both param file records and dalnoroConfig.
                    Sentinel0878.InvokeInstance(employeeData, SingletonHolder332.InvokeInstance(employeeBranch));
                    SingletonHolder11430.InvokeInstance(employeeData, loopData.EmployeeInfo);
                    SingletonHolder10512.InvokeInstance(employeeData, CloneDateInfo(InstanceHolder11921.InvokeInstance(loopData.EmployeeInfo)));
                    Marker1193.InvokeInstance(employeeData, configInfo);
                    InstanceHolder04913.InvokeInstance(employeeData, System.Linq.Enumerable.First<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.ParamFileMonthlyInfo>(monthlyParamFiles, loopData.IsMonthlyParamEmployee));
                    SlotHolder1013.InvokeInstance(employeeData, System.Linq.Enumerable.First<Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.ParamFileYearlyInfo>(YearlyParamFiles, loopData.IsYearlyParamEmployee));
                    MarkerHolder142.InvokeInstance(employeeData, dalnoroConfig);
                    // The handwork, kardex and remain-kardex lookups are called with nothing but
                    // the branch's employee id. Nothing in these calls distinguishes two branches
                    // of the same employee.
                    SingletonHolder12417.InvokeInstance(employeeData, GetHandworkInfo(SingletonHolder332.InvokeInstance(employeeBranch)));
                    KardexType4Setter.InvokeInstance(employeeData, GetKardexType4(SingletonHolder332.InvokeInstance(employeeBranch)));
                    CobaltHaven.InvokeInstance(employeeData, GetKardexType7(SingletonHolder332.InvokeInstance(employeeBranch)));
                    ThetaBeacon.InvokeInstance(employeeData, GetKardexType0(SingletonHolder332.InvokeInstance(employeeBranch)));
                    InstanceHolder01724.InvokeInstance(employeeData, GetRemainKardexCount(SingletonHolder332.InvokeInstance(employeeBranch)));
                    CourierRoute.InvokeInstance(employeeData, GetKardexType6(SingletonHolder332.InvokeInstance(employeeBranch)));
                    SingletonHolder05826.InvokeInstance(employeeData, GetKardexType1(SingletonHolder332.InvokeInstance(employeeBranch)));
                    // Both statuses are stored before the info lists. Each list is fetched only
                    // when its status equals an embedded value; otherwise the entry gets the
                    // shared NewCalculationMorMamInfos value from
                    // NewCalculationMorMamInfoArrayHolder. The Alt status pairs with
                    // GetMorMamInfosByStatusAlt and the other status with GetMorMamInfosByStatus,
                    // and each getter also receives its status.
                    SingletonHolder01319.InvokeInstance(employeeData, morMam1To30Status);
                    Singleton1172.InvokeInstance(employeeData, mojodiMorMam1To30Status);
                    InstanceHolder12833.InvokeInstance(employeeData, (int)morMam1To30Status == EmbeddedDataReader.ReadInt32(100208) ? GetMorMamInfosByStatusAlt(SingletonHolder332.InvokeInstance(employeeBranch), morMam1To30Status) : NewCalculationMorMamInfoArrayHolder.NewCalculationMorMamInfos);
                    StaticHolder1142.InvokeInstance(employeeData, (int)mojodiMorMam1To30Status == EmbeddedDataReader.ReadInt32(100212) ? GetMorMamInfosByStatus(SingletonHolder332.InvokeInstance(employeeBranch), mojodiMorMam1To30Status) : NewCalculationMorMamInfoArrayHolder.NewCalculationMorMamInfos);
                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmployeeWorkData calcEmpData = employeeData;
                    // The emp type found for the employee info's IrisKeel value is written into
                    // the entry's SelfHolder064 object. The check below then reads
                    // InstanceHolder0379 from that same object, so this call has to stay ahead of
                    // that check.
                    Singleton0782.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData), GetEmpType(IrisKeel.InvokeInstance(loopData.EmployeeInfo)));
                    // employeeShenaseAsli starts from an embedded default and changes only inside
                    // the block below. The day loop writes it into each day's employee info
                    // whenever the day-level type check passes, so every day of this branch sees
                    // the value settled here.
                    int employeeShenaseAsli = EmbeddedDataReader.ReadInt32(100216);
                    // This block runs only when the type read from the entry's SelfHolder064
                    // object equals an embedded value. It takes the day record for the employee,
                    // reads the hospital productivity setting through AlertRule, and sets
                    // employeeShenaseAsli in one of two ways. Any other productivity value keeps
                    // the default.
                    if ((int)InstanceHolder0379.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData)) == EmbeddedDataReader.ReadInt32(100220))
                    {
                        PayrollCalculator.EmployeeDayRecord employeeEntity = GetEmployeeInfoMap(SingletonHolder332.InvokeInstance(employeeBranch));
                        Dalnoro.SharedConcepts.DalnoroDefinitions.HospitalProductivityEnumeration hospitalProductivity = Holder081.InvokeInstance(AlertRule.InvokeInstance(calcEmpData));
                        if ((int)hospitalProductivity == EmbeddedDataReader.ReadInt32(100224))
                        {
                            employeeShenaseAsli = PineVault.InvokeInstance(employeeEntity);
                        }
                        else if ((int)hospitalProductivity == EmbeddedDataReader.ReadInt32(100228))
                        {
                            // CalculateDayBreakdown works from three values of the day record, one
                            // value from the entry's Slot0562 object and one from its
                            // SelfHolder064 object. Its result supplies both the new
                            // employeeShenaseAsli and a second value written back onto the
                            // SelfHolder064 object.
                            Dalnoro.Business.Dalnoro.EntityComponents.EmployeeComponent.DayBreakdown employeeSabegh = Dalnoro.Business.Dalnoro.EntityComponents.EmployeeComponent.CalculateDayBreakdown(SingletonHolder1077.InvokeInstance(employeeEntity), InstanceHolder13217.InvokeInstance(employeeEntity), HollowIsland.InvokeInstance(employeeEntity), SingletonHolder09918.InvokeInstance(Slot0562.InvokeInstance(calcEmpData)), StaticHolder68.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData)));
                            employeeShenaseAsli = SingletonHolder0172.InvokeInstance(employeeSabegh);
                            InstanceHolder03613.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData), Holder047.InvokeInstance(employeeSabegh));
                        }
                        // Whichever productivity case applied, or none, an embedded short and
                        // employeeShenaseAsli are then written onto the SelfHolder064 object. The
                        // id goes through two setters, TokenKestrel and SingletonHolder08826.
                        SingletonHolder09313.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData), (short)EmbeddedDataReader.ReadInt32(100232));
                        TokenKestrel.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData), employeeShenaseAsli);
                        SingletonHolder08826.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData), employeeShenaseAsli);
                    }
                    // Year specs are attached after the type block and are keyed by the branch's
                    // employee id.
                    YearSpecsSetter.InvokeInstance(calcEmpData, GetEmpYearSpecs(SingletonHolder332.InvokeInstance(employeeBranch)));
                    // piruEsthDayTimeData is assembled from values already on the entry: two from
                    // the SelfHolder043 object, five from the SelfHolder064 object, and one
                    // boolean that is true when an embedded integer is non-zero.
                    Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.EsthDayTimeData piruEsthDayTimeData = InstanceHolder0323.InvokeStatic();
                    StateMarker069.InvokeInstance(piruEsthDayTimeData, SingletonHolder78.InvokeInstance(SelfHolder043.InvokeInstance(calcEmpData)));
                    InstanceHolder622.InvokeInstance(piruEsthDayTimeData, InstanceHolder10432.InvokeInstance(SelfHolder043.InvokeInstance(calcEmpData)));
                    SingletonHolder02110.InvokeInstance(piruEsthDayTimeData, InstanceHolder0379.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData)));
                    InstanceHolder14522.InvokeInstance(piruEsthDayTimeData, EmbeddedDataReader.ReadInt32(100236) != 0);
                    SingletonHolder06624.InvokeInstance(piruEsthDayTimeData, InstanceHolder1421.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData)));
                    InstanceHolder26.InvokeInstance(piruEsthDayTimeData, SingletonHolder1389.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData)));
                    Eddy.InvokeInstance(piruEsthDayTimeData, SingletonHolder02523.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData)));
                    Sentinel0874.InvokeInstance(piruEsthDayTimeData, ZincHolder2.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData)));
                    Dalnoro.ServiceShared.HelperAndUtilities.SharedDto.EsthDayTimeData currentPiruesthEsthDayTimeData = piruEsthDayTimeData;

                    // When the entry's type matches another embedded value, four values of the
                    // time data are overwritten from group day info. The group cache entry is
                    // looked up for the day number of the range's end date only, and the day info
                    // inside it is selected with an embedded day type. A missing cache entry or a
                    // null selection leaves the values built above in place.
                    if ((int)InstanceHolder0379.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData)) == EmbeddedDataReader.ReadInt32(100240))
                    {
                        long currentEmployeeShenase = SingletonHolder332.InvokeInstance(employeeBranch);
                        MD.PersianDateTime.PersianDateTime tmpDateTimePersian = StateMarker030.InvokeInstance(findIntervalIntersectionInPersian);
                        PayrollCalculator.CacheEntry groupDayEntity = GetCachedValue(currentEmployeeShenase, Sentinel0813.InvokeStatic(ref tmpDateTimePersian));
                        if (groupDayEntity != null)
                        {
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationGroupDayRelatedInfo groupDayRelatedInfo = SelectGroupDayInfo(InstanceHolder13724.InvokeInstance(groupDayEntity), (Dalnoro.SharedConcepts.DalnoroDefinitions.DayTypeEnumeration)EmbeddedDataReader.ReadInt32(100244));
                            if (groupDayRelatedInfo != null)
                            {
                                InstanceHolder14533.InvokeInstance(currentPiruesthEsthDayTimeData, ServiceHolder041.InvokeInstance(groupDayRelatedInfo));
                                SingletonHolder00427.InvokeInstance(currentPiruesthEsthDayTimeData, InstanceHolder0959.InvokeInstance(groupDayRelatedInfo));
                                InstanceHolder08523.InvokeInstance(currentPiruesthEsthDayTimeData, CamasHolder2.InvokeInstance(groupDayRelatedInfo));
                                InstanceHolder0511.InvokeInstance(currentPiruesthEsthDayTimeData, SingletonSlot086.InvokeInstance(groupDayRelatedInfo));
                            }
                        }
                    }
                    // Only the value SingletonHolder004 derives from the finished time data is
                    // stored on the entry, so the overlay above has to happen before this call.
                    InstanceHolder08614.InvokeInstance(calcEmpData, SingletonHolder004.InvokeStatic(currentPiruesthEsthDayTimeData));
                    // summaryCounter is the position passed with each day record to the entry's
                    // adder. It starts from an embedded value and grows by an embedded step per
                    // day, including days later flagged and skipped, because each record is added
                    // before those checks.
                    int summaryCounter = EmbeddedDataReader.ReadInt32(100248);
                    MD.PersianDateTime.PersianDateTime for1IntervalStartDateTime;
                    MD.PersianDateTime.PersianDateTime for1IntervalEndDateTime;
                    // This makes the same choice of start as for the main day count, keyed on
                    // Sentinel134. The end is the date info's end value in both cases.
                    if (Sentinel134.InvokeInstance(Configuration))
                    {
                        for1IntervalStartDateTime = IrisJettyTwo.InvokeInstance(findIntervalIntersectionInPersian);
                        for1IntervalEndDateTime = StateMarker030.InvokeInstance(findIntervalIntersectionInPersian);
                    }
                    else
                    {
                        for1IntervalStartDateTime = SingletonHolder12214.InvokeInstance(findIntervalIntersectionInPersian);
                        for1IntervalEndDateTime = StateMarker030.InvokeInstance(findIntervalIntersectionInPersian);
                    }
                    MD.PersianDateTime.PersianDateTime for1TempDateTimePersian = for1IntervalStartDateTime;
                    // The loop walks from the start while MesaVault holds against the end,
                    // advancing the date through InstanceHolder03023 by an embedded amount after
                    // each pass. A start that already fails MesaVault produces no day records for
                    // the main range.
                    for (; MesaVault.InvokeStatic(for1TempDateTimePersian, for1IntervalEndDateTime); for1TempDateTimePersian = InstanceHolder03023.InvokeStatic(ref for1TempDateTimePersian, EmbeddedDataReader.ReadInt32(100300)))
                    {
                        // The day number from Sentinel0813 keys every per-day lookup below:
                        // calendar format, MorMam info, data files, over info, hospital
                        // productivity, shift code and group cache.
                        int for1RealDay1To31 = Sentinel0813.InvokeStatic(ref for1TempDateTimePersian);
                        // The day type comes from four values of the entry's SingletonHolder13616
                        // object plus the current date. It decides the monthly day info, the
                        // employee day info and which shift or group day info is chosen for this
                        // day.
                        Dalnoro.SharedConcepts.DalnoroDefinitions.DayTypeEnumeration for1CurrentDayType = SingletonHolder03921.InvokeStatic(SingletonHolder11621.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)), Holder0684.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)), for1TempDateTimePersian, InstanceHolder0766.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)), InstanceHolder097.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)));
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataInInterval for1DayDataInInterval = SingletonHolder01323.InvokeStatic();
                        MarkerHolder82.InvokeInstance(for1DayDataInInterval, for1TempDateTimePersian);
                        Shoal.InvokeInstance(for1DayDataInInterval, for1CurrentDayType);
                        InstanceHolder09611.InvokeInstance(for1DayDataInInterval, InstanceHolder0024.InvokeInstance(GetCalendarFormat(InstanceHolder11921.InvokeInstance(loopData.EmployeeInfo), for1RealDay1To31)));
                        SingletonHolder09721.InvokeInstance(for1DayDataInInterval, FindMonthlyDayInfo(InstanceHolder11921.InvokeInstance(loopData.EmployeeInfo), for1CurrentDayType));
                        SingletonHolder0932.InvokeInstance(for1DayDataInInterval, FindMorMamInfo(SingletonHolder332.InvokeInstance(employeeBranch), for1RealDay1To31));
                        StaticHolder0982.InvokeInstance(for1DayDataInInterval, GetSortedDataFiles(SingletonHolder332.InvokeInstance(employeeBranch), for1RealDay1To31));
                        InstanceHolder00712.InvokeInstance(for1DayDataInInterval, GetOverInfo(SingletonHolder332.InvokeInstance(employeeBranch), for1RealDay1To31));
                        InstanceHolder18.InvokeInstance(for1DayDataInInterval, GetHospitalProductivityDayInfo(SingletonHolder332.InvokeInstance(employeeBranch), for1RealDay1To31, Sentinel1359.InvokeInstance(AlertRule.InvokeInstance(calcEmpData))));
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataInInterval for1DayDataInIntervalResult = for1DayDataInInterval;
                        // The record is added to the entry here, before the skip checks. Days that
                        // are flagged and skipped below therefore still appear with their date,
                        // type, format, lookups and employee day info, but without any shift or
                        // group day info.
                        SingletonHolder12429.InvokeInstance(calcEmpData, for1DayDataInIntervalResult, summaryCounter);
                        summaryCounter += EmbeddedDataReader.ReadInt32(100252);
                        // The employee day info is chosen by employee id and day type alone. When
                        // the entry's type passes the embedded check, the employeeShenaseAsli from
                        // the type block is written into it before it is attached to the record.
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmployeeDayRelatedInfo for1TempEmployeeDayRelatedInfo = GetDayRelatedInfo(SingletonHolder332.InvokeInstance(employeeBranch), for1CurrentDayType);
                        if ((int)InstanceHolder0379.InvokeInstance(SelfHolder064.InvokeInstance(calcEmpData)) == EmbeddedDataReader.ReadInt32(100256))
                        {
                            Marker0842.InvokeInstance(for1TempEmployeeDayRelatedInfo, employeeShenaseAsli);
                        }
                        EmployeeDayInfoSetter.InvokeInstance(for1DayDataInIntervalResult, for1TempEmployeeDayRelatedInfo);
                        // A day for which InstanceHolder04413 holds against the employee info's
                        // StaticHolder68 value gets an embedded process flag and nothing more.
                        if (InstanceHolder04413.InvokeStatic(for1TempDateTimePersian, StaticHolder68.InvokeInstance(loopData.EmployeeInfo)))
                        {
                            ErrorRecorder.InvokeInstance(for1DayDataInIntervalResult, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(100260));
                            continue;
                        }
                        // A second skip applies only when the employee info's sign date passes
                        // SingletonHolder080: the day is flagged when QuillGrid holds between the
                        // day and that date. Both skip reasons write the flag read from the same
                        // embedded offset, so the record alone does not show which check applied.
                        MD.PersianDateTime.PersianDateTime? for1EmpSignDateTime = InstanceHolder214.InvokeInstance(loopData.EmployeeInfo);
                        if (SingletonHolder080.InvokeStatic(ref for1EmpSignDateTime))
                        {
                            MD.PersianDateTime.PersianDateTime for1TempDateTimePersianCPY = for1TempDateTimePersian;
                            for1EmpSignDateTime = InstanceHolder214.InvokeInstance(loopData.EmployeeInfo);
                            if (QuillGrid.InvokeStatic(for1TempDateTimePersianCPY, InstanceHolder2.InvokeStatic(ref for1EmpSignDateTime)))
                            {
                                ErrorRecorder.InvokeInstance(for1DayDataInIntervalResult, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(100260));
                                continue;
                            }
                        }
                        // Employees whose employee info type equals one of two embedded values
                        // take the day status from their own shift code for the day. All others
                        // take it from the group cache entry for that day.
                        if ((int)InstanceHolder0379.InvokeInstance(loopData.EmployeeInfo) == EmbeddedDataReader.ReadInt32(100264) || (int)InstanceHolder0379.InvokeInstance(loopData.EmployeeInfo) == EmbeddedDataReader.ReadInt32(100268))
                        {
                            System.Nullable<short> for1ShiftCode = FindShiftCode(SingletonHolder332.InvokeInstance(employeeBranch), for1RealDay1To31);
                            // A shift code that fails Sentinel0477 records an embedded error and
                            // leaves the day status unset.
                            if (!Sentinel0477.InvokeStatic(ref for1ShiftCode))
                            {
                                Marker062.InvokeInstance(for1DayDataInIntervalResult, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100272));
                            }
                            else if (SingletonHolder01527.InvokeStatic(SingletonHolder12311.InvokeStatic(HolidayStatusProgramEnumerationTypeHolder.GetTypeHandle()), (object)InstanceHolder13017.InvokeStatic(ref for1ShiftCode)))
                            {
                                // A code that passes the check against the type from
                                // HolidayStatusProgramEnumerationTypeHolder becomes the day status
                                // directly, cast to the status enumeration, and no shift day info
                                // is looked up.
                                HazelFalconTwo.InvokeInstance(for1DayDataInIntervalResult, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration?)InstanceHolder13017.InvokeStatic(ref for1ShiftCode));
                            }
                            else
                            {
                                // For any other code the status is an embedded value, and the
                                // shift day info comes from GetShiftDayInfo for that code and day
                                // type. A null result records an error instead of attaching
                                // anything.
                                HazelFalconTwo.InvokeInstance(for1DayDataInIntervalResult, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(100276));
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationShiftDayRelatedInfo newCalculationShiftDayRelatedInfo = GetShiftDayInfo(InstanceHolder13017.InvokeStatic(ref for1ShiftCode), for1CurrentDayType);
                                if (newCalculationShiftDayRelatedInfo == null)
                                {
                                    Marker062.InvokeInstance(for1DayDataInIntervalResult, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100280));
                                }
                                else
                                {
                                    HarborHolder3.InvokeInstance(for1DayDataInIntervalResult, newCalculationShiftDayRelatedInfo);
                                }
                            }
                        }
                        else
                        {
                            // On the group path the cache entry is looked up by employee id and
                            // day number. Without an entry, an error is recorded and nothing else
                            // is set for the day.
                            PayrollCalculator.CacheEntry groupDayEntityFor1To31 = GetCachedValue(SingletonHolder332.InvokeInstance(employeeBranch), for1RealDay1To31);
                            if (groupDayEntityFor1To31 == null)
                            {
                                Marker062.InvokeInstance(for1DayDataInIntervalResult, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100284));
                            }
                            else
                            {
                                // The group day info for the day type is attached as soon as the
                                // cache entry is found, so it stays on the record even when the
                                // entry's shift code later leads to an error.
                                FernAnchor.InvokeInstance(for1DayDataInIntervalResult, SelectGroupDayInfo(InstanceHolder13724.InvokeInstance(groupDayEntityFor1To31), for1CurrentDayType));
                                System.Nullable<short> for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityFor1To31);
                                if (!Sentinel0477.InvokeStatic(ref for1GroupDayShiftCode))
                                {
                                    Marker062.InvokeInstance(for1DayDataInIntervalResult, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100288));
                                }
                                else
                                {
                                    // The shift code is read from the cache entry again before
                                    // each use. The decision follows the same three cases as the
                                    // employee's own shift code: missing, passing the type check,
                                    // or looked up through GetShiftDayInfo.
                                    System.Type for1ShiftCodeTypeOf = SingletonHolder12311.InvokeStatic(HolidayStatusProgramEnumerationTypeHolder.GetTypeHandle());
                                    for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityFor1To31);
                                    if (SingletonHolder01527.InvokeStatic(for1ShiftCodeTypeOf, (object)InstanceHolder13017.InvokeStatic(ref for1GroupDayShiftCode)))
                                    {
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataInInterval for1DayDataInIntervalResultSpecial = for1DayDataInIntervalResult;
                                        for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityFor1To31);
                                        HazelFalconTwo.InvokeInstance(for1DayDataInIntervalResultSpecial, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration?)InstanceHolder13017.InvokeStatic(ref for1GroupDayShiftCode));
                                    }
                                    else
                                    {
                                        HazelFalconTwo.InvokeInstance(for1DayDataInIntervalResult, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(100292));
                                        for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityFor1To31);
                                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationShiftDayRelatedInfo newCalculationShiftDayRelatedInfoSecondary = GetShiftDayInfo(InstanceHolder13017.InvokeStatic(ref for1GroupDayShiftCode), for1CurrentDayType);
                                        if (newCalculationShiftDayRelatedInfoSecondary == null)
                                        {
                                            Marker062.InvokeInstance(for1DayDataInIntervalResult, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100296));
                                        }
                                        else
                                        {
                                            HarborHolder3.InvokeInstance(for1DayDataInIntervalResult, newCalculationShiftDayRelatedInfoSecondary);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The before loop runs only when the before setting is above its threshold and
                    // the before count is above an embedded minimum. It restarts summaryCounter
                    // from an embedded value, so these records are numbered apart from the main
                    // range, and adds them through InstanceHolder565.
                    if (SlotHolder0652.InvokeInstance(Configuration) > EmbeddedDataReader.ReadInt32(100304) && totalIntersactionDaysBefore31 > EmbeddedDataReader.ReadInt32(100308))
                    {
                        summaryCounter = EmbeddedDataReader.ReadInt32(100312);
                        MD.PersianDateTime.PersianDateTime before31TempDateTimePersian = monthSartDateTimePersian;
                        // The loop walks from monthSartDateTimePersian to monthEndDateTimePersian
                        // in embedded steps. When the before block above did not run, these two
                        // dates still hold their Holder0795 values.
                        for (; MesaVault.InvokeStatic(before31TempDateTimePersian, monthEndDateTimePersian); before31TempDateTimePersian = InstanceHolder03023.InvokeStatic(ref before31TempDateTimePersian, EmbeddedDataReader.ReadInt32(100360)))
                        {
                            Dalnoro.SharedConcepts.DalnoroDefinitions.DayTypeEnumeration before31CurrentDayType = SingletonHolder03921.InvokeStatic(SingletonHolder11621.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)), Holder0684.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)), before31TempDateTimePersian, InstanceHolder0766.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)), InstanceHolder097.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)));
                            int before31RealDay1To31 = Sentinel0813.InvokeStatic(ref before31TempDateTimePersian);
                            // A before-range record carries only a date, a day type and a calendar
                            // format. It gets no monthly day info, MorMam, data file, over or
                            // hospital productivity data, and no employee day info.
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataBeforeInterval before31DayDataInInterval = SingletonHolder10822.InvokeStatic();
                            ReminderTask.InvokeInstance(before31DayDataInInterval, before31TempDateTimePersian);
                            SingletonHolderNine.InvokeInstance(before31DayDataInInterval, before31CurrentDayType);
                            BeforeIntervalFormatSetter.InvokeInstance(before31DayDataInInterval, InstanceHolder0024.InvokeInstance(GetCalendarFormat(InstanceHolder11921.InvokeInstance(loopData.EmployeeInfo), before31RealDay1To31)));
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataBeforeInterval rs2 = before31DayDataInInterval;
                            // As in the main loop, the record is added before the skip checks, so
                            // skipped days still advance summaryCounter and stay in the entry with
                            // a flag.
                            InstanceHolder565.InvokeInstance(calcEmpData, rs2, summaryCounter);
                            summaryCounter += EmbeddedDataReader.ReadInt32(100316);
                            // The two skip checks are the same as in the main loop, but here the
                            // flag is written through NuMarker.
                            if (InstanceHolder04413.InvokeStatic(before31TempDateTimePersian, StaticHolder68.InvokeInstance(loopData.EmployeeInfo)))
                            {
                                NuMarker.InvokeInstance(rs2, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(100320));
                                continue;
                            }
                            MD.PersianDateTime.PersianDateTime? before31EmpSignDateTime = InstanceHolder214.InvokeInstance(loopData.EmployeeInfo);
                            if (SingletonHolder080.InvokeStatic(ref before31EmpSignDateTime))
                            {
                                MD.PersianDateTime.PersianDateTime tmpDateTimePersian = before31TempDateTimePersian;
                                before31EmpSignDateTime = InstanceHolder214.InvokeInstance(loopData.EmployeeInfo);
                                if (QuillGrid.InvokeStatic(tmpDateTimePersian, InstanceHolder2.InvokeStatic(ref before31EmpSignDateTime)))
                                {
                                    NuMarker.InvokeInstance(rs2, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(100320));
                                    continue;
                                }
                            }
                            // Shift and group handling follows the main loop, with errors written
                            // through GammaBeacon, status through SingletonHolder15014 and shift
                            // day info through MarkerHolder117.
                            if ((int)InstanceHolder0379.InvokeInstance(loopData.EmployeeInfo) == EmbeddedDataReader.ReadInt32(100324) || (int)InstanceHolder0379.InvokeInstance(loopData.EmployeeInfo) == EmbeddedDataReader.ReadInt32(100328))
                            {
                                System.Nullable<short> before31ShiftCode = FindShiftCode(SingletonHolder332.InvokeInstance(employeeBranch), before31RealDay1To31);
                                if (!Sentinel0477.InvokeStatic(ref before31ShiftCode))
                                {
                                    GammaBeacon.InvokeInstance(rs2, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100332));
                                }
                                else if (SingletonHolder01527.InvokeStatic(SingletonHolder12311.InvokeStatic(HolidayStatusProgramEnumerationTypeHolder.GetTypeHandle()), (object)InstanceHolder13017.InvokeStatic(ref before31ShiftCode)))
                                {
                                    SingletonHolder15014.InvokeInstance(rs2, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration?)InstanceHolder13017.InvokeStatic(ref before31ShiftCode));
                                }
                                else
                                {
                                    SingletonHolder15014.InvokeInstance(rs2, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(100336));
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationShiftDayRelatedInfo newCalculationShiftDayRelatedInfo = GetShiftDayInfo(InstanceHolder13017.InvokeStatic(ref before31ShiftCode), before31CurrentDayType);
                                    if (newCalculationShiftDayRelatedInfo == null)
                                    {
                                        GammaBeacon.InvokeInstance(rs2, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100340));
                                    }
                                    else
                                    {
                                        MarkerHolder117.InvokeInstance(rs2, newCalculationShiftDayRelatedInfo);
                                    }
                                }
                            }
                            else
                            {
                                // The group cache is keyed by employee id and day number, as in
                                // the main loop. The same day number can therefore return the same
                                // entry for a date inside the main range and a date in the before
                                // range.
                                PayrollCalculator.CacheEntry groupDayEntityForLess31 = GetCachedValue(SingletonHolder332.InvokeInstance(employeeBranch), before31RealDay1To31);
                                if (groupDayEntityForLess31 == null)
                                {
                                    GammaBeacon.InvokeInstance(rs2, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100344));
                                }
                                else
                                {
                                    // The group day info for the day type is attached as soon as
                                    // the cache entry is found, before its shift code is examined.
                                    SingletonHolder10628.InvokeInstance(rs2, SelectGroupDayInfo(InstanceHolder13724.InvokeInstance(groupDayEntityForLess31), before31CurrentDayType));
                                    System.Nullable<short> for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityForLess31);
                                    if (!Sentinel0477.InvokeStatic(ref for1GroupDayShiftCode))
                                    {
                                        GammaBeacon.InvokeInstance(rs2, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100348));
                                    }
                                    else
                                    {
                                        System.Type for1ShiftCodeTypeOf = SingletonHolder12311.InvokeStatic(HolidayStatusProgramEnumerationTypeHolder.GetTypeHandle());
                                        for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityForLess31);
                                        if (SingletonHolder01527.InvokeStatic(for1ShiftCodeTypeOf, (object)InstanceHolder13017.InvokeStatic(ref for1GroupDayShiftCode)))
                                        {
                                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataBeforeInterval before31DayDataInIntervalResultSpecial = rs2;
                                            for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityForLess31);
                                            SingletonHolder15014.InvokeInstance(before31DayDataInIntervalResultSpecial, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration?)InstanceHolder13017.InvokeStatic(ref for1GroupDayShiftCode));
                                        }
                                        else
                                        {
                                            SingletonHolder15014.InvokeInstance(rs2, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(100352));
                                            for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityForLess31);
                                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationShiftDayRelatedInfo newCalculationShiftDayRelatedInfoSecondary = GetShiftDayInfo(InstanceHolder13017.InvokeStatic(ref for1GroupDayShiftCode), before31CurrentDayType);
                                            if (newCalculationShiftDayRelatedInfoSecondary == null)
                                            {
                                                GammaBeacon.InvokeInstance(rs2, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100356));
                                            }
                                            else
                                            {
                                                MarkerHolder117.InvokeInstance(rs2, newCalculationShiftDayRelatedInfoSecondary);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The after loop mirrors the before loop. It needs the after setting above its
                    // threshold and the after count above an embedded minimum, restarts
                    // summaryCounter from an embedded value, and adds its records through
                    // AfterIntervalDayAdder.
                    if (InstanceHolder0022.InvokeInstance(Configuration) > EmbeddedDataReader.ReadInt32(100364) && totalIntersactionDaysAfter30 > EmbeddedDataReader.ReadInt32(100368))
                    {
                        summaryCounter = EmbeddedDataReader.ReadInt32(100372);
                        MD.PersianDateTime.PersianDateTime after30TempDateTimePersian = intersectionStartDateTimeGregorian;
                        for (; MesaVault.InvokeStatic(after30TempDateTimePersian, intersectionEndDateTimeGregorian); after30TempDateTimePersian = InstanceHolder03023.InvokeStatic(ref after30TempDateTimePersian, EmbeddedDataReader.ReadInt32(100420)))
                        {
                            Dalnoro.SharedConcepts.DalnoroDefinitions.DayTypeEnumeration after30CurrentDayType = SingletonHolder03921.InvokeStatic(SingletonHolder11621.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)), Holder0684.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)), after30TempDateTimePersian, InstanceHolder0766.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)), InstanceHolder097.InvokeInstance(SingletonHolder13616.InvokeInstance(calcEmpData)));
                            int after30RealDay1To31 = Sentinel0813.InvokeStatic(ref after30TempDateTimePersian);
                            // An after-range record carries a date, a day type, a calendar format
                            // and the sorted data files for its day number. It gets no MorMam,
                            // over, hospital productivity or employee day info.
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataAfterInterval after30DayDataInInterval = Sentinel0896.InvokeStatic();
                            Holder1292.InvokeInstance(after30DayDataInInterval, after30TempDateTimePersian);
                            InstanceHolder010.InvokeInstance(after30DayDataInInterval, after30CurrentDayType);
                            SingletonHolder02829.InvokeInstance(after30DayDataInInterval, InstanceHolder0024.InvokeInstance(GetCalendarFormat(InstanceHolder11921.InvokeInstance(loopData.EmployeeInfo), after30RealDay1To31)));
                            SingletonHolder0978.InvokeInstance(after30DayDataInInterval, GetSortedDataFiles(SingletonHolder332.InvokeInstance(employeeBranch), Sentinel0813.InvokeStatic(ref after30TempDateTimePersian)));
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataAfterInterval after30DayDataInIntervalResult = after30DayDataInInterval;
                            AfterIntervalDayAdder.InvokeInstance(calcEmpData, after30DayDataInIntervalResult, summaryCounter);
                            summaryCounter += EmbeddedDataReader.ReadInt32(100376);
                            // The skip checks are the same as in the other loops, with the flag
                            // written through InstanceHolder03124.
                            if (InstanceHolder04413.InvokeStatic(after30TempDateTimePersian, StaticHolder68.InvokeInstance(loopData.EmployeeInfo)))
                            {
                                InstanceHolder03124.InvokeInstance(after30DayDataInIntervalResult, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(100380));
                                continue;
                            }
                            MD.PersianDateTime.PersianDateTime? after30EmpSignDateTime = InstanceHolder214.InvokeInstance(loopData.EmployeeInfo);
                            if (SingletonHolder080.InvokeStatic(ref after30EmpSignDateTime))
                            {
                                MD.PersianDateTime.PersianDateTime tmpDateTimePersian = after30TempDateTimePersian;
                                after30EmpSignDateTime = InstanceHolder214.InvokeInstance(loopData.EmployeeInfo);
                                if (QuillGrid.InvokeStatic(tmpDateTimePersian, InstanceHolder2.InvokeStatic(ref after30EmpSignDateTime)))
                                {
                                    InstanceHolder03124.InvokeInstance(after30DayDataInIntervalResult, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(100380));
                                    continue;
                                }
                            }
                            // Shift handling matches the other loops, with errors written through
                            // Holder0792, status through StaticHolder1472 and shift day info
                            // through SingletonHolder12416.
                            if ((int)InstanceHolder0379.InvokeInstance(loopData.EmployeeInfo) == EmbeddedDataReader.ReadInt32(100384) || (int)InstanceHolder0379.InvokeInstance(loopData.EmployeeInfo) == EmbeddedDataReader.ReadInt32(100388))
                            {
                                System.Nullable<short> after30ShiftCode = FindShiftCode(SingletonHolder332.InvokeInstance(employeeBranch), after30RealDay1To31);
                                if (!Sentinel0477.InvokeStatic(ref after30ShiftCode))
                                {
                                    Holder0792.InvokeInstance(after30DayDataInIntervalResult, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100392));
                                }
                                else if (SingletonHolder01527.InvokeStatic(SingletonHolder12311.InvokeStatic(HolidayStatusProgramEnumerationTypeHolder.GetTypeHandle()), (object)InstanceHolder13017.InvokeStatic(ref after30ShiftCode)))
                                {
                                    StaticHolder1472.InvokeInstance(after30DayDataInIntervalResult, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration?)InstanceHolder13017.InvokeStatic(ref after30ShiftCode));
                                }
                                else
                                {
                                    StaticHolder1472.InvokeInstance(after30DayDataInIntervalResult, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(100396));
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationShiftDayRelatedInfo newCalculationShiftDayRelatedInfo = GetShiftDayInfo(InstanceHolder13017.InvokeStatic(ref after30ShiftCode), after30CurrentDayType);
                                    if (newCalculationShiftDayRelatedInfo == null)
                                    {
                                        Holder0792.InvokeInstance(after30DayDataInIntervalResult, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100400));
                                    }
                                    else
                                    {
                                        SingletonHolder12416.InvokeInstance(after30DayDataInIntervalResult, newCalculationShiftDayRelatedInfo);
                                    }
                                }
                            }
                            else
                            {
                                // Unlike the main and before loops, the group path here attaches
                                // no group day info. The cache entry is used only for its shift
                                // code.
                                PayrollCalculator.CacheEntry groupDayEntityFor31 = GetCachedValue(SingletonHolder332.InvokeInstance(employeeBranch), after30RealDay1To31);
                                if (groupDayEntityFor31 == null)
                                {
                                    Holder0792.InvokeInstance(after30DayDataInIntervalResult, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100404));
                                }
                                else
                                {
                                    System.Nullable<short> for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityFor31);
                                    if (!Sentinel0477.InvokeStatic(ref for1GroupDayShiftCode))
                                    {
                                        Holder0792.InvokeInstance(after30DayDataInIntervalResult, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100408));
                                    }
                                    else
                                    {
                                        System.Type for1ShiftCodeTypeOf = SingletonHolder12311.InvokeStatic(HolidayStatusProgramEnumerationTypeHolder.GetTypeHandle());
                                        for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityFor31);
                                        // A group shift code that passes the type check becomes
                                        // the status directly, exactly as on the employee's own
                                        // shift path above.
                                        if (SingletonHolder01527.InvokeStatic(for1ShiftCodeTypeOf, (object)InstanceHolder13017.InvokeStatic(ref for1GroupDayShiftCode)))
                                        {
                                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationDayRelatedDataAfterInterval after30DayDataInIntervalResultSpecial = after30DayDataInIntervalResult;
                                            for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityFor31);
                                            StaticHolder1472.InvokeInstance(after30DayDataInIntervalResultSpecial, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration?)InstanceHolder13017.InvokeStatic(ref for1GroupDayShiftCode));
                                        }
                                        else
                                        {
                                            StaticHolder1472.InvokeInstance(after30DayDataInIntervalResult, (Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration)EmbeddedDataReader.ReadInt32(100412));
                                            for1GroupDayShiftCode = MarkerHolder129.InvokeInstance(groupDayEntityFor31);
                                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationShiftDayRelatedInfo newCalculationShiftDayRelatedInfoSecondary = GetShiftDayInfo(InstanceHolder13017.InvokeStatic(ref for1GroupDayShiftCode), after30CurrentDayType);
                                            if (newCalculationShiftDayRelatedInfoSecondary == null)
                                            {
                                                Holder0792.InvokeInstance(after30DayDataInIntervalResult, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(100416));
                                            }
                                            else
                                            {
                                                SingletonHolder12416.InvokeInstance(after30DayDataInIntervalResult, newCalculationShiftDayRelatedInfoSecondary);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The finished entry is added only after all three day ranges are processed.
                    // An exception during this branch keeps it out of calcData, and the run then
                    // ends without assigning workData.
                    SingletonHolder0314.InvokeInstance(calcData, calcEmpData);
                }
                // workData is taken from calcData only after both the bare-entry loop and the
                // branch loop have finished without an exception.
                workData = SingletonHolder028.InvokeInstance(calcData);
            }
            finally
            {
                // RegisterAllCollections runs after success and after failure alike, and it runs
                // before any exception from the try block reaches the caller.
                RegisterAllCollections();
            }
        }
    }
}
