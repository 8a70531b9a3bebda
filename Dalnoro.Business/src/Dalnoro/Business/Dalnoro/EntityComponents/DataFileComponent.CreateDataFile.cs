/*
 * Builds DataFile records from spreadsheet rows and decodes 16-bit packed dates, as static helpers
 * of a partial component class. CreateDataFile reads the reader number, timestamp and status
 * columns of one row and turns the timestamp into a Persian date and time pair. It returns null
 * when a row fails its checks or throws while parsing.
 */
using System;
using System.Data.Entity;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using OfficeOpenXml;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    ///     کامپوننت های مربوط به موجودیت رکورد ثبت تردد
    /// </summary>
    public partial class DataFileComponent : BaseComponent
    {
        #region Static Utilities

        /// <summary>
        ///     ایجاد رکورد ثبت تردد با استفاده از ردیف اکسل
        /// </summary>
        private static DataFile CreateDataFile(string[] row)
        {
            try
            {
                // Rows with an unexpected column count, or with a reader number above 32, are not
                // converted and fall through to the null return.
                if (row.Length == (int)Enums.UniUbiExcelRecordsNumberOfColumns
                    && row[(int)Enums.UniUbiExcelRecordsReader].ConvertToInteger() <= 32)
                {
                    var bnumber = row[(int)Enums.UniUbiExcelRecordsReader].ConvertToInteger();
                    var datetime = row[(int)Enums.UniUbiExcelRecordsDateTime].ConvertToDateTime();
                    var time = datetime.Hour.ToPersianTime(datetime.Minute);
                    var dateAndTime = new PersianDateTime(datetime).ToDateAndTime(time);
                    // An empty direction column takes the pass status column as the type code, and
                    // a non-empty one forces DoorNotOpening.
                    var type = ((short)(row.Length == (int)Enums.UniUbiExcelRecordsNumberOfColumns
                            ? row[(int)Enums.UniUbiExcelRecordsDirectionStatus].IsNoE()
                                ? row[(int)Enums.UniUbiExcelRecordsPassStatus].ConvertToInteger()
                                : (short)TreatmentSourceEnumeration.DoorNotOpening
                            : (int)TreatmentSourceEnumeration.CheckingIsNotLawful))
                        .ToDataFileType(ProducerEnumeration.Office);
                    var dataFile = new DataFile();
                    // ToDateAndTime's result is read with the date at index 0 and the time at
                    // index 1.
                    dataFile.JDate = dateAndTime[0];
                    dataFile.Time = dateAndTime[1];
                    dataFile.CardNumber = bnumber;
                    dataFile.DeviceId = null;
                    dataFile.Type = type;
                    return dataFile;
                }
            }
            catch (Exception ex)
            {
                // Any conversion failure is logged with the row values joined by commas, and a
                // null row is logged as empty.
                Logger.WriteExceptionLog(ex, string.Format("Error while create data file from uni ubi excel records: {0}",
                    string.Join(",", row ?? new string[0])));
            }
            return null;
        }

        private static DateTime DecodePackedDate(ushort fileDate)
        {
            // Bits 0-4 hold the day, bits 5-8 the month and bits 9-15 a two-digit year. For
            // example, 1194 gives day 10, month 5 and year 2, so the result is 1402-05-10.
            var day = (fileDate & 31);
            var month = (((fileDate >> 5) & 15));
            var year = ((fileDate >> 9) & 127);
            // Years above 80 map into the 1300s and the rest into the 1400s. A zero or
            // out-of-range day or month makes the DateTime constructor throw.
            var yearPrefix = year > 80 ? 1300 : 1400;
            return new DateTime(year + yearPrefix, month, day);
        }

        #endregion Static Utilities

        protected override void Dispose(bool disposing)
        {
            // The flag turns repeated calls into no-ops, so base disposal runs at most once.
            if (isDisposed) return;
            isDisposed = true;
            base.Dispose(disposing);
        }
    }
}
