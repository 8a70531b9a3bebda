/*
 * Turns a list of hourly employee work-data items into a DataTable named "Karkerd", with one row
 * per item. Four fixed columns hold the employee id, personnel code and Persian year and month.
 * Errors and Flags columns follow, then one column for each branch card whose source branch type
 * is 1. A card with a non-None Rs type also gets a second "R2T" column. BuildErrorsAndFlags
 * decides each row's content: a row with an error gets only its employee id and error code, and
 * any other row gets its flags, identity fields and one minute value per card.
 */
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Transactions;
using System.Data;
using Dalnoro.ExternalResouces.Dalnoro;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{

    public partial class NewCalculationEngineComponent : Shared.Components.NewBaseComponent
    {



        /// <summary>
        /// تبدیل اطلاعات یک داده‌کار به یک ردیف در جدول ارائه
        /// </summary>
        private static DataTable BuildCalculationTable(
            List<NewCalculationHourlyEmployeeWorkData> ewds, List<NewBranchCard> branchCards)
        {
            // The table name is set here, once, and names the table for whatever consumes the
            // returned DataTable.
            var dt = new DataTable { TableName = "Karkerd" };

            // The four fixed columns are typed, so each value written to them must convert to int
            // or long, or the assignment throws.
            dt.Columns.Add(new DataColumn("Emp_No", typeof(int)));
            // Pers_No is a long because it receives the Code of the item's mission info, further
            // down.
            dt.Columns.Add(new DataColumn("Pers_No", typeof(long)));
            // Year and Month hold Persian-calendar values, not Gregorian ones, because the date is
            // converted with ToPersianDateTime before they are read.
            dt.Columns.Add(new DataColumn("Year", typeof(int)));
            dt.Columns.Add(new DataColumn("Month", typeof(int)));


            // A DataColumn created without a type defaults to string, so the integer error code
            // and the comma-joined flag list are both stored as text.
            dt.Columns.Add(new DataColumn("Errors"));
            dt.Columns.Add(new DataColumn("Flags"));

            // This filter must stay identical to the one in the row loop: a card reaching the row
            // switch without its column would make the DataRow indexer throw when the value is
            // assigned.
            foreach (var card in branchCards.Where(c => c.SourceBranchTypeId == 1))
            {
                // Each column is named after the card number, so card number 7 gives
                // "CardNumber7". If two filtered cards share a number, Add throws
                // DuplicateNameException.
                dt.Columns.Add(new DataColumn($"CardNumber{card.CardNumber}"));
                // The extra column is added only for cards whose RsTypeId is not None, so the set
                // of columns depends on the card list as well as on the card numbers.
                if (card.RsTypeId != RsTypeEnumeration.None)
                {
                    dt.Columns.Add(new DataColumn($"R2TCardNumber{card.CardNumber}"));
                }
            }


            // An empty list returns a table that has all its columns but no rows.
            foreach (var ewd in ewds)
            {
                // The row is added to the table before it is filled; assigning values after Add
                // still updates the stored row.
                var row = dt.NewRow();
                dt.Rows.Add(row);

                // Emp_No is the one column filled for every item, including items that carry an
                // error, so each row can be traced back to its employee.
                row["Emp_No"] = ewd.EmployeeId;

                // This single call decides both branches below: an error code takes precedence,
                // and the flags are read only when no error is present.
                var errorsflags = BuildErrorsAndFlags(ewd);

                var errors = errorsflags.Errors;
                // When an error exists, the row keeps DBNull in Pers_No, Year, Month, Flags and
                // every card column, and only the numeric error code is written.
                if (errors.HasValue)
                {
                    row["Errors"] = (int)errors;
                }
                else
                {
                    if (errorsflags.HasFlags())
                    {
                        // Flags are written as their integer values joined by commas, so flags
                        // with values 2 and 5 give the text "2,5". Without flags, the column stays
                        // DBNull.
                        row["Flags"] = string.Join(",", errorsflags.Flags.Select(f => (int)f).ToArray());
                    }


                    // Pers_No comes from the mission info's Code, not from the employee id written
                    // to Emp_No.
                    row["Pers_No"] = ewd.GetMissionInfo().Code;
                    // The same date is converted twice, once for the year and once for the month,
                    // so both columns describe the same Persian date.
                    row["Year"] = ewd.GetTarikh().ToPersianDateTime().Year;
                    row["Month"] = ewd.GetTarikh().ToPersianDateTime().Month;

                    foreach (var branchCard in branchCards.Where(c => c.SourceBranchTypeId == 1))
                    {

                        var branchCode = $"CardNumber{branchCard.CardNumber}";

                        string r2tBranchCode = string.Empty;

                        if (branchCard.RsTypeId != RsTypeEnumeration.None)
                        {
                            r2tBranchCode = $"R2TCardNumber{branchCard.CardNumber}";
                        }


                        // The card number is cast to CardNumberEnumeration, and each metric case
                        // writes the BankMinute of the matching accessor on the hourly active
                        // data. A card number of JobHour, for example, stores
                        // GetJobHour().BankMinute in that card's column.
                        switch ((CardNumberEnumeration)branchCard.CardNumber)
                        {
                            case CardNumberEnumeration.JobHour:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetJobHour().BankMinute;
                                break;
                            case CardNumberEnumeration.MorningShow:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetMorningShow().BankMinute;
                                break;
                            case CardNumberEnumeration.EveningShow:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetEveningShow().BankMinute;
                                break;
                            case CardNumberEnumeration.MorningShortfall:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetMorningShortfallFromWork().BankMinute;
                                break;
                            case CardNumberEnumeration.EveningShortfall:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetEveningShortfallFromWork().BankMinute;
                                break;
                            case CardNumberEnumeration.TrueJobHour:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetTrueJobHour().BankMinute;
                                break;
                            case CardNumberEnumeration.HourlyRule_Holiday:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetHourlyRule_Holiday().BankMinute;
                                break;
                            case CardNumberEnumeration.HourlyRule_Friday:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetHourlyRule_Friday().BankMinute;
                                break;
                            case CardNumberEnumeration.HourlyRule_Other:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetHourlyRule_Other().BankMinute;
                                break;
                            case CardNumberEnumeration.DailyRule_Friday:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetDailyRule_Friday().BankMinute;
                                break;
                            case CardNumberEnumeration.JobHour200:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetJobHour200().BankMinute;
                                break;
                            case CardNumberEnumeration.MaxShow:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetMaxShow().BankMinute;
                                break;
                            case CardNumberEnumeration.JobHour_SatToThu:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetJobHour_SatToThu().BankMinute;
                                break;
                            case CardNumberEnumeration.LeavingForOfficialWork:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetLeavingForOfficialWork().BankMinute;
                                break;
                            case CardNumberEnumeration.LeavingForOfficialWorkInHolidays:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetLeavingForOfficialWorkInHolidays().BankMinute;
                                break;
                            case CardNumberEnumeration.LeavingForOfficialWorkInFriday:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetLeavingForOfficialWorkInFriday().BankMinute;
                                break;
                            case CardNumberEnumeration.LeavingForOfficialWorkInAfterOfficialHours:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetLeavingForOfficialWorkInAfterOfficialHours().BankMinute;
                                break;
                            case CardNumberEnumeration.LeavingForOfficialWorkInDurAnBeyond:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetLeavingForOfficialWorkInDurAnBeyond().BankMinute;
                                break;
                            case CardNumberEnumeration.LeavingForPersonalMission:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetLeavingForPersonalMission().BankMinute;
                                break;
                            case CardNumberEnumeration.AbsentMinutes:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetAbsentMinutes().BankMinute;
                                break;
                            case CardNumberEnumeration.AttendingInWorkPlace:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetAttendingInWorkPlace().BankMinute;
                                break;
                            case CardNumberEnumeration.AttendingInWorkPlaceMinBalance:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetAttendingInWorkPlaceMinBalance().BankMinute;
                                break;
                            // The two MinBalanceCensored cards read from GetMinHourlyRule_Other
                            // and GetMinJobHour, whose names differ from the enum member names, so
                            // a change to either side must keep this pairing.
                            case CardNumberEnumeration.MinBalanceCensoredHourlyRule_Other:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetMinHourlyRule_Other().BankMinute;
                                break;
                            case CardNumberEnumeration.MinBalanceCensoredJobHour:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetMinJobHour().BankMinute;
                                break;
                            case CardNumberEnumeration.LeavingForOfficialInMissionWork:
                                row[branchCode] = ewd.GetHourlyEmployeeActiveData().GetLeavingForOfficialInMissionWork().BankMinute;
                                break;
                            // Error and flag card numbers produce no minute value here. Like any
                            // number that matches no case, they fall through to default and store
                            // 0, so every filtered card column in a row without an error gets a
                            // value.
                            case CardNumberEnumeration.Err_NA:
                            case CardNumberEnumeration.Flg_MissingIn:
                            case CardNumberEnumeration.Err_MissingIn:
                            case CardNumberEnumeration.Flg_MissingOut:
                            case CardNumberEnumeration.Err_MissingOut:
                            case CardNumberEnumeration.Flg_NotWorkDay:
                            case CardNumberEnumeration.Err_NotWorkDay:
                            case CardNumberEnumeration.Err_NoWorkSchedule:
                            case CardNumberEnumeration.Flg_ErrorInWorkSchedule:
                            case CardNumberEnumeration.Flg_WeeklyHoliday:
                            case CardNumberEnumeration.Err_WeeklyHoliday:
                            case CardNumberEnumeration.Err_PersonnelImportingError:
                            case CardNumberEnumeration.Flg_MissingCard:
                            case CardNumberEnumeration.Flg_MissingInCorrected:
                            case CardNumberEnumeration.Flg_MissingOutCorrected:
                            case CardNumberEnumeration.Flg_MissingInOutCorrected:
                            case CardNumberEnumeration.Err_PersonnelImportingError_MaxReachedForMealCards:
                            case CardNumberEnumeration.Err_PersonnelImportingError_MaxReachedForOutermostDoorCards:
                            case CardNumberEnumeration.Err_PersonnelImportingError_MaxReachedForInnermostDoorCards:
                            case CardNumberEnumeration.Err_PersonnelImportingError_MaxReachedForParkingDoorCards:
                            case CardNumberEnumeration.Err_WorkScheduleSuggestion:
                            case CardNumberEnumeration.Err_PlaceOfEmploymentMissing:
                            case CardNumberEnumeration.Err_ProcessDateMalfunctioning:
                            case CardNumberEnumeration.Err_MissingCard:
                            case CardNumberEnumeration.Flg_MissingInOut:
                            case CardNumberEnumeration.Err_MissingInOut:
                            case CardNumberEnumeration.Err_MealCardHasNoInCard:
                            case CardNumberEnumeration.Err_WorkScheduleOutOfRange:
                            case CardNumberEnumeration.Err_NecessaryRelatedObjectsAreMissing:
                            default:

                                row[branchCode] = 0;
                                break;
                        }
                    }
                }
            }

            // The caller receives the whole table. Its column set depends only on branchCards, and
            // its row count always equals the number of items in ewds.
            return dt;
        }
    }
}
