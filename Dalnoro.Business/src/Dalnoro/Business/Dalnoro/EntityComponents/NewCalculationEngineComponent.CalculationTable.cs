/*
 * Turns a list of employee work data into a DataTable named Karkerd, with one row per list entry.
 * Every column is added before the first row, so the fill code can address each one by name. Each
 * row then takes one of two paths, chosen by CollectErrorsAndFlags. An error row keeps only Emp_No
 * and Errors. Any other row gets flags, figures from the work data, and one value per card column
 * through a switch on the card. Card column names are built twice from the same list and format
 * strings, once to add the columns and once to fill them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities;
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Components;
using VM = Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ExternalResouces.DalnoroReport;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// Builds one row per employee. The columns are a fixed set of header and figure columns,
        /// then, for each entry in branchCards and in list order, a CardNumber column and, except
        /// for ADMIN_STEP cards, an R2TCardNumber column. An empty employeeWorkDatas gives a table
        /// that has all its columns and no rows. If branchCards holds the same card twice, the
        /// second Columns.Add of that name throws DuplicateNameException before any row is built.
        /// </summary>
        private static DataTable BuildCalculationTable(List<VM.NewCalculationEmployeeWorkData> employeeWorkDatas,
            List<NewBranchCard> branchCards)
        {
            // No primary key or unique constraint is ever set on this table. Two work data entries
            // with the same Emp_No therefore each get a row of their own and neither is rejected.
            // Once the loop finishes without throwing, the row count equals the list's count.
            DataTable resultData = new DataTable();
            // The table name stays with the DataTable when it is put into a DataSet or written out
            // as XML. Anything that looks the table up by name depends on this string.
            resultData.TableName = "Karkerd";

            // Each column name comes from nameof on the work data member. Renaming a member
            // therefore renames its column, and the row assignments below use the same nameof
            // values so both sides stay in step.
            DataColumn empNo = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Emp_No),
                typeof(int));

            // Pers_No is the one header column typed long, while the others are int. A DataRow
            // assignment converts the value to the column's type, so whatever
            // EmployeeCard().Pers_No returns is stored as a long.
            DataColumn persNo = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Pers_No),
                typeof(long));

            // Year is typed int. It later receives ToInt32 of a whole parsed Persian date, not a
            // year number read directly from the work data.
            DataColumn year = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Year),
                typeof(int));

            // Month is filled from a date string whose day is fixed at 16, while the Year string
            // fixes month 06 and day 09. The two integers therefore come from dates that are built
            // differently.
            DataColumn month = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Month),
                typeof(int));

            // These Add calls fix the order in which consumers see the columns: Emp_No, Pers_No,
            // Year, Month and Sec_No, then Errors and Flags, then the figure columns.
            DataColumn sec = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Sec_No),
                typeof(int));

            // Errors and Flags never both hold a value. A row whose calculation failed gets only
            // Errors, and any other row may get only Flags.
            DataColumn errors = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Errors), typeof(int));
            // Flags is a string column because it holds a comma-separated list of integer codes,
            // not a single value.
            DataColumn flags = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Flags), typeof(string));

            // Ez_Type is typed int but is filled with an EzTypeEmployeeEnumeration value, so the
            // row holds the enum's underlying number rather than its name.
            DataColumn ezType = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Ez_Type), typeof(int));
            // The three Mazad columns are filled by three separate method calls in matching order:
            // Mazad_Time from MazadMinutes, Mazad_TimeR from MazadMinutesR and Mazad_TimeRz from
            // MazadMinutesRz.
            DataColumn mazadTime = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Mazad_Time), typeof(int));
            DataColumn mazadTimeR = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Mazad_TimeR), typeof(int));
            DataColumn mazadTimeRz = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Mazad_TimeRz), typeof(int));
            // CalenNormalDaysCount and CalenRamezanDaysCount are filled from the PersianMonth and
            // Ram members of IntenseErinWorkedDaysCount(), each read on a separate call.
            DataColumn calendarNormalDaysCount = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.CalenNormalDaysCount), typeof(int));
            DataColumn calendarRamezanDaysCount = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.CalenRamezanDaysCount), typeof(int));

            // Column position follows the order of these Add calls, not the order of the writes in
            // the fill loop. EzafeJobran sits ahead of Abs_2_Mor here, although its value is
            // written later, after EzHozoor.
            DataColumn ezafeJobran = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.EzafeJobran), typeof(int));
            // nameof yields the member name exactly as spelled, so this column is Abs_2_Mor with
            // its underscores. Its value comes from a ShiftThreeWorkData method spelled Abs2Mor.
            DataColumn abs2Mor = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Abs_2_Mor), typeof(int));
            // K_Inc_Work and R_Not_Emp follow the same split: the underscored column names come
            // from nameof, and the values come from the ShiftThreeWorkData methods KIncWork and
            // RNotEmp.
            DataColumn kIncWork = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.K_Inc_Work), typeof(int));
            DataColumn rNotEmp = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.R_Not_Emp), typeof(int));
            // Abs2Null and Mor2Null carry no underscores in either the column name or the method
            // that fills them, so their nameof names and method names match character for
            // character.
            DataColumn abs2Null = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Abs2Null), typeof(int));
            DataColumn mor2Null = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Mor2Null), typeof(int));
            // DelayFloatingTime and HurryFloatingTime are filled from ShiftThreeWorkData methods
            // of the same names, so each column lines up one to one with its source.
            DataColumn delayTime = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.DelayFloatingTime), typeof(int));
            DataColumn hurryTime = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.HurryFloatingTime), typeof(int));
            // EzHozoor is filled from a property of the work data itself, not from
            // ShiftThreeWorkData(), even though the shift figures written on either side of it
            // both come from that call.
            DataColumn ezHozoor = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.EzHozoor), typeof(int));
            DataColumn mor2Bh = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.Mor2Bh), typeof(int));
            // EstehDayTime is typed int, which matches the ToInt32 result written into it.
            DataColumn estehDayTime = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.EstehDayTime), typeof(int));
            // KasrMazad is the last fixed column and is filled from
            // ShiftThreeWorkData().KasrMazad(). It is separate from the CogKasr_Mazad card
            // columns, which read the CogKasrMazad properties.
            DataColumn kasrMazad = resultData.Columns.Add(nameof(NewCalculationEmployeeWorkData.KasrMazad), typeof(int));

            // Each NewBranchCard is cast to CardNumberEnumeration to name its column and to
            // RsTypeEnumeration to decide on the secondary column. The numeric values of the three
            // enums must therefore line up. The fill loop further down repeats the same casts and
            // the same format strings, so any change to the naming has to be made in both places.
            foreach (NewBranchCard item in branchCards)
            {
                // A column added by name alone gets type string, so every card value written below
                // is stored as its string form. For example, a card that formats as CogKarAz gets
                // the column "CardNumberCogKarAz".
                DataColumn cardNumber = resultData.Columns.Add(string.Format("CardNumber{0}", (CardNumberEnumeration)item));

                // ADMIN_STEP cards get only the main value column and no secondary R2T column.
                if ((RsTypeEnumeration)item != RsTypeEnumeration.ADMIN_STEP)
                {
                    // string.Format writes an enum by its member name, so the card column names
                    // follow CardNumberEnumeration's member names. A card value with no named
                    // member cannot match any switch case below either.
                    DataColumn r2tCardNumber = resultData.Columns.Add(string.Format("R2TCardNumber{0}", (CardNumberEnumeration)item));

                }
            }

            // Peldavia_Prsnt is added under its plain name, without the CardNumber prefix, and only
            // when AMALKARD is among the configured cards.
            if (branchCards.Any(x=>x==NewBranchCard.AMALKARD))
            {
                // If branchCards also holds the card that casts to Peldavia_Prsnt, the same
                // PeldaviaPresents figure ends up both here and in CardNumberPeldavia_Prsnt,
                // because the two names differ. This column is added after every card column, so
                // when present it is always the last column.
                DataColumn peldaViaPresent = resultData.Columns.Add("Peldavia_Prsnt");
            }

            // Rows come out in the order of employeeWorkDatas, and nothing here sorts, groups or
            // merges entries.
            foreach (var item in employeeWorkDatas)
            {
                // The row is added to the table before any value is set, so every assignment below
                // writes into a row that is already attached. If one of the calls below throws,
                // the row stays in the table with only the values set up to that point.
                DataRow row = resultData.NewRow();
                // Adding a row with no values yet works because every column keeps the default
                // AllowDBNull of true. A column set to disallow nulls would make this Add throw
                // before any value is written.
                resultData.Rows.Add(row);

                // Emp_No is the only value every row gets, including rows whose calculation
                // failed.
                row[nameof(NewCalculationEmployeeWorkData.Emp_No)] = item.Emp_No;
                // The result is either an error code, tested with HasValue, or a possibly empty
                // set of warning flags.
                var calculationErrorsAndFlags = CollectErrorsAndFlags(item);

                // When an error is present, only Emp_No and Errors are filled. Every other column,
                // including Pers_No, Sec_No, Year, Month and all card columns, stays DBNull for
                // that row.
                if (calculationErrorsAndFlags.HasValue)
                {
                    // The int code comes from an explicit conversion defined on the
                    // errors-and-flags result type and is stored in the int Errors column. For
                    // example, if the conversion yields 5, the row holds 5 under Errors and Flags
                    // stays DBNull.
                    row[nameof(NewCalculationEmployeeWorkData.Errors)] = (int)calculationErrorsAndFlags;
                }
                else
                {
                    // Flags is left DBNull when there are no flags, not set to an empty string.
                    // For example, flags with codes 3 and 7 are written as "3,7", in the order the
                    // collection yields them.
                    if (calculationErrorsAndFlags.HasFlags)
                        row[nameof(NewCalculationEmployeeWorkData.Flags)] = string.Join(",", calculationErrorsAndFlags.Flags.Select(z => (int)z).ToArray());

                    // CalenEzExist() is the only per-row figure captured in a local before
                    // assignment. Every other figure is read inline in its own assignment.
                    EzTypeEmployeeEnumeration ezTypeEmployeeEnumeration = item.CalenEzExist();
                    row[nameof(NewCalculationEmployeeWorkData.Ez_Type)] = ezTypeEmployeeEnumeration;
                    // Each Mazad figure is a fresh method call on the work data, made once per row
                    // and independent of the other two.
                    row[nameof(NewCalculationEmployeeWorkData.Mazad_Time)] = item.MazadMinutes();
                    row[nameof(NewCalculationEmployeeWorkData.Mazad_TimeR)] = item.MazadMinutesR();
                    // Mazad_TimeRz is the last of the three and takes MazadMinutesRz. The z in the
                    // name is what separates it from Mazad_TimeR and MazadMinutesR.
                    row[nameof(NewCalculationEmployeeWorkData.Mazad_TimeRz)] = item.MazadMinutesRz();
                    // IntenseErinWorkedDaysCount() is called again for each field that needs it,
                    // here and in the date lines below. Each call runs the method anew, and the
                    // fields are taken from the separate results.
                    row[nameof(NewCalculationEmployeeWorkData.CalenNormalDaysCount)] = item.IntenseErinWorkedDaysCount().PersianMonth;
                    // Ram and PersianMonth are read from two different
                    // IntenseErinWorkedDaysCount() results, one per line. The date lines below
                    // call the same method three more times.
                    row[nameof(NewCalculationEmployeeWorkData.CalenRamezanDaysCount)] = item.IntenseErinWorkedDaysCount().Ram;
                    // EmployeeCard() is likewise called once per field, for Pers_No and then for
                    // Sec_No.
                    row[nameof(NewCalculationEmployeeWorkData.Pers_No)] = item.EmployeeCard().Pers_No;
                    // Sec_No is written right after Pers_No, and both come before Year and Month.
                    // A throw while parsing either date therefore leaves these two already set in
                    // the row.
                    row[nameof(NewCalculationEmployeeWorkData.Sec_No)] = item.EmployeeCard().Sec_No;

                    // Year is built by parsing the text "<year>/06/09" as a Persian date and
                    // converting it with ToInt32. Only the year part comes from the data, and
                    // month 06 and day 09 are fixed. For a year of 1402 the parsed text is
                    // "1402/06/09".
                    PersianDateTime pDateTime = item.IntenseErinWorkedDaysCount().Year + "/06/09";
                    // Year stores ToInt32 of the whole parsed date rather than the year number by
                    // itself, so anything reading this column has to decode it by the same
                    // convention.
                    row[nameof(NewCalculationEmployeeWorkData.Year)] = pDateTime.ToInt32();
                    // Month uses the worked year and Persian month with a fixed day 16, and the
                    // month is joined without zero padding. For year 1402 and month 7 the parsed
                    // text is "1402/7/16". Parsing this text has to succeed, or the row is left
                    // with only the values set before this point.
                    pDateTime = item.IntenseErinWorkedDaysCount().Year + "/" + item.IntenseErinWorkedDaysCount().PersianMonth + "/16";
                    // The pDateTime local is reused here. Year has already been copied into the
                    // row, so overwriting the local leaves Year untouched.
                    row[nameof(NewCalculationEmployeeWorkData.Month)] = pDateTime.ToInt32();

                    // Each shift figure calls ShiftThreeWorkData() afresh and then reads one value
                    // from that result.
                    row[nameof(NewCalculationEmployeeWorkData.Abs_2_Mor)] = item.ShiftThreeWorkData().Abs2Mor();
                    // Counting the Abs_2_Mor line above, this block makes ten ShiftThreeWorkData()
                    // calls per row, from Abs_2_Mor through KasrMazad. EzHozoor and EstehDayTime
                    // are the only values in between that do not use it.
                    row[nameof(NewCalculationEmployeeWorkData.K_Inc_Work)] = item.ShiftThreeWorkData().KIncWork();
                    // R_Not_Emp, like the other columns, is written under a nameof name. A nameof
                    // that points at a member that does not exist stops the build, rather than
                    // failing when the code runs.
                    row[nameof(NewCalculationEmployeeWorkData.R_Not_Emp)] = item.ShiftThreeWorkData().RNotEmp();
                    row[nameof(NewCalculationEmployeeWorkData.Abs2Null)] = item.ShiftThreeWorkData().Abs2Null();
                    row[nameof(NewCalculationEmployeeWorkData.Mor2Null)] = item.ShiftThreeWorkData().Mor2Null();
                    row[nameof(NewCalculationEmployeeWorkData.DelayFloatingTime)] = item.ShiftThreeWorkData().DelayFloatingTime();
                    row[nameof(NewCalculationEmployeeWorkData.HurryFloatingTime)] = item.ShiftThreeWorkData().HurryFloatingTime();
                    // EzHozoor is written directly from the work data between two shift figures.
                    // The int column converts it the same way as the method results around it.
                    row[nameof(NewCalculationEmployeeWorkData.EzHozoor)] = item.EzHozoor;
                    // EzafeJobran's position among the writes does not change its column position,
                    // which was fixed when the columns were added.
                    row[nameof(NewCalculationEmployeeWorkData.EzafeJobran)] = item.ShiftThreeWorkData().EzafeJobran();
                    row[nameof(NewCalculationEmployeeWorkData.Mor2Bh)] = item.ShiftThreeWorkData().Mor2Bh();
                    // EstehDayTime is converted with ToInt32 before it is stored, unlike the
                    // figures around it, which are stored as returned.
                    row[nameof(NewCalculationEmployeeWorkData.EstehDayTime)] = item.EstehDayTime.ToInt32();
                    // KasrMazad is the final fixed-column write. The card loop that follows
                    // touches only the columns added by the branchCards loop.
                    row[nameof(NewCalculationEmployeeWorkData.KasrMazad)] = item.ShiftThreeWorkData().KasrMazad();

                    // This loop walks the same branchCards list in the same order as the column
                    // loop, and it rebuilds the column names with the same format strings, so the
                    // names match the columns added above.
                    foreach (NewBranchCard item1 in branchCards)
                    {
                        // The DataRow indexer throws ArgumentException for a name with no matching
                        // column, so this format string must stay identical to the one in the
                        // column loop. It gives the same name as that loop, in whatever form
                        // string.Format produces.
                        string cardNumber = string.Format("CardNumber{0}", (CardNumberEnumeration)item1);
                        // For ADMIN_STEP cards this stays empty, since no R2T column exists for
                        // them.
                        string r2tCardNumber = string.Empty;

                        // This test mirrors the column loop's ADMIN_STEP test, so an R2T name is
                        // built for exactly the cards that were given an R2T column.
                        if ((RsTypeEnumeration)item1 != RsTypeEnumeration.ADMIN_STEP)
                            r2tCardNumber = string.Format("R2TCardNumber{0}", (CardNumberEnumeration)item1);

                        // Each card writes its main figure to the CardNumber column and its
                        // R-suffixed figure to the R2T column. A card value with no case here
                        // writes nothing, so both of its columns stay DBNull.
                        switch ((CardNumberEnumeration)item1)
                        {
                            // In the plain blocks, the main column gets the tier's own figure and
                            // the R2T column gets the same stem with R placed before the tier
                            // digit. For CogKarAz3, that is CogKarAz3 into CardNumberCogKarAz3 and
                            // CogKarAzR3 into R2TCardNumberCogKarAz3.
                            case CardNumberEnumeration.CogKarAz:
                                row[cardNumber] = item.CogKarAz;
                                row[r2tCardNumber] = item.CogKarAzR;
                                break;
                            // Tier 2 spells its R figure CogKarAzR2, not CogKarAz2R, and the later
                            // tiers and blocks keep that placement.
                            case CardNumberEnumeration.CogKarAz2:
                                row[cardNumber] = item.CogKarAz2;
                                row[r2tCardNumber] = item.CogKarAzR2;
                                break;
                            case CardNumberEnumeration.CogKarAz3:
                                row[cardNumber] = item.CogKarAz3;
                                row[r2tCardNumber] = item.CogKarAzR3;
                                break;
                            case CardNumberEnumeration.CogKarAz4:
                                row[cardNumber] = item.CogKarAz4;
                                row[r2tCardNumber] = item.CogKarAzR4;
                                break;
                            // The Ta block repeats the same pattern: CogKarTa pairs with
                            // CogKarTaR, and CogKarTa4 pairs with CogKarTaR4.
                            case CardNumberEnumeration.CogKarTa:
                                row[cardNumber] = item.CogKarTa;
                                row[r2tCardNumber] = item.CogKarTaR;
                                break;
                            case CardNumberEnumeration.CogKarTa2:
                                row[cardNumber] = item.CogKarTa2;
                                row[r2tCardNumber] = item.CogKarTaR2;
                                break;
                            case CardNumberEnumeration.CogKarTa3:
                                row[cardNumber] = item.CogKarTa3;
                                row[r2tCardNumber] = item.CogKarTaR3;
                                break;
                            case CardNumberEnumeration.CogKarTa4:
                                row[cardNumber] = item.CogKarTa4;
                                row[r2tCardNumber] = item.CogKarTaR4;
                                break;
                            // Case labels are matched on the same CardNumberEnumeration cast that
                            // named the column. A card that casts to CogKarEz2 therefore lands
                            // here and writes into CardNumberCogKarEz2.
                            case CardNumberEnumeration.CogKarEz:
                                row[cardNumber] = item.CogKarEz;
                                row[r2tCardNumber] = item.CogKarEzR;
                                break;
                            case CardNumberEnumeration.CogKarEz2:
                                row[cardNumber] = item.CogKarEz2;
                                row[r2tCardNumber] = item.CogKarEzR2;
                                break;
                            case CardNumberEnumeration.CogKarEz3:
                                row[cardNumber] = item.CogKarEz3;
                                row[r2tCardNumber] = item.CogKarEzR3;
                                break;
                            case CardNumberEnumeration.CogKarEz4:
                                row[cardNumber] = item.CogKarEz4;
                                row[r2tCardNumber] = item.CogKarEzR4;
                                break;
                            // Tat and Taa are separate stems with separate properties. CogKarTat
                            // pairs with CogKarTatR here, and CogKarTaa pairs with CogKarTaaR in
                            // the next block.
                            case CardNumberEnumeration.CogKarTat:
                                row[cardNumber] = item.CogKarTat;
                                row[r2tCardNumber] = item.CogKarTatR;
                                break;
                            case CardNumberEnumeration.CogKarTat2:
                                row[cardNumber] = item.CogKarTat2;
                                row[r2tCardNumber] = item.CogKarTatR2;
                                break;
                            case CardNumberEnumeration.CogKarTat3:
                                row[cardNumber] = item.CogKarTat3;
                                row[r2tCardNumber] = item.CogKarTatR3;
                                break;
                            case CardNumberEnumeration.CogKarTat4:
                                row[cardNumber] = item.CogKarTat4;
                                row[r2tCardNumber] = item.CogKarTatR4;
                                break;
                            // CogKarTaa through CogKarTaa4 pair with CogKarTaaR through
                            // CogKarTaaR4, in tier order.
                            case CardNumberEnumeration.CogKarTaa:
                                row[cardNumber] = item.CogKarTaa;
                                row[r2tCardNumber] = item.CogKarTaaR;
                                break;
                            case CardNumberEnumeration.CogKarTaa2:
                                row[cardNumber] = item.CogKarTaa2;
                                row[r2tCardNumber] = item.CogKarTaaR2;
                                break;
                            case CardNumberEnumeration.CogKarTaa3:
                                row[cardNumber] = item.CogKarTaa3;
                                row[r2tCardNumber] = item.CogKarTaaR3;
                                break;
                            case CardNumberEnumeration.CogKarTaa4:
                                row[cardNumber] = item.CogKarTaa4;
                                row[r2tCardNumber] = item.CogKarTaaR4;
                                break;
                            // The Maz blocks read only the CogKarMaz and CogKarMazR properties.
                            // They do not feed the Mazad_Time columns, which are filled earlier
                            // from MazadMinutes.
                            case CardNumberEnumeration.CogKarMaz:
                                row[cardNumber] = item.CogKarMaz;
                                row[r2tCardNumber] = item.CogKarMazR;
                                break;
                            case CardNumberEnumeration.CogKarMaz2:
                                row[cardNumber] = item.CogKarMaz2;
                                row[r2tCardNumber] = item.CogKarMazR2;
                                break;
                            case CardNumberEnumeration.CogKarMaz3:
                                row[cardNumber] = item.CogKarMaz3;
                                row[r2tCardNumber] = item.CogKarMazR3;
                                break;
                            case CardNumberEnumeration.CogKarMaz4:
                                row[cardNumber] = item.CogKarMaz4;
                                row[r2tCardNumber] = item.CogKarMazR4;
                                break;
                            // The Me block is the last CogKar stem before the Kasr cases. The Kasr
                            // enum names carry underscores that their property names drop.
                            case CardNumberEnumeration.CogKarMe:
                                row[cardNumber] = item.CogKarMe;
                                row[r2tCardNumber] = item.CogKarMeR;
                                break;
                            case CardNumberEnumeration.CogKarMe2:
                                row[cardNumber] = item.CogKarMe2;
                                row[r2tCardNumber] = item.CogKarMeR2;
                                break;
                            case CardNumberEnumeration.CogKarMe3:
                                row[cardNumber] = item.CogKarMe3;
                                row[r2tCardNumber] = item.CogKarMeR3;
                                break;
                            case CardNumberEnumeration.CogKarMe4:
                                row[cardNumber] = item.CogKarMe4;
                                row[r2tCardNumber] = item.CogKarMeR4;
                                break;

                            // The enum member CogKasr_Mazad keeps its underscore in the column
                            // name, CardNumberCogKasr_Mazad. The properties read, CogKasrMazad and
                            // CogKasrMazadR, have no underscore.
                            case CardNumberEnumeration.CogKasr_Mazad:
                                row[cardNumber] = item.CogKasrMazad;
                                row[r2tCardNumber] = item.CogKasrMazadR;
                                break;
                            case CardNumberEnumeration.CogKasr_Mazad2:
                                row[cardNumber] = item.CogKasrMazad2;
                                row[r2tCardNumber] = item.CogKasrMazadR2;
                                break;
                            case CardNumberEnumeration.CogKasr_Mazad3:
                                row[cardNumber] = item.CogKasrMazad3;
                                row[r2tCardNumber] = item.CogKasrMazadR3;
                                break;
                            case CardNumberEnumeration.CogKasr_Mazad4:
                                row[cardNumber] = item.CogKasrMazad4;
                                row[r2tCardNumber] = item.CogKasrMazadR4;
                                break;
                            // CogKasr_Kar works the same way. For example, the column
                            // CardNumberCogKasr_Kar2 receives CogKasrKar2, and
                            // R2TCardNumberCogKasr_Kar2 receives CogKasrKarR2.
                            case CardNumberEnumeration.CogKasr_Kar:
                                row[cardNumber] = item.CogKasrKar;
                                row[r2tCardNumber] = item.CogKasrKarR;
                                break;
                            case CardNumberEnumeration.CogKasr_Kar2:
                                row[cardNumber] = item.CogKasrKar2;
                                row[r2tCardNumber] = item.CogKasrKarR2;
                                break;
                            case CardNumberEnumeration.CogKasr_Kar3:
                                row[cardNumber] = item.CogKasrKar3;
                                row[r2tCardNumber] = item.CogKasrKarR3;
                                break;
                            case CardNumberEnumeration.CogKasr_Kar4:
                                row[cardNumber] = item.CogKasrKar4;
                                row[r2tCardNumber] = item.CogKasrKarR4;
                                break;
                            // The three Jobran blocks use different stems: JobraniTat,
                            // JobranPardakhti and JobranAzTat. Each case reads the property
                            // spelled exactly as its enum member.
                            case CardNumberEnumeration.CogKarJobraniTat:
                                row[cardNumber] = item.CogKarJobraniTat;
                                row[r2tCardNumber] = item.CogKarJobraniTatR;
                                break;
                            case CardNumberEnumeration.CogKarJobraniTat2:
                                row[cardNumber] = item.CogKarJobraniTat2;
                                row[r2tCardNumber] = item.CogKarJobraniTatR2;
                                break;
                            case CardNumberEnumeration.CogKarJobraniTat3:
                                row[cardNumber] = item.CogKarJobraniTat3;
                                row[r2tCardNumber] = item.CogKarJobraniTatR3;
                                break;
                            case CardNumberEnumeration.CogKarJobraniTat4:
                                row[cardNumber] = item.CogKarJobraniTat4;
                                row[r2tCardNumber] = item.CogKarJobraniTatR4;
                                break;
                            // The JobranPardakhti tiers read CogKarJobranPardakhti, with no i
                            // after Jobran, unlike JobraniTat above. Their R figures run from
                            // CogKarJobranPardakhtiR to CogKarJobranPardakhtiR4.
                            case CardNumberEnumeration.CogKarJobranPardakhti:
                                row[cardNumber] = item.CogKarJobranPardakhti;
                                row[r2tCardNumber] = item.CogKarJobranPardakhtiR;
                                break;
                            case CardNumberEnumeration.CogKarJobranPardakhti2:
                                row[cardNumber] = item.CogKarJobranPardakhti2;
                                row[r2tCardNumber] = item.CogKarJobranPardakhtiR2;
                                break;
                            case CardNumberEnumeration.CogKarJobranPardakhti3:
                                row[cardNumber] = item.CogKarJobranPardakhti3;
                                row[r2tCardNumber] = item.CogKarJobranPardakhtiR3;
                                break;
                            case CardNumberEnumeration.CogKarJobranPardakhti4:
                                row[cardNumber] = item.CogKarJobranPardakhti4;
                                row[r2tCardNumber] = item.CogKarJobranPardakhtiR4;
                                break;
                            // JobranAzTat and JobraniTat are separate blocks. CogKarJobranAzTat2
                            // reads CogKarJobranAzTat2 and CogKarJobranAzTatR2, and never the
                            // JobraniTat properties.
                            case CardNumberEnumeration.CogKarJobranAzTat:
                                row[cardNumber] = item.CogKarJobranAzTat;
                                row[r2tCardNumber] = item.CogKarJobranAzTatR;
                                break;
                            case CardNumberEnumeration.CogKarJobranAzTat2:
                                row[cardNumber] = item.CogKarJobranAzTat2;
                                row[r2tCardNumber] = item.CogKarJobranAzTatR2;
                                break;
                            case CardNumberEnumeration.CogKarJobranAzTat3:
                                row[cardNumber] = item.CogKarJobranAzTat3;
                                row[r2tCardNumber] = item.CogKarJobranAzTatR3;
                                break;
                            case CardNumberEnumeration.CogKarJobranAzTat4:
                                row[cardNumber] = item.CogKarJobranAzTat4;
                                row[r2tCardNumber] = item.CogKarJobranAzTatR4;
                                break;
                            // From Tashviq through JobraniMarkhasi, every tier still has its own R
                            // figure, so the four tiers of each block write four distinct R
                            // properties.
                            case CardNumberEnumeration.CogKarTashviq:
                                row[cardNumber] = item.CogKarTashviq;
                                row[r2tCardNumber] = item.CogKarTashviqR;
                                break;
                            case CardNumberEnumeration.CogKarTashviq2:
                                row[cardNumber] = item.CogKarTashviq2;
                                row[r2tCardNumber] = item.CogKarTashviqR2;
                                break;
                            case CardNumberEnumeration.CogKarTashviq3:
                                row[cardNumber] = item.CogKarTashviq3;
                                row[r2tCardNumber] = item.CogKarTashviqR3;
                                break;
                            case CardNumberEnumeration.CogKarTashviq4:
                                row[cardNumber] = item.CogKarTashviq4;
                                row[r2tCardNumber] = item.CogKarTashviqR4;
                                break;
                            // SakhtKarJoft follows that rule. CogKarSakhtKarJoft2 goes to
                            // CardNumberCogKarSakhtKarJoft2, and CogKarSakhtKarJoftR2 goes to
                            // R2TCardNumberCogKarSakhtKarJoft2.
                            case CardNumberEnumeration.CogKarSakhtKarJoft:
                                row[cardNumber] = item.CogKarSakhtKarJoft;
                                row[r2tCardNumber] = item.CogKarSakhtKarJoftR;
                                break;
                            case CardNumberEnumeration.CogKarSakhtKarJoft2:
                                row[cardNumber] = item.CogKarSakhtKarJoft2;
                                row[r2tCardNumber] = item.CogKarSakhtKarJoftR2;
                                break;
                            case CardNumberEnumeration.CogKarSakhtKarJoft3:
                                row[cardNumber] = item.CogKarSakhtKarJoft3;
                                row[r2tCardNumber] = item.CogKarSakhtKarJoftR3;
                                break;
                            case CardNumberEnumeration.CogKarSakhtKarJoft4:
                                row[cardNumber] = item.CogKarSakhtKarJoft4;
                                row[r2tCardNumber] = item.CogKarSakhtKarJoftR4;
                                break;
                            // The Markhasi tiers map one to one as well. CogKarMarkhasi4 writes
                            // CogKarMarkhasi4 and CogKarMarkhasiR4.
                            case CardNumberEnumeration.CogKarMarkhasi:
                                row[cardNumber] = item.CogKarMarkhasi;
                                row[r2tCardNumber] = item.CogKarMarkhasiR;
                                break;
                            case CardNumberEnumeration.CogKarMarkhasi2:
                                row[cardNumber] = item.CogKarMarkhasi2;
                                row[r2tCardNumber] = item.CogKarMarkhasiR2;
                                break;
                            case CardNumberEnumeration.CogKarMarkhasi3:
                                row[cardNumber] = item.CogKarMarkhasi3;
                                row[r2tCardNumber] = item.CogKarMarkhasiR3;
                                break;
                            case CardNumberEnumeration.CogKarMarkhasi4:
                                row[cardNumber] = item.CogKarMarkhasi4;
                                row[r2tCardNumber] = item.CogKarMarkhasiR4;
                                break;
                            // Mamuriat follows the same per-tier pairing and ends with
                            // CogKarMamuriatR4 in R2TCardNumberCogKarMamuriat4.
                            case CardNumberEnumeration.CogKarMamuriat:
                                row[cardNumber] = item.CogKarMamuriat;
                                row[r2tCardNumber] = item.CogKarMamuriatR;
                                break;
                            case CardNumberEnumeration.CogKarMamuriat2:
                                row[cardNumber] = item.CogKarMamuriat2;
                                row[r2tCardNumber] = item.CogKarMamuriatR2;
                                break;
                            case CardNumberEnumeration.CogKarMamuriat3:
                                row[cardNumber] = item.CogKarMamuriat3;
                                row[r2tCardNumber] = item.CogKarMamuriatR3;
                                break;
                            case CardNumberEnumeration.CogKarMamuriat4:
                                row[cardNumber] = item.CogKarMamuriat4;
                                row[r2tCardNumber] = item.CogKarMamuriatR4;
                                break;
                            // The CogKarFogholOmade tiers pair with the CogKarFogholOmadeR tiers
                            // in the same order, with R before the tier digit.
                            case CardNumberEnumeration.CogKarFogholOmade:
                                row[cardNumber] = item.CogKarFogholOmade;
                                row[r2tCardNumber] = item.CogKarFogholOmadeR;
                                break;
                            case CardNumberEnumeration.CogKarFogholOmade2:
                                row[cardNumber] = item.CogKarFogholOmade2;
                                row[r2tCardNumber] = item.CogKarFogholOmadeR2;
                                break;
                            case CardNumberEnumeration.CogKarFogholOmade3:
                                row[cardNumber] = item.CogKarFogholOmade3;
                                row[r2tCardNumber] = item.CogKarFogholOmadeR3;
                                break;
                            case CardNumberEnumeration.CogKarFogholOmade4:
                                row[cardNumber] = item.CogKarFogholOmade4;
                                row[r2tCardNumber] = item.CogKarFogholOmadeR4;
                                break;
                            // JobraniMarkhasi is the last block with a separate R figure per tier.
                            // The KadKar blocks that follow read no R property at all.
                            case CardNumberEnumeration.CogKarJobraniMarkhasi:
                                row[cardNumber] = item.CogKarJobraniMarkhasi;
                                row[r2tCardNumber] = item.CogKarJobraniMarkhasiR;
                                break;
                            case CardNumberEnumeration.CogKarJobraniMarkhasi2:
                                row[cardNumber] = item.CogKarJobraniMarkhasi2;
                                row[r2tCardNumber] = item.CogKarJobraniMarkhasiR2;
                                break;
                            case CardNumberEnumeration.CogKarJobraniMarkhasi3:
                                row[cardNumber] = item.CogKarJobraniMarkhasi3;
                                row[r2tCardNumber] = item.CogKarJobraniMarkhasiR3;
                                break;
                            case CardNumberEnumeration.CogKarJobraniMarkhasi4:
                                row[cardNumber] = item.CogKarJobraniMarkhasi4;
                                row[r2tCardNumber] = item.CogKarJobraniMarkhasiR4;
                                break;
                            // In the KadKar cases the R2T column receives the first-tier KadKar
                            // figure. The numbered tiers 2 to 4 also take the first-tier figure,
                            // not a figure of their own.
                            case CardNumberEnumeration.CogKarKadKarAz:
                                // For tier one, both columns therefore hold the same value. A
                                // CogKarKadKarAz of 90 puts 90 in CardNumberCogKarKadKarAz and 90
                                // in R2TCardNumberCogKarKadKarAz.
                                row[cardNumber] = item.CogKarKadKarAz;
                                row[r2tCardNumber] = item.CogKarKadKarAz;
                                break;
                            case CardNumberEnumeration.CogKarKadKarAz2:
                                // With CogKarKadKarAz2 at 40 and CogKarKadKarAz at 90,
                                // CardNumberCogKarKadKarAz2 gets 40 and
                                // R2TCardNumberCogKarKadKarAz2 gets 90.
                                row[cardNumber] = item.CogKarKadKarAz2;
                                row[r2tCardNumber] = item.CogKarKadKarAz;
                                break;
                            case CardNumberEnumeration.CogKarKadKarAz3:
                                row[cardNumber] = item.CogKarKadKarAz3;
                                row[r2tCardNumber] = item.CogKarKadKarAz;
                                break;
                            case CardNumberEnumeration.CogKarKadKarAz4:
                                row[cardNumber] = item.CogKarKadKarAz4;
                                row[r2tCardNumber] = item.CogKarKadKarAz;
                                break;
                            // KadKarTa follows the KadKarAz rule, so every tier's R2T column
                            // receives CogKarKadKarTa.
                            case CardNumberEnumeration.CogKarKadKarTa:
                                row[cardNumber] = item.CogKarKadKarTa;
                                row[r2tCardNumber] = item.CogKarKadKarTa;
                                break;
                            case CardNumberEnumeration.CogKarKadKarTa2:
                                row[cardNumber] = item.CogKarKadKarTa2;
                                row[r2tCardNumber] = item.CogKarKadKarTa;
                                break;
                            case CardNumberEnumeration.CogKarKadKarTa3:
                                row[cardNumber] = item.CogKarKadKarTa3;
                                row[r2tCardNumber] = item.CogKarKadKarTa;
                                break;
                            case CardNumberEnumeration.CogKarKadKarTa4:
                                row[cardNumber] = item.CogKarKadKarTa4;
                                row[r2tCardNumber] = item.CogKarKadKarTa;
                                break;
                            // For KadKarEz, a CogKarKadKarEz3 of 15 with a CogKarKadKarEz of 60
                            // puts 15 in CardNumberCogKarKadKarEz3 and 60 in its R2T column.
                            case CardNumberEnumeration.CogKarKadKarEz:
                                row[cardNumber] = item.CogKarKadKarEz;
                                row[r2tCardNumber] = item.CogKarKadKarEz;
                                break;
                            case CardNumberEnumeration.CogKarKadKarEz2:
                                row[cardNumber] = item.CogKarKadKarEz2;
                                row[r2tCardNumber] = item.CogKarKadKarEz;
                                break;
                            case CardNumberEnumeration.CogKarKadKarEz3:
                                row[cardNumber] = item.CogKarKadKarEz3;
                                row[r2tCardNumber] = item.CogKarKadKarEz;
                                break;
                            case CardNumberEnumeration.CogKarKadKarEz4:
                                row[cardNumber] = item.CogKarKadKarEz4;
                                row[r2tCardNumber] = item.CogKarKadKarEz;
                                break;
                            // KadKarTat shares its R2T source in the same way, so all four tiers
                            // write CogKarKadKarTat there.
                            case CardNumberEnumeration.CogKarKadKarTat:
                                row[cardNumber] = item.CogKarKadKarTat;
                                row[r2tCardNumber] = item.CogKarKadKarTat;
                                break;
                            case CardNumberEnumeration.CogKarKadKarTat2:
                                row[cardNumber] = item.CogKarKadKarTat2;
                                row[r2tCardNumber] = item.CogKarKadKarTat;
                                break;
                            case CardNumberEnumeration.CogKarKadKarTat3:
                                row[cardNumber] = item.CogKarKadKarTat3;
                                row[r2tCardNumber] = item.CogKarKadKarTat;
                                break;
                            case CardNumberEnumeration.CogKarKadKarTat4:
                                row[cardNumber] = item.CogKarKadKarTat4;
                                row[r2tCardNumber] = item.CogKarKadKarTat;
                                break;
                            // The KadKarTaa block reads the CogKarKadKarTaa properties, which are
                            // distinct from those of the KadKarTa block despite the shared prefix.
                            case CardNumberEnumeration.CogKarKadKarTaa:
                                row[cardNumber] = item.CogKarKadKarTaa;
                                row[r2tCardNumber] = item.CogKarKadKarTaa;
                                break;
                            case CardNumberEnumeration.CogKarKadKarTaa2:
                                row[cardNumber] = item.CogKarKadKarTaa2;
                                row[r2tCardNumber] = item.CogKarKadKarTaa;
                                break;
                            case CardNumberEnumeration.CogKarKadKarTaa3:
                                row[cardNumber] = item.CogKarKadKarTaa3;
                                row[r2tCardNumber] = item.CogKarKadKarTaa;
                                break;
                            case CardNumberEnumeration.CogKarKadKarTaa4:
                                row[cardNumber] = item.CogKarKadKarTaa4;
                                row[r2tCardNumber] = item.CogKarKadKarTaa;
                                break;
                            // The KadKarMaz tiers take CogKarKadKarMaz as their shared R2T figure.
                            case CardNumberEnumeration.CogKarKadKarMaz:
                                row[cardNumber] = item.CogKarKadKarMaz;
                                row[r2tCardNumber] = item.CogKarKadKarMaz;
                                break;
                            case CardNumberEnumeration.CogKarKadKarMaz2:
                                row[cardNumber] = item.CogKarKadKarMaz2;
                                row[r2tCardNumber] = item.CogKarKadKarMaz;
                                break;
                            case CardNumberEnumeration.CogKarKadKarMaz3:
                                row[cardNumber] = item.CogKarKadKarMaz3;
                                row[r2tCardNumber] = item.CogKarKadKarMaz;
                                break;
                            case CardNumberEnumeration.CogKarKadKarMaz4:
                                row[cardNumber] = item.CogKarKadKarMaz4;
                                row[r2tCardNumber] = item.CogKarKadKarMaz;
                                break;
                            // Across the seven KadKar stems (Az, Ta, Ez, Tat, Taa, Maz and Me), no
                            // case reads a property with R in its name.
                            case CardNumberEnumeration.CogKarKadKarMe:
                                row[cardNumber] = item.CogKarKadKarMe;
                                row[r2tCardNumber] = item.CogKarKadKarMe;
                                break;
                            case CardNumberEnumeration.CogKarKadKarMe2:
                                row[cardNumber] = item.CogKarKadKarMe2;
                                row[r2tCardNumber] = item.CogKarKadKarMe;
                                break;
                            case CardNumberEnumeration.CogKarKadKarMe3:
                                row[cardNumber] = item.CogKarKadKarMe3;
                                row[r2tCardNumber] = item.CogKarKadKarMe;
                                break;
                            case CardNumberEnumeration.CogKarKadKarMe4:
                                row[cardNumber] = item.CogKarKadKarMe4;
                                row[r2tCardNumber] = item.CogKarKadKarMe;
                                break;
                            // For the Kadkar Kasr cases, every tier writes the single first-tier R
                            // figure to its R2T column.
                            case CardNumberEnumeration.CogKasr_Mazad_Kadkar:
                                // Here tier one has an R property of its own. For
                                // CogKasr_Mazad_Kadkar3, the row gets CogKasrMazadKadkar3 in
                                // CardNumberCogKasr_Mazad_Kadkar3 and CogKasrMazadKadkarR in
                                // R2TCardNumberCogKasr_Mazad_Kadkar3.
                                row[cardNumber] = item.CogKasrMazadKadkar;
                                row[r2tCardNumber] = item.CogKasrMazadKadkarR;
                                break;
                            case CardNumberEnumeration.CogKasr_Mazad_Kadkar2:
                                row[cardNumber] = item.CogKasrMazadKadkar2;
                                row[r2tCardNumber] = item.CogKasrMazadKadkarR;
                                break;
                            case CardNumberEnumeration.CogKasr_Mazad_Kadkar3:
                                row[cardNumber] = item.CogKasrMazadKadkar3;
                                row[r2tCardNumber] = item.CogKasrMazadKadkarR;
                                break;
                            case CardNumberEnumeration.CogKasr_Mazad_Kadkar4:
                                row[cardNumber] = item.CogKasrMazadKadkar4;
                                row[r2tCardNumber] = item.CogKasrMazadKadkarR;
                                break;
                            // The Kasr_Kar_Kadkar tiers repeat that shape, with CogKasrKarKadkarR
                            // as the one shared R figure.
                            case CardNumberEnumeration.CogKasr_Kar_Kadkar:
                                row[cardNumber] = item.CogKasrKarKadkar;
                                row[r2tCardNumber] = item.CogKasrKarKadkarR;
                                break;
                            case CardNumberEnumeration.CogKasr_Kar_Kadkar2:
                                row[cardNumber] = item.CogKasrKarKadkar2;
                                row[r2tCardNumber] = item.CogKasrKarKadkarR;
                                break;
                            case CardNumberEnumeration.CogKasr_Kar_Kadkar3:
                                row[cardNumber] = item.CogKasrKarKadkar3;
                                row[r2tCardNumber] = item.CogKasrKarKadkarR;
                                break;
                            case CardNumberEnumeration.CogKasr_Kar_Kadkar4:
                                row[cardNumber] = item.CogKasrKarKadkar4;
                                row[r2tCardNumber] = item.CogKasrKarKadkarR;
                                break;
                            // Peldavia_Prsnt and Peldavia_Eslahi set only the main column and leave the
                            // R2T column alone. The name written here still carries the CardNumber
                            // prefix.
                            case CardNumberEnumeration.Peldavia_Prsnt:
                                // The main column written here is CardNumberPeldavia_Prsnt. It is
                                // separate from the plain Peldavia_Prsnt column written after this
                                // loop, though both take PeldaviaPresents.
                                row[cardNumber] = item.PeldaviaPresents;
                                break;
                            case CardNumberEnumeration.Peldavia_Eslahi:
                                // Peldavia_Eslahi is read from the property spelled
                                // PeldaviaEslabhi. Unlike Peldavia_Prsnt, it has no plain-named
                                // column of its own.
                                row[cardNumber] = item.PeldaviaEslabhi;
                                break;
                        }
                    }

                    // This repeats the column loop's AMALKARD test, so the plain column is written
                    // exactly when it exists. Error rows never reach this line and keep the column
                    // DBNull, and for every other row it is the last value written.
                    if (branchCards.Any(x=>x==NewBranchCard.AMALKARD))
                        row["Peldavia_Prsnt"] = item.PeldaviaPresents;
                }
            }

            // All rows are added to the table before it is returned, and the method makes no
            // AcceptChanges call, so every row is returned with RowState Added.
            return resultData;
        }
    }
}
