/*
 * Runs a preprocessing pass over an array of hourly employee work data. PreprocessEmployeeWorkData
 * walks the array and skips items that WorkDataSkipCheck rejects. For each remaining item it runs
 * PreprocessEmployee, which calls Sentinel0655, ProcessIntervalDays and MarkFilesFromPeriodEnd in
 * that order. ProcessIntervalDays walks the interval's days, updates counters on the date info
 * that SingletonSlot059 returns, and stores two collected day-index arrays plus a flag back on the
 * work data. A failure for one employee is logged with its employee number, the item gets an error
 * value, and the loop goes on to the next item.
 */
namespace Singletons
{
    internal sealed class HourlyEmployeeProcessor
    {
        private readonly Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEngineConfiguration configuration;

        public HourlyEmployeeProcessor(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEngineConfiguration engineConfiguration)
        {
            configuration = engineConfiguration;
        }

        /// <summary>
        /// Returns the same array reference it was given, not a copy, so callers see whatever the
        /// helper calls changed on each item.
        /// </summary>
        public Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData[] PreprocessEmployeeWorkData(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData[] workDataItems)
        {
            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData[] items = workDataItems;
            // The start index, the step added at the end of every pass and the error value all
            // come from EmbeddedDataReader, not literals. The loop runs while the index is below
            // the length that CalculationHourlyWorkDataArrayHelper reports.
            int index = EmbeddedDataReader.ReadInt32(109180);
            while (index < (int)CalculationHourlyWorkDataArrayHelper.GetLength(items))
            {
                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData = items[index];
                // When WorkDataSkipCheck returns true the item is left untouched and gets no error
                // value.
                if (!WorkDataSkipCheck.Invoke(workData))
                {
                    // The try wraps all three steps of PreprocessEmployee. An exception in an
                    // earlier step stops the later steps for this employee only.
                    try
                    {
                        PreprocessEmployee(workData);
                    }
                    catch (System.Exception exception)
                    {
                        string message = "Error On Calculation Data Preprocess";
                        string label = "Employee Number";
                        // The employee number is passed by reference to SingletonHolder1505. Its
                        // result is joined with the label by InstanceHolder06922 before
                        // StaticHolder0302 receives the exception and message.
                        int employeeNumber = SingletonHolder07221.Invoke(workData);
                        StaticHolder0302.Execute(exception, message, InstanceHolder06922.Execute(label, SingletonHolder1505.Execute(ref employeeNumber)));
                        // Gives the failed item a CalculationProcessErrors value read from
                        // embedded data. Nothing done by the steps before the exception is undone.
                        InstanceHolder10513.Invoke(workData, (Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationProcessErrors)EmbeddedDataReader.ReadInt32(109184));
                    }
                }
                index += EmbeddedDataReader.ReadInt32(109188);
            }
            return workDataItems;
        }

        /// <summary>
        /// The order matters because the later steps read the date info through SingletonSlot059,
        /// and ProcessIntervalDays has already changed its counters by the time
        /// MarkFilesFromPeriodEnd runs.
        /// </summary>
        private static void PreprocessEmployee(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData)
        {
            Sentinel0655.Execute(workData);
            ProcessIntervalDays(workData);
            MarkFilesFromPeriodEnd(workData);
        }

