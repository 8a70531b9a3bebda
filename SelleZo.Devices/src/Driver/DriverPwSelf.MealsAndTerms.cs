/*
 * Reads attendance records from a self-service device over a date range and pushes terms, meals
 * and meal orders to it. The reader asks the shared link for the range in 30-day windows and keeps
 * only records with card numbers of 6000 or more. Each send method first checks that
 * connectionState is 0 and that the list is not empty. It then writes one fixed-width text file
 * into the misc folder under dataDirectory and passes that folder to a link send call. A positive
 * result from any link call becomes an InputParameterValidationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ServiceShared.DeviceConcepts;
using SelleZo.ServiceShared;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Common;
using xLink;
using xLink.NetTypes;
using System.IO;
using Dalnoro.SharedConcepts.SelfDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;

namespace SelleZo.Devices.Driver
{
    public partial class DriverPwSelf : BaseDriver
    {
        public override List<DtoSelfDeviceAttendanceRecord> GetSelfDataByRangeDates(DateTime startDate, DateTime endDate, byte validDays)
        {
            // Only the date parts are compared, so a start later on the same day as the end is
            // accepted.
            if (startDate.Date > endDate.Date)
            {
                throw new InputParameterValidationException(OperationResultStatus.GenericBadInputData);
            }

            ushort slCardMaxSize = 0X7FF0;
            string errorInfo = string.Empty;
            // One buffer of 9000 records is reused for every window and passed by ref, so each
            // window's results overwrite the previous ones.
            var inOutExRecords = new IN_OUT_RECORD_TYPE[9000];

            if (!string.IsNullOrEmpty(deviceFolder))
            {
                var directory = new DirectoryInfo(deviceFolder);
            }

            // This sets the Shamsi date type on the shared linkParams, which also affects later
            // calls that use linkParams.
            linkParams.dateType = (byte)DisplayDateFormats.DateShamsi;

            var su = new List<DtoSelfDeviceAttendanceRecord>();

            var i = endDate.Subtract(startDate).TotalDays;

            // Steps in 30-day strides from startDate, with i as the whole-day span. A 65-day range
            // queries offsets 0, 30 and 60, and each query covers up to 30 days, ending no later than endDate.
            for (int j = 0; j <= i; j += 30)
            {
                var startRange = startDate.AddDays(j);
                DATE_TYPE es = new DATE_TYPE()
                {
                    y = (short)startRange.Date.Year,
                    m = (byte)startRange.Date.Month,
                    d = (byte)startRange.Date.Day
                };
                // A window ends 29 days after its start but never past endDate. With a start of
                // Jan 1 and an end of Jan 10, the window is Jan 1 to Jan 10.
                var endRange = startRange.Date.AddDays(29) > endDate.Date ? endDate.Date : startRange.Date.AddDays(29);
                DATE_TYPE ee = new DATE_TYPE()
                {
                    y = (short)endRange.Year,
                    m = (byte)endRange.Month,
                    d = (byte)endRange.Day
                };

                // Waits protocolId plus 300 milliseconds before each window's query.
                System.Threading.Thread.Sleep(protocolId + 300);

                // This is reset each pass because the call overwrites it by ref with the number of
                // records returned, which the loop below then uses.
                slCardMaxSize = 0X7FF0;
                var ret = link.Get_Tm_Af_App_In_Out_Time_Ex(linkParams, deviceFolder, es, ee, ref slCardMaxSize, ref errorInfo, ref inOutExRecords, 0, (byte)validDays, true);
                // Only positive codes other than 2002 abort; zero, negative codes and 2002 let the
                // loop read whatever the buffer holds.
                if (ret > 0 && ret != 2002)
                {
                    throw new InputParameterValidationException(ret, nameof(DriverPwSelf), nameof(GetSelfDataByRangeDates));
                }

                for (int i1 = 0; i1 < slCardMaxSize; i1++)
                {
                    IN_OUT_RECORD_TYPE inOutRecord = inOutExRecords[i1];
                    if (inOutRecord.cardNo >= 6000)
                    {
                        // The buffer index is passed to the mapper together with the record.
                        su.Add(MapAttendanceRecord(inOutRecord, i1));
                    }
                }
            }
            if (LoggingSystem.AtDebugLevel())
            {
                // The count logged is from the last window only, while su holds the records of
                // every window.
                LoggingSystem.LogData($"All Recover Data From Pw Self Device Listed Below And Count Is {slCardMaxSize}", su);
            }

            return su;
        }

        public override bool SendTerms(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfTerm> terms, byte id)
        {
            if (connectionState != 0)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotAvailable);
            }

            if (terms.Count < 1)
            {
                throw new InputParameterValidationException(OperationResultStatus.GenericBadInputData);
            }

            StringBuilder str = new StringBuilder();

            foreach (var i in terms)
            {
                // Truncating to 15 characters changes the caller's term objects in place.
                if (i.Description.Length > 15)
                {
                    i.Description = i.Description.Substring(0, Math.Min(15, i.Description.Length));
                }

                // Each term becomes a zero-padded row followed by a space. Row 3, Week 12,
                // DurationCode 5, Soat 7 and "Lunch" give "03 0012 0005 007 *Lunch* ".
                var format2 = $"{{0:D2}} {{1:D4}} {{2:D4}} {{3:D3}} *{{4}}* ";
                var arg2 = new object[] { i.Row, i.Week, i.DurationCode, i.Soat, i.Description };
                var output = string.Format(format2, arg2);

                str.Append(output);
            }

            // Blank rows numbered from terms.Count up to 23 fill the file to 24 rows. With 5
            // terms, rows 05 to 23 are added. With 24 or more terms, nothing is added.
            for (int i = terms.Count; i < 24; i++)
            {
                var output = $"{i:D2} 0000 0000 0000 ** ";
                str.Append(output);
            }
            // dataDirectory is joined to "misc\\" by plain concatenation, so dataDirectory needs
            // its own trailing separator.
            var p = dataDirectory + "misc\\";
            if (!string.IsNullOrEmpty(p))
            {
                var directory = new DirectoryInfo(p);
            }

            var filename = Path.Combine(p, "vade.txt");

            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            File.WriteAllText(filename, str.ToString());

            if (!File.Exists(filename))
            {
                throw new InputParameterValidationException(OperationResultStatus.GenericBadInputData, "File vade.txt not Found.");
            }

            // The send call receives the folder path and the device id, not the file name.
            var resultForSendData = link.Send_Vade_Data(linkParams, p, id);
            if (resultForSendData > 0)
            {
                throw new InputParameterValidationException(resultForSendData, nameof(DriverPwSelf), nameof(SendTerms));
            }

            return true;
        }

        public override bool SendMeals(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfMeal> meals, byte id)
        {
            if (connectionState != 0)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotAvailable);
            }

            if (meals.IsCollectionNullOrEmpty())
            {
                throw new InputParameterValidationException(OperationResultStatus.GenericBadInputData);
            }

            StringBuilder str = new StringBuilder();
            foreach (var i in meals)
            {
                if (i.Description.Length > 15)
                {
                    i.Description = i.Description.Substring(0, Math.Min(15, i.Description.Length));
                }

                // The cast to byte keeps only the low 8 bits of DurationCode. The D1 width is a
                // minimum, so a value over 9 prints more digits and shifts the later fields.
                var numCount = (byte)i.DurationCode;

                // Records are joined with no separator. Row 12, DurationCode 2, Soat 30 and "Rice"
                // give "00012 2 030 00000 *Rice*", where the fourth field is always 0.
                var format3 = $"{{0:D5}} {{1:D1}} {{2:D3}} {{3:D5}} *{{4}}*";
                var arg3 = new object[] { i.Row, numCount, i.Soat, 0, i.Description };
                var output = string.Format(format3, arg3);

                str.Append(output);
            }

            var p = dataDirectory + "misc\\";
            if (!string.IsNullOrEmpty(p))
            {
                var directory = new DirectoryInfo(p);
            }

            var filename = Path.Combine(p, "foods.txt");

            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            File.WriteAllText(filename, str.ToString());
            if (!File.Exists(filename))
            {
                throw new InputParameterValidationException(OperationResultStatus.GenericBadInputData, "File food.txt not Found.");
            }

            // Like the terms send, this passes the misc folder holding foods.txt.
            var resultForSendData = link.Send_Food_Data(linkParams, p, id);
            if (resultForSendData > 0)
            {
                throw new InputParameterValidationException(resultForSendData, nameof(DriverPwSelf), nameof(SendMeals));
            }
            return true;
        }

        public override bool SendMealsOrder(DtoDeviceInfo deviceInfo, List<DtoDeviceSelfMealOrder> mealsOrder, byte id)
        {
            if (connectionState != 0)
            {
                throw new InputParameterValidationException(OperationResultStatus.DeviceNotAvailable);
            }

            if (mealsOrder.Count < 1)
            {
                throw new InputParameterValidationException(OperationResultStatus.GenericBadInputData);
            }

            StringBuilder str = new StringBuilder();
            foreach (var i in mealsOrder)
            {

                // Each order is six fields with no delimiter between records: date in six digits,
                // meal row in two, meal id in five, week in one, soat in three and meal type in
                // five.
                var format1 = "{0:D6} {1:D2} {2:D5} {3:D1} {4:D3} {5:D5}";

                var arg1 = new object[] { i.MealDate, i.MealRow, i.MealId, i.Week, i.Soat, i.MealType };

                var output = string.Format(format1, arg1);

                str.Append(output);
            }

            var p = dataDirectory + "misc\\";
            if (!string.IsNullOrEmpty(p))
            {
                var directory = new DirectoryInfo(p);
            }

            var filename = Path.Combine(p, "meals.txt");

            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            File.WriteAllText(filename, str.ToString());

            if (!File.Exists(filename))
            {
                throw new InputParameterValidationException(OperationResultStatus.GenericBadInputData, "File meals.txt not Found.");
            }
            string errorInfo = string.Empty;
            // This call also returns error text by ref, but only its numeric result decides
            // success.
            var resultForSendData = link.Send_Tm_Af_App(linkParams, p, id, ref errorInfo);

            if (resultForSendData > 0)
            {
                throw new InputParameterValidationException(resultForSendData, nameof(DriverPwSelf), nameof(SendMealsOrder));
            }

            return true;
        }
    }
}
