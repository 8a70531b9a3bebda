/*
 * Checks attendance records before import, filters stored log data files, and turns device
 * flash-file bytes into an import summary. ReadFromFlashFile picks a reader by file type. The text
 * reader parses each line into an attendance record and hands it to ProcessDataFile. It tallies
 * successes and failures from the returned status, and tracks the smallest and largest record Id
 * among accepted records. Those two Ids become the MinTime and MaxTime of the result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.ServiceModel;
using System.Data.Entity;
using System.Transactions;
using LinqKit;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.SharedConcepts.Helpers;
using Dalnoro.Common;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;
using Dalnoro.ExternalResouces;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DataFileComponent : BaseComponent
    {
        /// <summary>
        /// Throws on a null record. It also throws when InOutStatus is above 3 but not 4 or 5, or
        /// when MealStatus is not 1 or 2. For example, InOutStatus 2 passes the first check and
        /// InOutStatus 6 fails it.
        /// </summary>
        static void ValidateAttendanceTimes(AttendanceInformation attendanceInformation)
        {
            if (attendanceInformation == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.DataIsNotReachable);
            }
            // Values 3 and below skip the 4-or-5 check entirely, so only values above 3 are
            // restricted.
            if (attendanceInformation.InOutStatus > 3)
            {
                if (!attendanceInformation.InOutStatus.In_(4, 5))
                {
                    string strMsg = ExternalResourcesHelper.GetString("MsgMealStatusIsInProperly", EmployeeInformationComponent.StringsCulture);
                    throw new InputParameterValidationException(OperationResultStatus.InvalidParameters,
                        string.Format(CultureInfo.CurrentCulture, strMsg, "OldTime", 4
                        , 5, attendanceInformation.InOutStatus));
                }
            }
            // Success exits here; falling through always ends in the MealStatus error below.
            if (attendanceInformation.MealStatus.In_(1, 2))
            {
                return;
            }
            string strMsg2 = ExternalResourcesHelper.GetString("MsgMealStatusIsInProperly", EmployeeInformationComponent.StringsCulture);
            throw new InputParameterValidationException(OperationResultStatus.InvalidParameters,
                        string.Format(CultureInfo.CurrentCulture, strMsg2, "Time", 1
                        , 2, attendanceInformation.MealStatus));
        }

        /// <summary>
        /// Requires InOutStatus of 4 or 5, then requires MealReserveTypeId to be among the allowed
        /// card numbers. A LiveAroundMainCourse card whose metadata CardType is 1 is accepted
        /// without consulting the list.
        /// </summary>
        static void ValidateOldTimeCardNumbers(AttendanceInformation attendanceInformation, CardNumberEnumeration[] cardNumbers)
        {
            if (!attendanceInformation.InOutStatus.In_(4, 5))
            {
                string strMsg = ExternalResourcesHelper.GetString("MsgMealStatusIsInProperly", EmployeeInformationComponent.StringsCulture);
                throw new InputParameterValidationException(OperationResultStatus.InvalidParameters,
                            string.Format(CultureInfo.CurrentCulture, strMsg, "OldTime", 4
                            , 5, attendanceInformation.InOutStatus));
            }

            // The early return applies only when both conditions hold; any other type of card with
            // CardType 1 still goes through the list check.
            if ((int)ReflectionHelper.GetAttribute<CardMetadataAttribute>(attendanceInformation.MealReserveTypeId).CardType == 1)
            {
                if (attendanceInformation.MealReserveTypeId == CardNumberEnumeration.LiveAroundMainCourse)
                {
                    return;
                }
            }

            // With an empty cardNumbers array, All returns true, so every card that did not return
            // early is rejected.
            if (cardNumbers.All(p => p != attendanceInformation.MealReserveTypeId))
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidParameter);
            }
        }

        /// <summary>
        /// Runs the same checks, in the same order, as ValidateOldTimeCardNumbers.
        /// </summary>
        static void ValidateTimeCardNumbers(AttendanceInformation attendanceInformation, CardNumberEnumeration[] cardNumbers)
        {
            if (!attendanceInformation.InOutStatus.In_(4, 5))
            {
                string strMsg = ExternalResourcesHelper.GetString("MsgMealStatusIsInProperly", EmployeeInformationComponent.StringsCulture);
                throw new InputParameterValidationException(OperationResultStatus.InvalidParameters,
                            string.Format(CultureInfo.CurrentCulture, strMsg, "OldTime", 4
                            , 5, attendanceInformation.InOutStatus));
            }

            if ((int)ReflectionHelper.GetAttribute<CardMetadataAttribute>(attendanceInformation.MealReserveTypeId).CardType == 1)
            {
                if (attendanceInformation.MealReserveTypeId == CardNumberEnumeration.LiveAroundMainCourse)
                {
                    return;
                }
            }

            // MealReserveTypeId must equal at least one entry of cardNumbers, or the call throws.
            if (cardNumbers.All(p => p != attendanceInformation.MealReserveTypeId))
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidParameter);
            }
        }

        /// <summary>
        /// A null predicate is rejected before any query is built.
        /// </summary>
        internal List<LogDataFile> GetLogDataFiles(Expression<Func<LogDataFile, bool>> predicate)
        {
            if (predicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidParameters);
            }
            // LinqKit's Expand inlines invoked sub-expressions so Entity Framework can translate
            // the predicate to SQL. ToList runs the query immediately.
            return this.Database.LogDataFile.Where(predicate.Expand()).ToList();
        }

        /// <summary>
        /// Any file type not listed falls to the default branch and returns null, so callers must
        /// handle a null result.
        /// </summary>
        public FileDataResult ReadFromFlashFile(byte[] bytesOfFile, DeviceFileTypeEnumeration fileType)
        {
            switch (fileType)
            {
                case DeviceFileTypeEnumeration.CardsLogs:
                    return this.ReadTextFlashFile(bytesOfFile);

                case DeviceFileTypeEnumeration.SignalReceivings:
                    return this.BuildFileDataResult(bytesOfFile);

                case DeviceFileTypeEnumeration.WithoutCardLogs:
                    return ImportTextData(bytesOfFile);

                // These three types share one parser, which receives fileType to tell them apart.
                case DeviceFileTypeEnumeration.WorkShiftLogs:
                case DeviceFileTypeEnumeration.GroupChanged:
                case DeviceFileTypeEnumeration.CardNotInSystem:
                    return ParseDeviceFile(bytesOfFile, fileType);

                case DeviceFileTypeEnumeration.DeviceRestart:
                    return ImportExcelData(bytesOfFile);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Import failures never stop the loop; each bad line only increments FauledImport.
        /// </summary>
        private FileDataResult ReadTextFlashFile(byte[] bytesOfFile)
        {
            int? min = null, max = null;

            var result = new FileDataResult();

            // The bytes go through a uniquely named temporary file in the current working
            // directory so that ReadAllLines can split them into lines. The file is deleted before
            // any line is processed.
            var dataFile = Guid.NewGuid().ToString() + ".txt";
            System.IO.File.WriteAllBytes(dataFile, bytesOfFile);

            var lines = System.IO.File.ReadAllLines(dataFile);
            System.IO.File.Delete(dataFile);

            foreach (var strLine in lines)
            {
                try
                {
                    // Splitting on single spaces leaves empty tokens wherever spaces repeat; the
                    // filter drops them before parsing.
                    var array = strLine.Split(new[] { ' ' });
                    var mainAttendance = ParseDataFile(array.Where(p => !p.IsNullOrEmpty()).ToArray());

                    if (mainAttendance != null)
                    {
                        var requestResult = ProcessDataFile(mainAttendance, false, false);
                        // DuplicatedRequest and MaximumRequestCountExceed count as successful
                        // imports, as well as SucceedOperation.
                        if (requestResult == OperationResultStatus.SucceedOperation
                            || requestResult == OperationResultStatus.DuplicatedRequest
                            || requestResult == OperationResultStatus.MaximumRequestCountExceed)
                        {
                            result.SucceedImport += 1;
                        }
                        else
                        {
                            result.FauledImport += 1;
                        }

                        // This status set differs from the success set. PersonnelIsNotFound counts
                        // as a failure yet still widens the Id range, while
                        // MaximumRequestCountExceed counts as a success but does not. For example,
                        // accepted Ids 5, 3 and 7 give min 3 and max 7.
                        if (requestResult == OperationResultStatus.SucceedOperation
                            || requestResult == OperationResultStatus.PersonnelIsNotFound
                            || requestResult == OperationResultStatus.DuplicatedRequest)
                        {
                            if (!min.HasValue)
                            {
                                min = mainAttendance.Id;
                            }
                            else if (min.Value > mainAttendance.Id)
                            {
                                min = mainAttendance.Id;
                            }

                            if (!max.HasValue)
                            {
                                max = mainAttendance.Id;
                            }
                            else if (max.Value < mainAttendance.Id)
                            {
                                max = mainAttendance.Id;
                            }
                        }
                    }
                    else
                    {
                        // A line that parses to null counts as a failure without being processed.
                        result.FauledImport += 1;
                    }
                }
                catch
                {
                    result.FauledImport += 1;
                }
            }

            // If no line reached the range-tracking branch, MinTime and MaxTime are left unset.
            if (min.HasValue)
            {
                // The integer Id is parsed as a Persian date and converted to a DateTime.
                result.MinTime = PersianDateTime.Parse(min.Value).ToDateTime();
            }

            if (max.HasValue)
            {
                result.MaxTime = PersianDateTime.Parse(max.Value).ToDateTime();
            }
            return result;
        }
    }
}