        /// <summary>
        /// Two nested date checks compare each day's Persian date against the date info. A day that
        /// fails either check reaches the MarkerHolder33 call at the bottom of the loop. A day that
        /// passes both always ends in a continue, so it never reaches that call.
        /// </summary>
        private static void ProcessIntervalDays(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData)
        {
            int dayCount = InstanceHolder0408.Invoke(workData);
            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDateInfo dateInfo = SingletonSlot059.Invoke(workData);
            System.Collections.Generic.List<int> listedDays = SelfHolder021.Execute();
            System.Collections.Generic.List<int> periodDays = SelfHolder021.Execute();
            // dayFlag is overwritten only when an in-period day fails the SingletonHolder0448 test
            // below. Its final value is written to the work data once, after the loop.
            bool dayFlag = EmbeddedDataReader.ReadInt32(109192) != 0;
            // Only in-period days get a sequence value, given in loop order. Because the variable
            // is a byte, the sum is truncated when cast back, so it wraps instead of throwing in
            // an unchecked context.
            byte sequence = (byte)EmbeddedDataReader.ReadInt32(109196);
            for (int dayIndex = EmbeddedDataReader.ReadInt32(109200); dayIndex < dayCount; dayIndex += EmbeddedDataReader.ReadInt32(109276))
            {
                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDayRelatedDataInInterval dayData = InstanceHolder0584.Invoke(workData, dayIndex);
                SingletonHolder14819.Invoke(dayData, dayIndex);
                if (InstanceHolder08926.Execute(PersianDateConverter.Invoke(dayData), BranchOffice.Invoke(dateInfo)))
                {
                    if (MesaVault.Execute(PersianDateConverter.Invoke(dayData), InstanceHolder08021.Invoke(dateInfo)))
                    {
                        // Every in-period index goes into periodDays. listedDays gets only those
                        // indexes also found in the MarkerHolder128 collection, and the other days
                        // get InstanceHolder01317 with a stored boolean.
                        SingletonHolder04010.Invoke(periodDays, dayIndex);
                        SingletonHolder10913.Invoke(dayData, sequence);
                        sequence = (byte)(sequence + EmbeddedDataReader.ReadInt32(109204));
                        if (System.Linq.Enumerable.Contains<int>((System.Collections.Generic.IEnumerable<int>)MarkerHolder128.Invoke(workData), dayIndex))
                        {
                            SingletonHolder04010.Invoke(listedDays, dayIndex);
                        }
                        else
                        {
                            InstanceHolder01317.Invoke(dayData, EmbeddedDataReader.ReadInt32(109208) != 0);
                        }
                        // When the day lacks this flag, the general counter is bumped first. Then
                        // exactly one of four byte counters is bumped, chosen by whether
                        // InstanceHolder02115 returns the enum default and by Holder1304. Last, at
                        // most one of two weekday counters is bumped. For example, a default
                        // status with Holder1304 false raises the counter read by
                        // SingletonMarker096 and written by SingletonHolder1310.
                        if (!SingletonHolder0448.Invoke(dayData, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(109212)))
                        {
                            dayFlag = EmbeddedDataReader.ReadInt32(109216) != 0;
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDateInfo counterTarget = dateInfo;
                            int count = InstanceHolder08921.Invoke(dateInfo);
                            StateMarker103.Invoke(counterTarget, count + EmbeddedDataReader.ReadInt32(109220));
                            // Each byte counter is read, raised by a stored amount and cast back
                            // to byte, so a sum above 255 wraps.
                            byte dayTypeCount;
                            if (InstanceHolder02115.Invoke(dayData) == default(Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusCalenEnumeration))
                            {
                                if (Holder1304.Invoke(dayData))
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDateInfo target = dateInfo;
                                    dayTypeCount = InstanceHolder0875.Invoke(dateInfo);
                                    SingletonHolder11512.Invoke(target, (byte)(dayTypeCount + EmbeddedDataReader.ReadInt32(109224)));
                                }
                                else
                                {
                                    Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDateInfo target = dateInfo;
                                    dayTypeCount = SingletonMarker096.Invoke(dateInfo);
                                    SingletonHolder1310.Invoke(target, (byte)(dayTypeCount + EmbeddedDataReader.ReadInt32(109228)));
                                }
                            }
                            else if (Holder1304.Invoke(dayData))
                            {
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDateInfo target = dateInfo;
                                dayTypeCount = SingletonHolder98.Invoke(dateInfo);
                                Marker1252.Invoke(target, (byte)(dayTypeCount + EmbeddedDataReader.ReadInt32(109232)));
                            }
                            else
                            {
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDateInfo target = dateInfo;
                                dayTypeCount = Sentinel0372.Invoke(dateInfo);
                                StaticHolder86.Invoke(target, (byte)(dayTypeCount + EmbeddedDataReader.ReadInt32(109236)));
                            }
                            System.DayOfWeek dayOfWeek;
                            // The weekday comes from the day's Persian date, passed by reference.
                            // It is compared with two stored weekday values, and a day matching
                            // neither leaves both weekday counters unchanged.
                            MD.PersianDateTime.PersianDateTime persianDate = PersianDateConverter.Invoke(dayData);
                            dayOfWeek = SingletonHolder00628.Execute(ref persianDate);
                            if ((int)dayOfWeek == EmbeddedDataReader.ReadInt32(109240))
                            {
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDateInfo target = dateInfo;
                                count = InstanceHolder78.Invoke(dateInfo);
                                SharedHolder05.Invoke(target, count + EmbeddedDataReader.ReadInt32(109248));
                            }
                            else if ((int)dayOfWeek == EmbeddedDataReader.ReadInt32(109244))
                            {
                                Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDateInfo target = dateInfo;
                                count = SingletonHolder12120.Invoke(dateInfo);
                                InstanceHolder11935.Invoke(target, count + EmbeddedDataReader.ReadInt32(109252));
                            }
                        }
                        // These checks run for every in-period day, whether or not the counter
                        // block ran. Each continue skips only the final MarkerHolder33 flagging
                        // for this day.
                        if (SingletonHolder0448.Invoke(dayData, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(109256)))
                        {
                            continue;
                        }
                        if (DayHoursGetter.Invoke(dayData) == null)
                        {
                            continue;
                        }
                        // Only a day with a non-null file array whose length, taken modulo a
                        // stored value, equals a second stored value gets the flag below.
                        if ((int)CalculationDataFileInfoArrayOps.GetLength(DayHoursGetter.Invoke(dayData)) % EmbeddedDataReader.ReadInt32(109260) != EmbeddedDataReader.ReadInt32(109264))
                        {
                            continue;
                        }
                        MarkerHolder33.Invoke(dayData, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(109268));
                        continue;
                    }
                }
                // Reached only by days that fail one of the two date checks, and these get a
                // different stored flag value.
                MarkerHolder33.Invoke(dayData, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(109272));
            }
            // The lists are turned into arrays only after the loop, so each holds its indexes in
            // the order the loop visited them.
            DuneSlot.Invoke(workData, dayFlag);
            Sentinel0482.Invoke(workData, IntListToArray.Invoke(listedDays));
            SingletonHolder09422.Invoke(workData, IntListToArray.Invoke(periodDays));
        }

