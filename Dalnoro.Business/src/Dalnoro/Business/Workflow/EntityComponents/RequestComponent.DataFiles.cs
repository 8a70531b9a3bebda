/*
 * Writes attendance rows for one employee through DataFileComponent, and finds stored rows by
 * employee number, Persian date text and time. InsertDataFile builds a new row from its arguments.
 * UpdateByModify and UpdateZeroTimeStatus first fetch the current row with GetDataFileData, then
 * copy its date, type and zero-charge flag into the row they insert. FindNearDataFile loads the
 * employee's attendance in a window around a start time and picks the closest entry. The writers
 * report errors through a ref string and return a flag read from Workflowsetting routing values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Common;
using Dalnoro.Common.ExtentionsAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Business.Dalnoro.Dto;
using System.ServiceModel;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        /// <summary>
        /// Wraps a single AttendanceInformation in a list and passes it to
        /// DataFileComponent.InsertAttendventData, which takes a list.
        /// </summary>
        public bool InsertDataFile(short status, DateTime date, short time, int empNo, int? duration, ref string error)
        {

            try
            {

                List<AttendanceInformation> dataFileInfo = new List<AttendanceInformation>();
                AttendanceInformation attInfo = new AttendanceInformation();
                attInfo.EmpNo = empNo;
                // The date is stored as Persian date text without slashes, the same form
                // GetDataFileData matches against, so rows written here can be found again by
                // date.
                attInfo.Date = date.ConvertToPersianDateTextWithoutSlash();
                attInfo.Time = time;
                attInfo.StatusCode = status;
                attInfo.Type = (int)DalnoroType.OtherType;
                // A null duration is stored as 0.
                attInfo.Duration = duration.GetValueOrDefault();
                // The zero-charge flag is true only when the ZeroTimeCharge setting is exactly 1.
                attInfo.ZeroCharge = (Workflowsetting.ZeroTimeCharge==1);
                dataFileInfo.Add(attInfo);

                using (var component = new DataFileComponent(this.Staff, this.Workspace))
                    component.InsertAttendventData(dataFileInfo);
                // The result depends only on whether DataSource is the DataFile route. The catch
                // block returns the same comparison, so callers must read error to tell success
                // from failure.
                return Workflowsetting.DataSource == (short)DataFileRoute.DataFile;
            }
            catch(Exception ex)
            {
                // A FaultException whose detail status is Failed returns without setting error.
                // Any other exception has its message copied into error.
                var fe = ex as FaultException<OperationResultInformation>;
                if (fe != null)
                {
                    if (fe.Detail.ResultStatus == OperationResultStatus.Failed)
                        return Workflowsetting.DataSource == (short)DataFileRoute.DataFile;
                }

                error = ExceptionMessageHandler.GetExceptionMessage(ex);
                return Workflowsetting.DataSource == (short)DataFileRoute.DataFile;
            }
            
        }

        /// <summary>
        /// Finds the row stored at oldTime and writes a copy of it with newTime and the given
        /// status. Employee, date, type, duration and zero-charge flag come from the stored row.
        /// </summary>
        public bool UpdateByModify(DateTime date, short oldTime, short newTime, int empNo, short status, bool modify,  ref string msg) //dataFile edit
        {
            try
            {
                DtoDataFile dto = GetDataFileData(empNo, date, oldTime);

                // When no row exists at oldTime, nothing is written and msg is left unchanged.
                if (dto == null)
                    return Workflowsetting.ServiceSource == (short)DataFileRoute.ServiceData;

                List<AttendanceInformation> dataFileInfo = new List<AttendanceInformation>();
                AttendanceInformation attInfo = new AttendanceInformation();
                attInfo.EmpNo = dto.Emp_No;
                attInfo.Date = dto.Date;
                attInfo.Time = newTime;
                attInfo.StatusCode = status;
                attInfo.Type = dto.Status.Integrative_Code;
                attInfo.Duration = dto.Duration;
                attInfo.ZeroCharge = dto.Status.ZeroCharge;
                dataFileInfo.Add(attInfo);

                using (var component = new DataFileComponent(this.Staff, this.Workspace))
                    component.InsertAttendventData(dataFileInfo);
                return Workflowsetting.DataSource == (short)DataFileRoute.DataFile;
            }
            catch (Exception ex)
            {
                msg = ExceptionMessageHandler.GetExceptionMessage(ex);
                // Failures return the ServiceSource check, not the DataSource check used on
                // success.
                return Workflowsetting.ServiceSource == (short)DataFileRoute.ServiceData;
            }
        }

        /// <summary>
        /// Matches rows on all three fields with equality and converts the first match to the DTO.
        /// The date is compared as Persian text without slashes.
        /// </summary>
        public DtoDataFile GetDataFileData(int empNo, DateTime date, int time)
        {
            ServicePredicateBuilder<DataFile> p = new ServicePredicateBuilder<DataFile>();

            p.Criterias.Add(new Criteria<DataFile>()
                                .And<int>(x => x.Emp_No, OperatorEnum.Equal, empNo)
                                .And<int>(x => x.Date, OperatorEnum.Equal, date.ConvertToPersianDateTextWithoutSlash())
                                .And<int>(x => x.Time, OperatorEnum.Equal, time)
                            );

            using (var component = new DataFileComponent(this.Staff, this.Workspace))
                return component.Find(p).FirstOrDefault().ConvertObject<DataFile, DtoDataFile>();
        }

        /// <summary>
        /// Rewrites the row stored at startDate/StartTime with a fixed sickness status code and a
        /// duration parsed from text. Time and type are kept from the stored row.
        /// </summary>
        public bool UpdateZeroTimeStatus(DateTime startDate, short StartTime, short endTime, int empNo, string duration, int status, ref string msg)
        {
            int int_duration = 0;
            try
            {
                DtoDataFile dto = GetDataFileData(empNo, startDate, StartTime);

                if (dto == null)
                    return Workflowsetting.ServiceSource == (short)DataFileRoute.ServiceData;

                // A stored row whose Time is 0 is left as is, and the method returns early.
                if (dto.Time == 0)
                    return Workflowsetting.ServiceSource == (short)DataFileRoute.ServiceData;

                // Underscores are removed before parsing, so "1_30" becomes 130. Text that still
                // fails to parse leaves the duration at 0. A null duration throws here and ends in
                // the catch block, which fills msg.
                int.TryParse(duration.Replace("_", string.Empty), out int_duration);
                List<AttendanceInformation> dataFileInfo = new List<AttendanceInformation>();
                AttendanceInformation attInfo = new AttendanceInformation();
                attInfo.EmpNo = dto.Emp_No;
                attInfo.Date = dto.Date;
                attInfo.Time = dto.Time;
                // The status code is always ZeroCharge.Sickness.
                attInfo.StatusCode = (short)ZeroCharge.Sickness;
                attInfo.Type = dto.Status.Integrative_Code;
                attInfo.Duration = int_duration;
                attInfo.ZeroCharge = dto.Status.ZeroCharge;
                dataFileInfo.Add(attInfo);

                using (var component = new DataFileComponent(this.Staff, this.Workspace))
                    component.InsertAttendventData(dataFileInfo);
                return Workflowsetting.DataSource == (short)DataFileRoute.DataFile;
            }
            catch (Exception ex)
            {
                msg = ExceptionMessageHandler.GetExceptionMessage(ex);
                return Workflowsetting.ServiceSource == (short)DataFileRoute.ServiceData;
            }
        }

        /// <summary>
        /// Returns the row with exactly this start time if one exists. Otherwise it returns the row
        /// closest in minutes within branchConfig.NearTimeRange. It returns null when the window
        /// holds no rows.
        /// </summary>
        public DtoDataFile FindNearDataFile(int empNo, DateTime date, int startTime)
        {
            var startminutes = startTime.ConvertToShortTimeMinute();

            // The window runs from startminutes − NearTimeRange to startminutes + NearTimeRange
            // minutes after date. With 480 and a range of 30, that is minutes 450 to 510.
            DateTime startDate = date.AddMinutes(startminutes - this.branchConfig.NearTimeRange);
            DateTime endDate = date.AddMinutes(startminutes + this.branchConfig.NearTimeRange);

            var p = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>();
            p.Criterias.Add(new Criteria<DtoWorkflowEmployeeSummaryInformation>()
                                .And<int>(c => c.Emp_No, OperatorEnum.Equal, empNo)
                            );
            
            var list = this.GetAttendanceList(p, startDate, endDate).ConvertList<DataFile, DtoDataFile>();
            if (CollectionHelper.IsCollectionNullOrEmpty<DtoDataFile>(list))
                return null;

            DtoDataFile retVal = null;
            // An exact match on the raw Time value skips the distance search.
            retVal = list.FirstOrDefault(i=> i.Time==startTime);
            if (retVal != null)
                return retVal;

            retVal = list.First();
            var diffHours = ( Math.Abs((retVal.Time.ConvertToShortTimeMinute())-startminutes));
             
            // The scan keeps the smallest absolute minute distance. The comparison is strict, so
            // on a tie the earlier row in the list wins. For example, with a start of 480 and rows
            // at 470 and 490, the row at 470 is kept.
            foreach (var row in list)
            {
                if (diffHours > Math.Abs((row.Time.ConvertToShortTimeMinute()) - startminutes))
                {
                    retVal = row;
                    diffHours = Math.Abs((row.Time.ConvertToShortTimeMinute()) - startminutes);
                }
            }

            return retVal;
        }

       
    }
}
