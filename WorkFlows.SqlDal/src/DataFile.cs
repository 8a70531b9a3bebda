/*
 * Reads and writes an employee's clock punch records through the WFService calls inherited from
 * BaseDAL. Each query builds a Criteria predicate on employee number, the date as an integer
 * Persian date, and the time. It wraps that predicate in a ServicePredicateBuilder and passes it
 * to the service; some results are then matched with branch card records to add a card title and
 * type. Two methods flatten day-level data into DataTables with one numbered column group per
 * punch, and they report the number of groups through a ref MaxCol. The write methods find an
 * existing punch with FindNearDataFile or GetData, send one DtoAttendanceInformation to
 * DataFileSaveAttendance, and turn any exception into a false return with a message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.WorkflowDto;
using WorkFlows.Tools;

namespace WorkFlows.SqlDal
{
    /// <summary>
    /// Holds no state of its own; every method goes through WFService and, for FindNearDataFile,
    /// the WF_Tolerance value on BaseDAL.CurrentParamFile, both reached through the BaseDAL base.
    /// </summary>
    public class DataFile : BaseDAL
    {
        /// <summary>
        /// The owner database is passed straight to BaseDAL, which supplies the service used by
        /// every method here.
        /// </summary>
        public DataFile(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Both time bounds are inclusive, so a punch exactly at startTime or endTime is returned;
        /// if startTime is greater than endTime, no row can satisfy both conditions.
        /// </summary>
        public List<DtoDataFile> GetDataByDateAndAroundTime(int empNo, DateTime date, int startTime, int endTime)
        {

            // Time is compared in the same unit the caller passes, with no conversion, while the
            // DateTime is turned into the integer Persian date stored in Date.
            var criteria = Criteria<DtoDataFile>.True()
                .And(row => row.Emp_No, OperatorEnum.Equal, empNo)
                .And(row => row.Date, OperatorEnum.Equal, date.ConvertToIntPersianDate())
                .And(row => row.Time, OperatorEnum.GreaterThanOrEqual, startTime)
                .And(row => row.Time, OperatorEnum.LessThanOrEqual, endTime);

            var builder = new ServicePredicateBuilder<DtoDataFile>
            {
                Criteria = criteria
            };


            // Any ordering of the returned list comes from the service, since no sort is applied
            // here.
            return this.WFService.DataFileGetList(builder);
        }

        /// <summary>
        /// Looks up the punch at an exact time and returns null when none matches; UpdateByModify
        /// and Delete depend on that null to decide there is nothing to change.
        /// </summary>
        public DtoDataFile GetData(int empNo, DateTime date, int time)
        {
            var criteria = Criteria<DtoDataFile>.True()
                .And(row => row.Emp_No, OperatorEnum.Equal, empNo)
                .And(row => row.Date, OperatorEnum.Equal, date.ConvertToIntPersianDate())
                .And(row => row.Time, OperatorEnum.Equal, time);

            var builder = new ServicePredicateBuilder<DtoDataFile>
            {
                Criteria = criteria
            };

            // If the service returns more than one row for the same employee, date and time, only
            // the first is kept.
            return this.WFService.DataFileGetList(builder).FirstOrDefault();
        }

        /// <summary>
        /// Returns the punch closest to startTime within plus or minus WF_Tolerance minutes, or
        /// null when the window holds nothing.
        /// </summary>
        public DtoDataFile FindNearDataFile(int empNo, DateTime date, int startTime)
        {
            // The rows' Time values are later compared after ToMinute, so startTime is turned into
            // minutes here to put both sides of the distance in the same unit.
            int startTimeInMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(startTime);

            // This builder filters on the employee only; the time window is passed separately as
            // DateTime bounds in the next call.
            var criteria = Criteria<DtoWorkflowEmployeeSummaryInformation>.True()
               .And(c => c.Emp_No, OperatorEnum.Equal, empNo);

            var builderEmployeeInformation = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>
            {
                Criteria = criteria
            };

            // The window is centred on the start time, counted from date; for example, with
            // startTimeInMinutes 480 and WF_Tolerance 10 it runs from date plus 470 minutes to
            // date plus 490 minutes.
            var answerList = this.WFService.DataFileGetListForEmployeesInInterval(builderEmployeeInformation, date.AddMinutes(startTimeInMinutes - BaseDAL.CurrentParamFile.WF_Tolerance), date.AddMinutes(startTimeInMinutes + BaseDAL.CurrentParamFile.WF_Tolerance));

            // An empty or null result ends the search with null, and callers read that as no punch
            // found.
            if (answerList == null || answerList.Count <= 0)
                return null;

            // An exact match on the raw Time value wins before any distance is measured.
            DtoDataFile answer = answerList.FirstOrDefault(c => c.Time.Equals(startTime));

            if (answer != null)
                return answer;

            // Seeds the search with the first row so the loop always has a distance to compare
            // against.
            answer = answerList.First();

            int minute = Math.Abs(answer.Time.ToMinute() - startTimeInMinutes);

            foreach (var row in answerList)
            {
                // The strict greater-than keeps the earlier row on a tie; for example, with a
                // target of 480 and rows at 475 and 485, the row at 475 is kept if it comes first.
                if (minute > Math.Abs(row.Time.ToMinute() - startTimeInMinutes))
                {
                    answer = row;
                    minute = Math.Abs(row.Time.ToMinute() - startTimeInMinutes);
                }
            }

            return answer;
        }

        /// <summary>
        /// Returns the exact punch together with its card title; it returns null when no punch
        /// matches, and StatusTitle is empty when no branch card matches.
        /// </summary>
        public DtoWorkDataDataFileInfo GetDataByDateAndTime(int empNo, DateTime date, short time)
        {
            var criteria = Criteria<DtoDataFile>.True()
                .And(row => row.Emp_No, OperatorEnum.Equal, empNo)
                .And(row => row.Time, OperatorEnum.Equal, time)
                .And(row => row.Date, OperatorEnum.Equal, date.ConvertToIntPersianDate());

            var builder = new ServicePredicateBuilder<DtoDataFile>
            {
                Criteria = criteria
            };

            DtoDataFile dataFileInformation = this.WFService.DataFileGetList(builder).FirstOrDefault();

            if (dataFileInformation == null)
                return null;

            // A punch's Status holds the card number, so the branch card is found by matching
            // Card_No to it.
            var cardCriteria = Criteria<DtoBranchCard>.True()
                .And(row => row.Card_No, OperatorEnum.Equal, dataFileInformation.Status);

            // The Card navigation property is loaded along with each branch card.
            var cardBuilder = new ServicePredicateBuilder<DtoBranchCard>
            {
                Criteria = cardCriteria,
                IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoBranchCard, object>>>
                {
                    q=>q.Card
                }
            };
            // Only the first matching branch card is used for the title.
            var cardInformation = this.WFService.BranchCardGetList(cardBuilder).FirstOrDefault();


            return new DtoWorkDataDataFileInfo
            {

                Emp_No = dataFileInformation.Emp_No,
                Date = dataFileInformation.Date,
                DeviceNumber = dataFileInformation.DeviceNumber,
                Time = dataFileInformation.Time,
                Direction = dataFileInformation.Direction,
                Duration = dataFileInformation.Duration,
                Id = dataFileInformation.Id,
                Modify = dataFileInformation.Modify,
                PrevDay = dataFileInformation.PrevDay,
                Status = dataFileInformation.Status,
                StatusTitle = cardInformation == null ? string.Empty : cardInformation.Title,
            };
        }


        /// <summary>
        /// Returns every punch of the day with StatusTitle set to the formatted time, followed by
        /// the card title when one applies.
        /// </summary>
        public List<DtoWorkDataDataFileInfo> GetDataByEmpNoWithCards(int empNo, DateTime date)
        {
            var criteria = Criteria<DtoDataFile>.True()
                .And(row => row.Emp_No, OperatorEnum.Equal, empNo)
                .And(row => row.Date, OperatorEnum.Equal, date.ConvertToIntPersianDate());

            var builder = new ServicePredicateBuilder<DtoDataFile>
            {
                Criteria = criteria
            };

            // Each card number in the list below comes from the punches returned here.
            List<DtoDataFile> dataFileInformationList = this.WFService.DataFileGetList(builder);

            // All card numbers go into one In filter, so the branch cards for the whole day are
            // fetched in a single call instead of once per punch.
            var cardCriteria = Criteria<DtoBranchCard>.True()
                .And(row => row.Card_No, OperatorEnum.In,
                         dataFileInformationList.Select(c => c.Status).ToList());

            var cardBuilder = new ServicePredicateBuilder<DtoBranchCard>
            {
                Criteria = cardCriteria,
                IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoBranchCard, object>>>
                {
                    q=>q.Card
                }
            };

            var cardInformationList = this.WFService.BranchCardGetList(cardBuilder);


            // A group join with DefaultIfEmpty gives a left join: a punch with no matching card
            // still appears, with x set to null. A punch appears once for each branch card row
            // that shares its card number.
            return (from df in dataFileInformationList
                    join c in cardInformationList on df.Status equals c.Card_No
                    into sr
                    from x in sr.DefaultIfEmpty()
                    select new DtoWorkDataDataFileInfo
                        {
                            // Card number 0 is treated as having no title, so StatusTitle is then
                            // just the formatted time.
                            Emp_No = df.Emp_No,
                            Date = df.Date,
                            DeviceNumber = df.DeviceNumber,
                            Time = df.Time,
                            Direction = df.Direction,
                            Duration = df.Duration,
                            Id = df.Id,
                            Modify = df.Modify,
                            PrevDay = df.PrevDay,
                            Status = df.Status,
                            StatusTitle = df.Time.ToTimeFormat() +
                                         (x == null || x.Card_No == 0 ? string.Empty : x.Title)
                        }).ToList();
        }

        /// <summary>
        /// Passes the same date as both bounds of the interval, so the result covers one day.
        /// </summary>
        public List<DtoDataFile> GetDataByEmpNo(int empNo, DateTime date)
        {
            return this.WFService.DataFileGetListForEmployeeNumbersInInterval(new List<int> { empNo }, date, date);
        }

        /// <summary>
        /// Builds one row per day, with a numbered column group per punch; MaxCol returns the
        /// number of groups, which is never below setMaxColTo when employee data is found.
        /// </summary>
        public DataTable GetDataByEmpNo(int empNo, DateTime fromDate, DateTime toDate, ref int MaxCol, int setMaxColTo = 12)
        {
            // An empty True criteria loads every branch card once, so each day's punches can be
            // matched in memory instead of with a service call per punch.
            var cfCriteria = new ServicePredicateBuilder<DtoBranchCard>
            {
                Criteria = Criteria<DtoBranchCard>.True(),
                IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoBranchCard, object>>>
                {
                    q=>q.Card
                }
            };

            List<DtoBranchCard> cardData = this.WFService.BranchCardGetList(cfCriteria);

            // These fixed columns come first and are filled once per day; the numbered punch
            // columns are added only after MaxCol is known.
            var answer = new DataTable("TblDataFile");

            answer.Columns.Add("Emp_NO", typeof(double));
            answer.Columns.Add("DayName", typeof(string));
            answer.Columns.Add("ShamsiDate", typeof(string));
            answer.Columns.Add("ShamsiDayNo", typeof(string));

            answer.Columns.Add("MorMamTitle", typeof(string));
            answer.Columns.Add("MorMamCardType", typeof(int));
            answer.Columns.Add("MorMamCardNo", typeof(int));
            answer.Columns.Add("MorMamDuration", typeof(int));

            answer.Columns.Add("DayType", typeof(int));

            answer.Columns.Add("OverTime", typeof(string));
            answer.Columns.Add("PrevTime", typeof(string));
            answer.Columns.Add("AfterTime", typeof(string));
            answer.Columns.Add("OutOfWork", typeof(string));

            var builder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>
            {
                Criteria = Criteria<DtoWorkflowEmployeeSummaryInformation>.True()
                    .And(c => c.Emp_No, OperatorEnum.Equal, empNo)
            };

            // The configuration asks for punches, overtime data, other employee info and MorMam
            // data, which are the fields this table reads.
            DtoWorkDataEmployeeWorkInfo employeeWorkProgramm = this.WFService.EmployeeGetDayRelatedDataWithConfig(builder, fromDate, toDate,
                new DtoDataOrganizerConfiguration
                {
                    LoadDataFile = true,
                    LoadOvers = true,
                    LoadEmployeeOtherInfo = true,
                    LoadMorMam = true
                }).FirstOrDefault();


            // With no employee data the table keeps only its fixed columns, and MaxCol keeps
            // whatever value the caller passed in.
            if (employeeWorkProgramm == null)
                return answer;

            // Max runs over DailyInformation, so that list must hold at least one day; an empty
            // list raises an exception here.
            MaxCol = employeeWorkProgramm.DailyInformation.Max(c => c.DataFiles.Count());

            // Raises the column count to the minimum; for example, with the default 12, a busiest
            // day of 5 punches gives 12 groups and a busiest day of 15 gives 15.
            if (MaxCol < setMaxColTo)
                MaxCol = setMaxColTo;

            // Each slot adds five columns with the slot number as a suffix, starting at 1, and the
            // fill loop below uses the same names.
            for (int i = 1; i <= MaxCol; i++)
            {
                answer.Columns.Add("CardType" + i.ToString(), typeof(int));
                answer.Columns.Add("DF" + i.ToString(), typeof(string));
                answer.Columns.Add("CardTitle" + i.ToString(), typeof(string));
                answer.Columns.Add("Duration" + i.ToString(), typeof(string));
                answer.Columns.Add("CardNo" + i.ToString(), typeof(int));
            }
            foreach (var empWorkProgram in employeeWorkProgramm.DailyInformation)
            {

                // Columns left unset in this row stay DBNull, which is how empty slots and missing
                // data appear.
                DataRow dayRow = answer.NewRow();

                dayRow["Emp_NO"] = empNo;
                dayRow["ShamsiDate"] = empWorkProgram.DatePersian;
                dayRow["ShamsiDayNo"] = empWorkProgram.DatePersian.ToPersianDateFormat();

                // The Persian date is converted back to a DateTime to find the weekday, and ShDate
                // then gives the day's name.
                dayRow["DayName"] = ShDate.DayName(ShDate.DayOfWeek(empWorkProgram.DatePersian.ToDateTime()));

                // A missing work program and an Undefined one both give DayType 0; otherwise the
                // enum's integer value is stored.
                if (!empWorkProgram.WorkProgramEnum.HasValue ||
                    empWorkProgram.WorkProgramEnum.Value == Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration.Undefined)
                    dayRow["DayType"] = 0;
                else
                    dayRow["DayType"] = (int)empWorkProgram.WorkProgramEnum;


                if (empWorkProgram.DailyMorMam != null)
                {
                    // MorMam.Type is matched to a branch card number; if no card matches, all four
                    // MorMam columns stay empty even when MorMam data exists.
                    DtoBranchCard tempMorMamCardData = cardData.FirstOrDefault(c => c.Card_No.Equals(empWorkProgram.DailyMorMam.Type));

                    if (tempMorMamCardData != null)
                    {
                        dayRow["MorMamTitle"] = tempMorMamCardData.Title;
                        dayRow["MorMamCardNo"] = empWorkProgram.DailyMorMam.Type;
                        // Assumes the Card navigation is loaded, which the builder at the top of
                        // the method requests.
                        dayRow["MorMamCardType"] = tempMorMamCardData.Card.CardType;
                        dayRow["MorMamDuration"] = empWorkProgram.DailyMorMam.StandardRequestedInDays;
                    }
                }

                if (empWorkProgram.OverCertification != null)
                {
                    if (empWorkProgram.OverCertification.AfterTime.HasValue)
                        dayRow["AfterTime"] = empWorkProgram.OverCertification.AfterTime.Value.ToCompleteTimeFormat();

                    if (empWorkProgram.OverCertification.PrevTime.HasValue)
                        dayRow["PrevTime"] = empWorkProgram.OverCertification.PrevTime.Value.ToCompleteTimeFormat();

                    if (empWorkProgram.OverCertification.OverTime.HasValue)
                        dayRow["OverTime"] = empWorkProgram.OverCertification.OverTime.Value.ToCompleteTimeFormat();

                    // OutOfWork is written only when positive, while the other three are written
                    // whenever they have a value.
                    if (empWorkProgram.OverCertification.OutOfWork > 0)
                        dayRow["OutOfWork"] = empWorkProgram.OverCertification.OutOfWork.ToCompleteTimeFormat();
                }


                // The slot counter restarts for each day, so the first punch of every day goes
                // into slot 1.
                int i = 0;

                foreach (var dataFileInformation in empWorkProgram.DataFiles)
                {
                    i++;

                    // This cap matches the column groups created above; it cannot trigger here
                    // because MaxCol is at least the largest punch count.
                    if (i > MaxCol)
                        break;

                    // Punches whose Status has no branch card still get their time and duration
                    // written below, but their card columns stay empty.
                    DtoBranchCard tempCardData = cardData.FirstOrDefault(c => c.Card_No.Equals(dataFileInformation.Status));

                    if (tempCardData != null)
                    {
                        dayRow["CardType" + i.ToString()] = tempCardData.Card.CardType;
                        dayRow["CardNo" + i.ToString()] = tempCardData.Card_No;

                        // When the punch has a duration, the formatted duration is added to the
                        // title after a fixed Persian connector.
                        if (dataFileInformation.Duration > 0)
                            dayRow["CardTitle" + i.ToString()] = tempCardData.Title + " به مدت " + dataFileInformation.DurationTimeFormatted;
                        else
                            dayRow["CardTitle" + i.ToString()] = tempCardData.Title;
                    }

                    dayRow["DF" + i.ToString()] = dataFileInformation.TimeFormatted;
                    // Duration is always written, including when it is zero, unlike the title
                    // suffix above.
                    dayRow["Duration" + i.ToString()] = dataFileInformation.Duration.ToTimeFormat();
                }

                answer.Rows.Add(dayRow);



            }

            return answer;

        }

        /// <summary>
        /// Builds one row per employee for a single date, with a column group per punch; MaxCol is
        /// set to the largest punch count found.
        /// </summary>
        public DataTable GetDataByDate(DateTime date, string empNo, List<int> sections, ref int MaxCol)
        {
            // MaxCol is reset first, so an early return reports zero punch columns.
            MaxCol = 0;

            var cfCriteria = new ServicePredicateBuilder<DtoBranchCard>
            {
                Criteria = Criteria<DtoBranchCard>.True(),
                IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoBranchCard, object>>>
                {
                    q=>q.Card
                }
            };

            // All branch cards are loaded once and matched in memory, as in the other DataTable
            // method.
            List<DtoBranchCard> cardData = this.WFService.BranchCardGetList(cfCriteria);

            var answer = new DataTable();

            answer.Columns.Add("EmpNo", typeof(double));
            answer.Columns.Add("EmployeeName", typeof(string));

            // An employee matching either the given number or any of the listed sections is
            // included, because the two conditions are joined with Or.
            var builder = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>
            {
                Criteria = Criteria<DtoWorkflowEmployeeSummaryInformation>.True()
                    .And(c => c.Emp_No, OperatorEnum.Equal, empNo)
                    .Or(c => c.Sec_No, OperatorEnum.In, sections)
            };

            // Using date for both bounds limits each employee's DailyInformation to that one day.
            var detailsList = this.WFService.EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(builder, date, date);

            if (detailsList == null)
                return answer;

            // When no employee has a non-null day with a non-null punch list, MaxCol stays 0.
            MaxCol = detailsList.Where(row => row.DailyInformation != null)
                                .SelectMany(row => row.DailyInformation)
                                .Where(row => row.DataFiles != null)
                                .Select(row => row.DataFiles.Count())
                                .DefaultIfEmpty(0)
                                .Max();

            // Each of the four columns per slot is named with the slot number, and the time column
            // also gets it as its caption.
            for (int i = 1; i <= MaxCol; i++)
            {
                DataColumn column = answer.Columns.Add("DF" + i.ToString(), typeof(string));
                column.Caption = i.ToString();
                answer.Columns.Add("DFTitle" + i.ToString(), typeof(string));
                answer.Columns.Add("DFStatus" + i.ToString(), typeof(short));
                answer.Columns.Add("CardType" + i.ToString(), typeof(short));
            }


            foreach (var employeeWorkProgram in detailsList)
            {

                DataRow employeeRow = answer.NewRow();

                employeeRow["EmpNo"] = employeeWorkProgram.Employee.Emp_No;
                employeeRow["EmployeeName"] = employeeWorkProgram.Employee.NameFamily;

                // Only the first day is used, since the request covered a single date.
                var empWorkProgram = employeeWorkProgram.DailyInformation.FirstOrDefault();

                if (empWorkProgram != null)
                {
                    int i = 0;
                    foreach (var dataFileInformation in empWorkProgram.DataFiles)
                    {
                        i++;

                        // This cap cannot trigger because MaxCol is the largest punch count across
                        // all employees.
                        if (i > MaxCol)
                            break;

                        employeeRow["DF" + i.ToString()] = dataFileInformation.TimeFormatted;

                        // A punch with no matching branch card keeps its time but leaves the
                        // title, status and card type columns empty.
                        DtoBranchCard tempCardData = cardData.FirstOrDefault(c => c.Card_No.Equals(dataFileInformation.Status));

                        if (tempCardData != null)
                        {
                            employeeRow["DFTitle" + i.ToString()] = tempCardData.Title;
                            employeeRow["DFStatus" + i.ToString()] = tempCardData.Card_No;
                            employeeRow["CardType" + i.ToString()] = tempCardData.Card.CardType;
                        }

                    }
                }

                answer.Rows.Add(employeeRow);
            }

            return answer;
        }

        /// <summary>
        /// Sets card number cardNo on the punch nearest startHour and returns that punch through
        /// dtoDataFile. When no punch is found it sets cardNo to -1 and returns false.
        /// </summary>
        public bool UpdateTimeStatus(DateTime startDate, short startHour, int empNo, ref short cardNo, ref DtoDataFile dtoDataFile, string duration, ref string msg)
        {
            try
            {
                int durationMinute;

                // Underscores are removed before parsing, and a string that still fails to parse
                // gives a duration of 0 rather than an error.
                int.TryParse(duration.Replace("_", ""), out durationMinute);

                // The nearest punch within the tolerance window is used, so the stored punch may
                // not be at exactly startHour.
                dtoDataFile = this.FindNearDataFile(empNo, startDate, startHour);

                if (dtoDataFile == null)
                {
                    cardNo = -1;
                    return false;
                }

                // The found punch's Id, date, time and PrevDay are sent back unchanged, so only
                // its status and duration change.
                List<DtoAttendanceInformation> dtos = new List<DtoAttendanceInformation>
                {
                    new DtoAttendanceInformation
                    {
                            Emp_No = dtoDataFile.Emp_No,
                            Date = dtoDataFile.Date,
                            Time = dtoDataFile.Time,
                            Status = cardNo,
                            Id = dtoDataFile.Id,
                            Duration = durationMinute,
                            PrevDay = dtoDataFile.PrevDay
                    }
                };

                // Any exception from the service is caught below and returned as false with the
                // message in msg.
                this.WFService.DataFileSaveAttendance(dtos);

                return true;
            }
            catch (Exception ex)
            {
                msg = this.GetExeptionError(ex);
                return false;
            }
        }

        /// <summary>
        /// Clears the card and duration on the punch nearest startHour; it returns false with msg
        /// unchanged when no punch is found.
        /// </summary>
        public bool UpdateZerroTimeStatus(DateTime startDate, short startHour, int empNo, ref string msg)
        {
            try
            {
                DtoDataFile tempDtoDataFile = this.FindNearDataFile(empNo, startDate, startHour);

                if (tempDtoDataFile == null)
                    return false;

                // A punch that already has status 0 counts as success, and nothing is sent to the
                // service.
                if (tempDtoDataFile.Status == 0)
                    return true;

                // Status and Duration are both set to 0; the other fields are copied from the
                // found punch.
                List<DtoAttendanceInformation> dtos = new List<DtoAttendanceInformation>
                {
                    new DtoAttendanceInformation
                    {
                            Emp_No = tempDtoDataFile.Emp_No,
                            Date = tempDtoDataFile.Date,
                            Time = tempDtoDataFile.Time,
                            Status =0,
                            Id = tempDtoDataFile.Id,
                            Duration = 0,
                            PrevDay = tempDtoDataFile.PrevDay
                  }
                };

                this.WFService.DataFileSaveAttendance(dtos);

                return true;
            }
            catch (Exception ex)
            {
                msg = this.GetExeptionError(ex);
                return false;
            }
        }

        /// <summary>
        /// Moves the punch found at exactly oldTime to newTime and sets its status and modify flag.
        /// </summary>
        public bool UpdateByModify(DateTime date, short oldTime, short newTime, int empNo, short status, bool modify, ref string msg)
        {
            try
            {
                var dtoDataFile = this.GetData(empNo, date, oldTime);

                // A missing punch is treated as success, so calling this again after the time has
                // already changed still returns true.
                if (dtoDataFile == null)
                    return true;

                List<DtoAttendanceInformation> dtos = new List<DtoAttendanceInformation>
                {
                    new DtoAttendanceInformation
                    {
                        // Id ties the save to the existing record, while Duration and PrevDay are
                        // kept from it.
                        Emp_No = dtoDataFile.Emp_No,
                        Date = dtoDataFile.Date,
                        Time = newTime,
                        Status = status,
                        Id = dtoDataFile.Id,
                        Duration = dtoDataFile.Duration,
                        PrevDay = dtoDataFile.PrevDay,
                        Modify = modify
                    }
                };

                this.WFService.DataFileSaveAttendance(dtos);

                return true;
            }
            catch (Exception ex)
            {
                msg = this.GetExeptionError(ex);
                return false;
            }
        }

        /// <summary>
        /// Adds a new punch with Id 0 and PrevDay false, with the duration parsed as in
        /// UpdateTimeStatus.
        /// </summary>
        public bool Insert(short status, DateTime date, short time, int empNo, string duration, ref string error)
        {
            try
            {
                int durationMinute;

                int.TryParse(duration.Replace("_", ""), out durationMinute);

                List<DtoAttendanceInformation> dtos = new List<DtoAttendanceInformation>
                {
                    new DtoAttendanceInformation
                    {
                            Emp_No = empNo,
                            Date = date.ConvertToIntPersianDate(),
                            Time = time,
                            Status = status,
                            Id = 0,
                            Duration = durationMinute,
                            PrevDay = false
                    }
                };

                this.WFService.DataFileSaveAttendance(dtos);

                return true;
            }
            catch (Exception ex)
            {
                // A fault whose detail holds only IdentifierNotUnique is treated as success, so
                // inserting a punch that already exists returns true.
                System.ServiceModel.FaultException<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation> fEx = ex as System.ServiceModel.FaultException<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultInformation>;
                if (fEx != null && fEx.Detail.ContainsOnly(Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus.IdentifierNotUnique))
                    return true;

                // Any other exception, including a fault with more than one status, returns false
                // with the message in error.
                error = this.GetExeptionError(ex);
                return false;
            }

        }

        /// <summary>
        /// Returns true when no punch exists at that exact time, so a repeated call succeeds.
        /// </summary>
        public bool Delete(DateTime date, short time, int empNo, ref string msg)
        {
            try
            {
                var dtoDataFile = this.GetData(empNo, date, time);
                
                if (dtoDataFile == null)
                    return true;

                List<DtoAttendanceInformation> dtos = new List<DtoAttendanceInformation>
                {
                    new DtoAttendanceInformation
                    {
                        // Only identifying fields are set and Time is 0; this method relies on
                        // DataFileSaveAttendance receiving the record in this shape.
                        Time = 0,
                        Id = dtoDataFile.Id,
                        Emp_No = empNo,
                        Date = date.ToPersianDateInt()
                    }
                };

                this.WFService.DataFileSaveAttendance(dtos);

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are returned through msg as in the other write methods.
                msg = this.GetExeptionError(ex);
                return false;
            }
        }
    }
}
