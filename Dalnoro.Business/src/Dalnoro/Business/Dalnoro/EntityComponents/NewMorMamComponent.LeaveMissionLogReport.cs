/*
 * Turns a batch of employee work data into leave and mission records, optionally adds an audit log
 * record for each, and deletes vacation rows. It gathers the text returned by every repository
 * call into one report string. For each item, leave data above an embedded threshold is either
 * saved onto an existing record or inserted as a new one. Which path it takes depends on whether
 * the data's id passes a second embedded threshold. Items written this way skip the deletion step,
 * while all other items may have their vacation row deleted by id. Today's Persian date, Gregorian
 * date, year and the translated message template are read once before the loop, so every record in
 * one call shares them.
 */
using MD.PersianDateTime;
using Dalnoro.Data.Repositories;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {
        /// <summary>
        /// ثبت و بروز رسانی لاگ مرخصی و ماموریت
        /// </summary>
        /// <param name="allData"></param>
        /// <param name="logUpdateOn"></param>
        internal string BuildMorMamReport5(List<NewCalculationEmployeeWorkData> allData, bool logUpdateOn)
        {
            // Collects the strings returned by each repository call, in call order, so an empty
            // input list yields an empty string.
            StringBuilder loginformation = new StringBuilder();
            PersianDateTime date = NowPersianDateTime();
            DateTime miladiDate = MiladiToday();
            // This year comes from today's date and feeds CalculateYear and Bedna, while
            // CalculateDate below uses the year of each item's own to-time.
            int year = pDate.PersianYear(ref date);
            // Translated once and reused as the template for every record and log message; its
            // placeholders must fit the argument arrays built below or string.Format throws a
            // FormatException.
            string messageText = pDic_QWG.pTraslateWord("مرخصی/ماموریت کارمند");
            foreach (NewCalculationEmployeeWorkData item in allData)
            {
                // With null data the item goes straight to the vacation deletion check below.
                if (item.MorMamData != null)
                {
                    // Only values above the embedded threshold are written; any other item also
                    // falls through to the deletion check.
                    if (NoengContractService.pGetAku(item.MorMamData) > EmbeddedDataReader.ReadInt32(26920))
                    {
                        int begin = pInt.pToInt(NoengContractService.pGetAku(item.MorMamData));
                        // Parity of begin: for example, 7 gives 1 and 8 gives 0. The parity goes
                        // to Month and the full value goes to Status, on both the record and its
                        // log.
                        int status = (begin % 2);

                        // An id above the embedded threshold picks the save path for an existing
                        // record, and any other id picks the insert path.
                        if (item.MorMamData.pGetId() > EmbeddedDataReader.ReadInt32(26924))
                        {
                            // Unlike the insert path, this record gets no personnel code,
                            // transaction date or record state, only the fields set below.
                            NewMorMam morMam = new NewMorMam();
                            morMam.pSetId(item.MorMamData.pGetId());
                            morMam.pSetMonth(status);
                            morMam.pSetStatus(begin);
                            // Both the array length and the slot that holds the to-time come from
                            // embedded data; the slot must fall inside the array or an
                            // IndexOutOfRangeException is thrown.
                            object[] messageArgs = new object[EmbeddedDataReader.ReadInt32(26928)];
                            messageArgs[EmbeddedDataReader.ReadInt32(26932)] = pConvert.pToDate(item.MorMamData.pGetToTime());
                            morMam.pSetMessage(string.Format(messageText, messageArgs));
                            morMam.pSetSourceTransaction((short)EmbeddedDataReader.ReadInt32(26936));
                            morMam.pSetRecordDate(miladiDate);
                            morMam.pSetCalculateYear(year);
                            morMam.pSetPdId(NowPdId());
                            // The second argument is true whenever the embedded value is nonzero.
                            loginformation.Append(morMamRepository.Save(morMam, EmbeddedDataReader.ReadInt32(26940) != 0));
                            if (logUpdateOn)
                            {
                                // The log's CalculateDate and TransDate are both taken from this
                                // to-time.
                                PersianDateTime toTime = new PersianDateTime(item.MorMamData.pGetToTime());
                                NewLogMorMam newLogMorMam = new NewLogMorMam();
                                newLogMorMam.pSetPdId(NowPdId());
                                newLogMorMam.pSetStateType(pConvert.pToShort(pContextManager.pGet_Stated()));
                                newLogMorMam.pSetUserCode(NowUserCode());
                                newLogMorMam.pSetCalcCode(string.Empty);
                                newLogMorMam.pSetRecordDate(miladiDate);
                                newLogMorMam.pSetRecordState((short)EmbeddedDataReader.ReadInt32(26944));
                                newLogMorMam.pSetEmployeeCode(item.PersonnelId);
                                newLogMorMam.pSetCalculateDate(pDate.PersianYear(ref toTime));
                                newLogMorMam.pSetTransDate(toTime.ToDateTime());
                                newLogMorMam.pSetFromTime((int?)null);
                                newLogMorMam.pSetToTime((DateTime?)null);
                                newLogMorMam.pSetMonth(status);
                                newLogMorMam.pSetStatus(begin);
                                newLogMorMam.pSetApplicant(string.Empty);
                                newLogMorMam.pSetBedna(year);
                                newLogMorMam.pSetSacrificingType(EmbeddedDataReader.ReadInt32(26948));
                                object[] logMessageArgs = new object[EmbeddedDataReader.ReadInt32(26952)];
                                logMessageArgs[EmbeddedDataReader.ReadInt32(26956)] = pConvert.pToDate(item.MorMamData.pGetToTime());
                                newLogMorMam.pSetMessage(string.Format(messageText, logMessageArgs));
                                newLogMorMam.pSetSourceTransaction((short)EmbeddedDataReader.ReadInt32(26960));
                                // Links the log entry to the saved record's id; the log on the
                                // insert path sets no such link.
                                newLogMorMam.pSetMorMamId(item.MorMamData.pGetId());
                                loginformation.Append(logMorMamRepository.Save(newLogMorMam));
                            }
                        }
                        else
                        {
                            // Built before the insert so the same to-time serves both the new
                            // record and the optional log below.
                            PersianDateTime toTime = new PersianDateTime(item.MorMamData.pGetToTime());
                            NewMorMam morMam = new NewMorMam();
                            morMam.pSetPersonnelCode(item.PersonnelId);
                            morMam.pSetCalculateDate(pDate.PersianYear(ref toTime));
                            morMam.pSetTransDate(toTime.ToDateTime());
                            morMam.pSetFromTime((int?)null);
                            morMam.pSetToTime((DateTime?)null);
                            morMam.pSetMonth(status);
                            morMam.pSetStatus(begin);
                            morMam.pSetApplicant(string.Empty);
                            morMam.pSetCalculateYear(year);
                            morMam.pSetRecordState((short)EmbeddedDataReader.ReadInt32(26964));
                            object[] messageArgs = new object[EmbeddedDataReader.ReadInt32(26968)];
                            messageArgs[EmbeddedDataReader.ReadInt32(26972)] = pConvert.pToDate(item.MorMamData.pGetToTime());
                            morMam.pSetMessage(string.Format(messageText, messageArgs));
                            morMam.pSetSourceTransaction((short)EmbeddedDataReader.ReadInt32(26976));
                            morMam.pSetPdId(NowPdId());
                            morMam.pSetRecordDate(miladiDate);
                            // The returned text is appended before the log is written, so the
                            // report lists the record ahead of its log.
                            loginformation.Append(morMamRepository.Insert(morMam));

                            if (logUpdateOn)
                            {
                                NewLogMorMam newLogMorMam = new NewLogMorMam();
                                newLogMorMam.pSetPdId(NowPdId());
                                newLogMorMam.pSetStateType(pConvert.pToShort(pContextManager.pGet_Stated()));
                                newLogMorMam.pSetUserCode(NowUserCode());
                                newLogMorMam.pSetCalcCode(string.Empty);
                                newLogMorMam.pSetRecordDate(miladiDate);
                                newLogMorMam.pSetRecordState((short)EmbeddedDataReader.ReadInt32(26980));
                                newLogMorMam.pSetEmployeeCode(item.PersonnelId);
                                newLogMorMam.pSetCalculateDate(pDate.PersianYear(ref toTime));
                                newLogMorMam.pSetTransDate(toTime.ToDateTime());
                                newLogMorMam.pSetFromTime((int?)null);
                                newLogMorMam.pSetToTime((DateTime?)null);
                                newLogMorMam.pSetMonth(status);
                                newLogMorMam.pSetStatus(begin);
                                newLogMorMam.pSetApplicant(string.Empty);
                                newLogMorMam.pSetBedna(year);
                                newLogMorMam.pSetSacrificingType(EmbeddedDataReader.ReadInt32(26984));
                                object[] logMessageArgs = new object[EmbeddedDataReader.ReadInt32(26988)];
                                logMessageArgs[EmbeddedDataReader.ReadInt32(26992)] = pConvert.pToDate(item.MorMamData.pGetToTime());
                                newLogMorMam.pSetMessage(string.Format(messageText, logMessageArgs));
                                newLogMorMam.pSetSourceTransaction((short)EmbeddedDataReader.ReadInt32(26996));
                                loginformation.Append(logMorMamRepository.Insert(newLogMorMam));
                            }
                        }
                        // Skips the vacation deletion for this item, so one item never both writes
                        // a record and deletes a row.
                        continue;
                    }
                }
                if (item.DidableVacationData != null)
                {
                    // Deletion runs only for ids above the embedded threshold and goes through the
                    // same repository as the records above.
                    if (item.DidableVacationData.pGetId() > EmbeddedDataReader.ReadInt32(27000))
                    {
                        loginformation.Append(morMamRepository.pDeleteRow(item.DidableVacationData.pGetId()));
                    }
                }
            }
            // Returns the concatenated results with no separators other than those the
            // repositories return.
            return loginformation.ToString();
        }
    }
}
