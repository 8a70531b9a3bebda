/*
 * Builds an in-memory ADO.NET table of monthly work results, with one row for each employee
 * work-data entry. The schema comes first: a fixed set of named columns, then one or two columns
 * for each card in the card list, then an extra column when a card B is present. Each row is then
 * filled from its work data. BuildEmployeeErrorsAndFlags decides whether a row gets only an error
 * code or the full set of values. Both loops walk the same card list, so the per-card column names
 * built in the row loop match the ones created in the schema loop.
 */
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// Static and free of shared state, so each call returns a new table that the caller owns.
        /// An empty empWorkDatas list gives a table with columns and no rows. An empty cards list
        /// gives only the fixed columns, with no CardNumber columns and no Peldavia_Prsnt column.
        /// </summary>
        private static DataTable BuildCalculationDataTable(List<CalculationEmployeeWorkData> empWorkDatas, List<BranchCard> cards)
        {
            // Callers read values by column name, so the table name and every column name here
            // form the output contract.
            DataTable Kresult = new DataTable("Karkerd");
            // All fixed columns hold int except Errors, Flags and Ez_Type, which hold strings. The
            // row loop writes values by name string, not through these DataColumn variables, so
            // renaming a column here also means renaming the matching string below.
            var SEmp_No = Kresult.Columns.Add("Emp_No", typeof(int));
            var SPEmp_No = Kresult.Columns.Add("Pers_No", typeof(int));
            var SYear = Kresult.Columns.Add("Year", typeof(int));
            var SMonth = Kresult.Columns.Add("Month", typeof(int));
            var SCards_No = Kresult.Columns.Add("Sec_No", typeof(int));
            // Errors is a string column, but the row loop writes an integer result code into it,
            // and the DataRow converts that value on assignment.
            var SErrors = Kresult.Columns.Add("Errors", typeof(string));
            var SFlags = Kresult.Columns.Add("Flags", typeof(string));
            var SEz_Type = Kresult.Columns.Add("Ez_Type", typeof(string));
            var SMazad_Time = Kresult.Columns.Add("Mazad_Time", typeof(int));
            var SMazad_TimeR = Kresult.Columns.Add("Mazad_TimeR", typeof(int));
            var SMazad_TimeRz = Kresult.Columns.Add("Mazad_TimeRz", typeof(int));
            var SCalenNormalDaysCount = Kresult.Columns.Add("CalenNormalDaysCount", typeof(int));
            var SCalenRamezanDaysCount = Kresult.Columns.Add("CalenRamezanDaysCount", typeof(int));
            var SEzafeJobran = Kresult.Columns.Add("EzafeJobran", typeof(int));
            var Sabs2mor = Kresult.Columns.Add("Abs_2_Mor", typeof(int));
            var SKIncWork = Kresult.Columns.Add("K_Inc_Work", typeof(int));
            var SRNotEmp = Kresult.Columns.Add("R_Not_Emp", typeof(int));
            var SAbs2Null = Kresult.Columns.Add("Abs2Null", typeof(int));
            var SMor2Null = Kresult.Columns.Add("Mor2Null", typeof(int));
            var SDelayFloatingTime = Kresult.Columns.Add("DelayFloatingTime", typeof(int));
            var SHurryFloatingTime = Kresult.Columns.Add("HurryFloatingTime", typeof(int));
            var SEzHozoor = Kresult.Columns.Add("EzHozoor", typeof(int));
            var SMor2Bh = Kresult.Columns.Add("Mor2Bh", typeof(int));
            var SEstehDayTime = Kresult.Columns.Add("EstehDayTime", typeof(int));
            var SKasrMazad = Kresult.Columns.Add("KasrMazad", typeof(int));

            // Adds one column per card, named from the card's numeric value, so card number 5
            // becomes "CardNumber5". DataColumnCollection rejects a second column with the same
            // name, so the list must not hold two cards with the same card number.
            foreach (var card in cards)
            {
                // R2 cards get Int16 columns and all other types get int columns. For an R2 card,
                // a value outside -32768..32767 (for example 40000) cannot be stored when the row
                // is filled, while an int column would accept it.
                var cardType = card.CardType == RsTypeEnumeration.R2 ? typeof(Int16) : typeof(int);

                var cardNumberName = $"CardNumber{(int)card.CardNumber}";
                var c = Kresult.Columns.Add(cardNumberName, cardType);

                // Every card whose type is not Normal, not only R2, gets a companion R2T column
                // with the same name suffix and the same type as its main column.
                if (card.CardType != RsTypeEnumeration.Normal)
                {
                    var r2tCardNumberName = $"R2TCardNumber{(int)card.CardNumber}";
                    var r2tC = Kresult.Columns.Add(r2tCardNumberName, cardType);
                }
            }

            // Checks only whether any card B is present, so at most one Peldavia_Prsnt column is
            // added, however many B cards the list holds.
            if (cards.Any(x => (CardNumberEnumeration)x.CardNumber == CardNumberEnumeration.B))
            {
                var peldaviaPrsnt = Kresult.Columns.Add("Peldavia_Prsnt", typeof(Int16));
            }

            // Rows are created in the order of empWorkDatas. Each entry gives exactly one row,
            // even when it carries an error.
            foreach (var empWorkData in empWorkDatas)
            {
                // The row is attached to the table before any value is set. Values written
                // afterwards still land in it, and any column never assigned keeps DBNull.
                var row = Kresult.NewRow();
                Kresult.Rows.Add(row);
                row["Emp_No"] = empWorkData.EmpNo;

                // The result of this call chooses one of two paths. With an operation result, the
                // row records only the error. Without one, the row gets the full set of values.
                var flags = BuildEmployeeErrorsAndFlags(empWorkData);

                // On the error path, only Emp_No and Errors are filled. Pers_No, Year, Month,
                // Flags and every card column stay DBNull, so consumers must treat a non-null
                // Errors value as marking a row with no work figures.
                if(flags.OperationResult.HasValue)
                    row["Errors"] = (int) flags.OperationResult.Value;
                else
                {
                    // Flags are written only when ProcessFlags is set, and otherwise stay DBNull.
                    // Each flag is cast to its integer code and the codes are joined with commas,
                    // so flags with codes 3 and 7 give "3,7".
                    if (flags.ProcessFlags)
                    {
                        row["Flags"] = string.Join(",",
                              flags.CalculationProcessFlags.Select(
                                  x => (int)x).ToArray());
                    }

                    // The raw employee value is cast to the enum before it is stored, and the
                    // DataRow then converts it for the string column Ez_Type.
                    var ezTypeIntEngine = (EzTypeEmployeeEnumeration)empWorkData.EzTypeEmployee;
                    row["Ez_Type"] = ezTypeIntEngine;
                    // The three Mazad columns come straight from empWorkData. The MazadTime card
                    // case further down reads a different source, the detail object's MazadTime.
                    row["Mazad_Time"] = empWorkData.MazadTime;
                    row["Mazad_TimeR"] = empWorkData.MazadTimeR;
                    row["Mazad_TimeRz"] = empWorkData.MazadTimeRz;
                    // The calendar day counts for normal days and Ramadan days come from the
                    // Result object, not from the detail object.
                    row["CalenNormalDaysCount"] = empWorkData.Result.CalenNormalDaysCount;
                    row["CalenRamezanDaysCount"] = empWorkData.Result.CalenRamezanDaysCount;
                    // Pers_No and Sec_No come from the employee's card data and are set only on
                    // this path, so error rows have no personnel or section number.
                    row["Pers_No"] = empWorkData.CardData.PersonalNumber;
                    row["Sec_No"] = empWorkData.CardData.SecNumber;
                    // Year and Month are both taken from the Persian form of the period's end
                    // date, so they always describe one month.
                    row["Year"] = new PersianDateTime(empWorkData.DtoCalculationBasicData.SpecifiedEndDateMiladi).Year;
                    row["Month"] = new PersianDateTime(empWorkData.DtoCalculationBasicData.SpecifiedEndDateMiladi).Month;
                    // These detail fields are copied unchanged into columns of the same or similar
                    // names. EzHozoor is the one exception, as it reads the property
                    // EzHozoorEngine.
                    row["Abs_2_Mor"] = empWorkData.CalculationEmployeeWorkDataDetail.Abs_2_Mor;
                    row["K_Inc_Work"] = empWorkData.CalculationEmployeeWorkDataDetail.K_Inc_Work;
                    row["R_Not_Emp"] = empWorkData.CalculationEmployeeWorkDataDetail.R_Not_Emp;
                    row["Abs2Null"] = empWorkData.CalculationEmployeeWorkDataDetail.Abs2Null;
                    row["Mor2Null"] = empWorkData.CalculationEmployeeWorkDataDetail.Mor2Null;
                    row["DelayFloatingTime"] = empWorkData.CalculationEmployeeWorkDataDetail.DelayFloatingTime;
                    row["HurryFloatingTime"] = empWorkData.CalculationEmployeeWorkDataDetail.HurryFloatingTime;
                    row["EzHozoor"] = empWorkData.CalculationEmployeeWorkDataDetail.EzHozoorEngine;
                    row["EzafeJobran"] = empWorkData.CalculationEmployeeWorkDataDetail.EzafeJobran;
                    row["Mor2Bh"] = empWorkData.CalculationEmployeeWorkDataDetail.Mor2Bh;
                    // EstehDayTime comes from Result, while KasrMazad on the next line comes from
                    // the detail object, so the two sit in different source objects despite being
                    // set side by side.
                    row["EstehDayTime"] = empWorkData.Result.EstehDayTime;
                    row["KasrMazad"] = empWorkData.CalculationEmployeeWorkDataDetail.KasrMazad;

                    // This second pass walks the same cards list in the same order as the schema
                    // loop, so every name built here refers to a column created above.
                    foreach (var card in cards)
                    {
                        var cardNumberName = $"CardNumber{(int)card.CardNumber}";
                        // The companion column name is filled in only for cards whose type is not
                        // Normal, which matches the rule used when the R2T columns were created.
                        var r2tCardNumberName = string.Empty;

                        if (card.CardType != RsTypeEnumeration.Normal)
                        {
                            var r2tCardNumberName2 = $"R2TCardNumber{(int)card.CardNumber}";
                            r2tCardNumberName = r2tCardNumberName2;
                        }

                        // Sends each card to the work-data property that feeds its column. A card
                        // number with no case here writes nothing, so its column stays DBNull.
                        switch ((CardNumberEnumeration)card.CardNumber)
                        {
                            // A, X, RX and JX are the only cases that write both the main column
                            // and the R2T companion. For example, a card A of type R2 gets TimeA
                            // in its CardNumber column and TimeAR in its R2TCardNumber column.
                            case CardNumberEnumeration.A:
                                row[cardNumberName] = empWorkData.TimeA;
                                row[r2tCardNumberName] = empWorkData.TimeAR;
                                break;

                            // X, RX and JX take their values from the detail object's ET_* fields,
                            // with the _R variants going to the companion column, rather than from
                            // Time* properties on empWorkData.
                            case CardNumberEnumeration.X:
                                row[cardNumberName] = empWorkData.CalculationEmployeeWorkDataDetail.ET_X;
                                row[r2tCardNumberName] = empWorkData.CalculationEmployeeWorkDataDetail.ET_X_R;
                                break;
                            case CardNumberEnumeration.RX:
                                row[cardNumberName] = empWorkData.CalculationEmployeeWorkDataDetail.ET_Rx;
                                row[r2tCardNumberName] = empWorkData.CalculationEmployeeWorkDataDetail.ET_Rx_R;
                                break;
                            case CardNumberEnumeration.JX:
                                row[cardNumberName] = empWorkData.CalculationEmployeeWorkDataDetail.ET_Jx;
                                row[r2tCardNumberName] = empWorkData.CalculationEmployeeWorkDataDetail.ET_Jx_R;
                                break;
                            // TitleX, MazadTime and A1Sec, like all cases below them, write only
                            // the main column. If such a card's type is not Normal, its R2T column
                            // stays DBNull.
                            case CardNumberEnumeration.TitleX:
                                row[cardNumberName] = empWorkData.CalculationEmployeeWorkDataDetail.ET_Titlex;
                                break;
                            // This reads the detail object's MazadTime, which is separate from
                            // empWorkData.MazadTime written to the Mazad_Time column above.
                            case CardNumberEnumeration.MazadTime:
                                row[cardNumberName] = empWorkData.CalculationEmployeeWorkDataDetail.MazadTime;
                                break;
                            case CardNumberEnumeration.A1Sec:
                                row[cardNumberName] = empWorkData.TimeA1Sec;
                                break;
                            // Only the card column is written here. The Peldavia_Prsnt column added
                            // for card B is not assigned anywhere in this method.
                            case CardNumberEnumeration.B:
                                row[cardNumberName] = empWorkData.TimeB;
                                break;
                            // From here on, each card letter maps one-to-one onto the Time
                            // property with the same suffix on empWorkData, so adding a card
                            // number means adding both a case and its property.
                            case CardNumberEnumeration.C:
                                row[cardNumberName] = empWorkData.TimeC;
                                break;
                            case CardNumberEnumeration.D:
                                row[cardNumberName] = empWorkData.TimeD;
                                break;
                            case CardNumberEnumeration.E:
                                row[cardNumberName] = empWorkData.TimeE;
                                break;
                            case CardNumberEnumeration.F:
                                row[cardNumberName] = empWorkData.TimeF;
                                break;
                            case CardNumberEnumeration.G:
                                row[cardNumberName] = empWorkData.TimeG;
                                break;
                            case CardNumberEnumeration.H:
                                row[cardNumberName] = empWorkData.TimeH;
                                break;
                            case CardNumberEnumeration.I:
                                row[cardNumberName] = empWorkData.TimeI;
                                break;
                            case CardNumberEnumeration.J:
                                row[cardNumberName] = empWorkData.TimeJ;
                                break;
                            case CardNumberEnumeration.L:
                                row[cardNumberName] = empWorkData.TimeL;
                                break;
                            case CardNumberEnumeration.M:
                                row[cardNumberName] = empWorkData.TimeM;
                                break;
                            case CardNumberEnumeration.N:
                                row[cardNumberName] = empWorkData.TimeN;
                                break;
                            case CardNumberEnumeration.O:
                                row[cardNumberName] = empWorkData.TimeO;
                                break;
                            case CardNumberEnumeration.P:
                                row[cardNumberName] = empWorkData.TimeP;
                                break;
                            case CardNumberEnumeration.Q:
                                row[cardNumberName] = empWorkData.TimeQ;
                                break;
                            case CardNumberEnumeration.R:
                                row[cardNumberName] = empWorkData.TimeR;
                                break;
                            case CardNumberEnumeration.S:
                                row[cardNumberName] = empWorkData.TimeS;
                                break;
                            case CardNumberEnumeration.T:
                                row[cardNumberName] = empWorkData.TimeT;
                                break;
                            case CardNumberEnumeration.U:
                                row[cardNumberName] = empWorkData.TimeU;
                                break;
                            case CardNumberEnumeration.V:
                                row[cardNumberName] = empWorkData.TimeV;
                                break;
                            case CardNumberEnumeration.W:
                                row[cardNumberName] = empWorkData.TimeW;
                                break;
                            // K sits between W and Y rather than in letter order. A switch matches
                            // by value, so the position of a case does not change the result.
                            case CardNumberEnumeration.K:
                                row[cardNumberName] = empWorkData.TimeK;
                                break;
                            case CardNumberEnumeration.Y:
                                row[cardNumberName] = empWorkData.TimeY;
                                break;
                            case CardNumberEnumeration.Z:
                                row[cardNumberName] = empWorkData.TimeZ;
                                break;
                            case CardNumberEnumeration.Y1:
                                row[cardNumberName] = empWorkData.TimeY1;
                                break;
                            // The Z-suffixed series follows the same one-to-one rule, each card
                            // feeding the matching TimeXZ property.
                            case CardNumberEnumeration.AZ:
                                row[cardNumberName] = empWorkData.TimeAZ;
                                break;
                            case CardNumberEnumeration.BZ:
                                row[cardNumberName] = empWorkData.TimeBZ;
                                break;
                            case CardNumberEnumeration.CZ:
                                row[cardNumberName] = empWorkData.TimeCZ;
                                break;
                            case CardNumberEnumeration.DZ:
                                row[cardNumberName] = empWorkData.TimeDZ;
                                break;
                            case CardNumberEnumeration.EZ:
                                row[cardNumberName] = empWorkData.TimeEZ;
                                break;
                            case CardNumberEnumeration.FZ:
                                row[cardNumberName] = empWorkData.TimeFZ;
                                break;
                            case CardNumberEnumeration.GZ:
                                row[cardNumberName] = empWorkData.TimeGZ;
                                break;
                            case CardNumberEnumeration.HZ:
                                row[cardNumberName] = empWorkData.TimeHZ;
                                break;
                            case CardNumberEnumeration.IZ:
                                row[cardNumberName] = empWorkData.TimeIZ;
                                break;
                            case CardNumberEnumeration.JZ:
                                row[cardNumberName] = empWorkData.TimeJZ;
                                break;
                            case CardNumberEnumeration.KZ:
                                row[cardNumberName] = empWorkData.TimeKZ;
                                break;
                            case CardNumberEnumeration.LZ:
                                row[cardNumberName] = empWorkData.TimeLZ;
                                break;
                            case CardNumberEnumeration.MZ:
                                row[cardNumberName] = empWorkData.TimeMZ;
                                break;
                            case CardNumberEnumeration.NZ:
                                row[cardNumberName] = empWorkData.TimeNZ;
                                break;
                            case CardNumberEnumeration.OZ:
                                row[cardNumberName] = empWorkData.TimeOZ;
                                break;
                            case CardNumberEnumeration.PZ:
                                row[cardNumberName] = empWorkData.TimePZ;
                                break;
                            case CardNumberEnumeration.QZ:
                                row[cardNumberName] = empWorkData.TimeQZ;
                                break;
                            case CardNumberEnumeration.RZ:
                                row[cardNumberName] = empWorkData.TimeRZ;
                                break;
                            case CardNumberEnumeration.SZ:
                                row[cardNumberName] = empWorkData.TimeSZ;
                                break;
                            case CardNumberEnumeration.TZ:
                                row[cardNumberName] = empWorkData.TimeTZ;
                                break;
                            case CardNumberEnumeration.UZ:
                                row[cardNumberName] = empWorkData.TimeUZ;
                                break;
                            case CardNumberEnumeration.VZ:
                                row[cardNumberName] = empWorkData.TimeVZ;
                                break;
                            case CardNumberEnumeration.WZ:
                                row[cardNumberName] = empWorkData.TimeWZ;
                                break;
                            // KZ1 and Y1Z combine both suffixes and still map to the Time property
                            // spelled the same way.
                            case CardNumberEnumeration.KZ1:
                                row[cardNumberName] = empWorkData.TimeKZ1;
                                break;
                            case CardNumberEnumeration.YZ:
                                row[cardNumberName] = empWorkData.TimeYZ;
                                break;
                            case CardNumberEnumeration.ZZ:
                                row[cardNumberName] = empWorkData.TimeZZ;
                                break;
                            case CardNumberEnumeration.Y1Z:
                                row[cardNumberName] = empWorkData.TimeY1Z;
                                break;
                            // The 1-suffixed series closes the switch with the same name-for-name
                            // mapping to Time properties.
                            case CardNumberEnumeration.B1:
                                row[cardNumberName] = empWorkData.TimeB1;
                                break;
                            case CardNumberEnumeration.C1:
                                row[cardNumberName] = empWorkData.TimeC1;
                                break;
                            case CardNumberEnumeration.D1:
                                row[cardNumberName] = empWorkData.TimeD1;
                                break;
                            case CardNumberEnumeration.E1:
                                row[cardNumberName] = empWorkData.TimeE1;
                                break;
                            case CardNumberEnumeration.F1:
                                row[cardNumberName] = empWorkData.TimeF1;
                                break;
                            case CardNumberEnumeration.G1:
                                row[cardNumberName] = empWorkData.TimeG1;
                                break;
                            case CardNumberEnumeration.H1:
                                row[cardNumberName] = empWorkData.TimeH1;
                                break;
                            case CardNumberEnumeration.I1:
                                row[cardNumberName] = empWorkData.TimeI1;
                                break;
                            case CardNumberEnumeration.J1:
                                row[cardNumberName] = empWorkData.TimeJ1;
                                break;
                            case CardNumberEnumeration.L1:
                                row[cardNumberName] = empWorkData.TimeL1;
                                break;
                            case CardNumberEnumeration.M1:
                                row[cardNumberName] = empWorkData.TimeM1;
                                break;
                            case CardNumberEnumeration.N1:
                                row[cardNumberName] = empWorkData.TimeN1;
                                break;
                            case CardNumberEnumeration.O1:
                                row[cardNumberName] = empWorkData.TimeO1;
                                break;
                            case CardNumberEnumeration.P1:
                                row[cardNumberName] = empWorkData.TimeP1;
                                break;
                            case CardNumberEnumeration.Q1:
                                row[cardNumberName] = empWorkData.TimeQ1;
                                break;
                            case CardNumberEnumeration.R1:
                                row[cardNumberName] = empWorkData.TimeR1;
                                break;
                            case CardNumberEnumeration.S1:
                                row[cardNumberName] = empWorkData.TimeS1;
                                break;
                            case CardNumberEnumeration.T1:
                                row[cardNumberName] = empWorkData.TimeT1;
                                break;
                            case CardNumberEnumeration.U1:
                                row[cardNumberName] = empWorkData.TimeU1;
                                break;
                            case CardNumberEnumeration.V1:
                                row[cardNumberName] = empWorkData.TimeV1;
                                break;
                            case CardNumberEnumeration.W1:
                                row[cardNumberName] = empWorkData.TimeW1;
                                break;
                        }
                    }
                }

            }


            // Returns the filled table with rows in input order. AcceptChanges is not called here,
            // so every row still has the Added row state when the caller receives it.
            return Kresult;
        }
    }
}