        /// <summary>
        /// Works on a single day: the one whose index is the last element of the
        /// InstanceHolder13111 collection. If that collection is empty, LastOrDefault yields 0, so
        /// day index 0 is used.
        /// </summary>
        private static void MarkFilesFromPeriodEnd(Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyEmployeeWorkData workData)
        {
            int periodLimit, lastDay;
            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationHourlyDayRelatedDataInInterval dayData;
            MD.PersianDateTime.PersianDateTime periodDate = StaticHolder1492.Invoke(SingletonSlot059.Invoke(workData));
            // The period date is shifted by a stored amount and then turned into an int limit by
            // Sentinel0813. Files whose SingletonHolder136 value is at or above that limit get
            // marked.
            periodDate = SharedInstanceHolder5.Execute(ref periodDate, EmbeddedDataReader.ReadInt32(109280));
            periodLimit = Sentinel0813.Execute(ref periodDate);
            lastDay = System.Linq.Enumerable.LastOrDefault<int>((System.Collections.Generic.IEnumerable<int>)InstanceHolder13111.Invoke(workData));
            dayData = InstanceHolder0584.Invoke(workData, lastDay);
            // Nothing is marked if the day carries the tested flag or if its file array is null or
            // empty.
            if (!SingletonHolder0448.Invoke(dayData, (Dalnoro.SharedConcepts.DalnoroDefinitions.CalculationProcessFlags)EmbeddedDataReader.ReadInt32(109284)))
            {
                if (DayHoursGetter.Invoke(dayData) != null)
                {
                    if (System.Linq.Enumerable.Any<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo>((System.Collections.Generic.IEnumerable<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo>)DayHoursGetter.Invoke(dayData)))
                    {
                        Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo[] files = DayHoursGetter.Invoke(dayData);
                        int index = EmbeddedDataReader.ReadInt32(109288);
                        while (index < (int)CalculationDataFileInfoArrayOps.GetLength(files))
                        {
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationDataFileInfo file = files[index];
                            if (SingletonHolder136.Invoke(file) >= periodLimit)
                            {
                                // The nullable bool always has a value here, never null, and it
                                // comes from the stored integer being nonzero.
                                SingletonHolder12517.Invoke(file, new System.Nullable<bool>(EmbeddedDataReader.ReadInt32(109292) != 0));
                            }
                            index += EmbeddedDataReader.ReadInt32(109296);
                        }
                    }
                }
            }
        }
    }
}
