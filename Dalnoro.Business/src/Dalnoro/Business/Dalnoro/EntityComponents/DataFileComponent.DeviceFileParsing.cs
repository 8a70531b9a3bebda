/*
 * Turns an uploaded device file into DataFile records and counts how each one fares.
 * ParseDeviceFile writes the bytes to a temporary file and reads it in one of three ways: as plain
 * text lines (AutoCharge), as filtered and rebuilt comma lines (AutoChargeMerged), or as the first
 * three columns of an Excel sheet. It then deletes the file. Every resulting line goes through
 * CreateDataFile and ProcessDataFile, and the outcome counts plus the earliest and latest issue
 * dates of decided records are returned in a FileDataResult. ReadDataFile and
 * ToCardNumberEnumeration decode a separate fixed-width row layout that carries a six-digit card
 * type code at offset 34.
 */
using System;
using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Linq;
using System.Collections.Generic;
using Dalnoro.Framework.BusinessBase;
using System.Linq.Expressions;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.Data;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.Dto;
using System.IO.Compression;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DataFileComponent : BaseComponent
    {
        /// <summary>
        /// Decodes a fixed-width row only when its first character is '1': offsets 1–11 hold the
        /// card number, 12–19 a yyyyMMdd issue date, 20–25 a clock value, 26–33 the terminal and
        /// 34–39 the type code. Any other first character, a short row, a null row or a non-numeric
        /// segment yields null, because every exception is swallowed.
        /// </summary>
        private static DataFile ReadDataFile(string row)
        {
            DataFile retval = null;

            try
            {
                if (row.ElementAt(0) == '1')
                {
                    var cardNumber = int.Parse(row.Substring(1, 11));
                    var issueDate = int.Parse(row.Substring(12, 8));
                    // The date integer is split arithmetically, e.g. 14020315 gives year 1402,
                    // month 3, day 15; an out-of-range month or day throws and the row yields
                    // null.
                    var issueTime = new DateTime(issueDate / 10000, issueDate % 10000 / 100, issueDate % 100);
                    var issueClock = int.Parse(row.Substring(20, 6));
                    var terminal = int.Parse(row.Substring(26, 8));
                    var deviceType = ToCardNumberEnumeration(int.Parse(row.Substring(34, 6)));
                    // The returned array is read at index 0 and index 1, so it needs at least two
                    // entries, or the row yields null. The first entry becomes WayToObtainId and
                    // the second DeviceNumber.
                    var waysToObtain = WayToObtainEnumConversion((PersianDateTime)issueTime, issueClock);

                    var dataFile = new DataFile();
                    dataFile.WayToObtainId = waysToObtain[0];
                    dataFile.DeviceNumber = waysToObtain[1];
                    dataFile.CardNumber = cardNumber;
                    dataFile.TerminalId = terminal;
                    dataFile.CardNumbertype = (short) deviceType;

                    retval = dataFile;
                }
            }
            catch { }
            return retval;
        }

        /// <summary>
        /// Codes 3011 through 3014 all map to CampBankCard, and any unlisted code, including
        /// 3015–3019, maps to Default.
        /// </summary>
        private static DalnoroDefinitions.CardNumberEnumeration ToCardNumberEnumeration(int cardNumberCode)
        {
            switch (cardNumberCode)
            {
                case 3011:
                    return DalnoroDefinitions.CardNumberEnumeration.CampBankCard;
                case 3012:
                    return DalnoroDefinitions.CardNumberEnumeration.CampBankCard;
                case 3013:
                    return DalnoroDefinitions.CardNumberEnumeration.CampBankCard;
                case 3014:
                    return DalnoroDefinitions.CardNumberEnumeration.CampBankCard;
                case 3020:
                    return DalnoroDefinitions.CardNumberEnumeration.PSPBankCard;
                case 3021:
                    return DalnoroDefinitions.CardNumberEnumeration.Card;
                case 3022:
                    return DalnoroDefinitions.CardNumberEnumeration.POS;
                case 3023:
                    return DalnoroDefinitions.CardNumberEnumeration.SoftPOS;
                default:
                    return DalnoroDefinitions.CardNumberEnumeration.Default;

            }
        }

        /// <summary>
        /// The file name is a fresh GUID relative to the working directory, so concurrent calls do
        /// not share a file; it ends in .xlsx even when the content is read as text.
        /// </summary>
        private FileDataResult ParseDeviceFile(byte[] File, DalnoroDefinitions.DeviceFileTypeEnumeration FileType)
        {
            int? transactionDate = null;
            int? ReconciliationDate = null;
            string FilePath = Guid.NewGuid().ToString() + ".xlsx";

            System.IO.File.WriteAllBytes(FilePath, File);

            List<string> rows = new List<string>();
            var CardHealth = new FileDataResult();

            if (FileType == DalnoroDefinitions.DeviceFileTypeEnumeration.AutoCharge)
            {
                // Text lines are taken exactly as read, with no filtering or rebuilding.
                var Records = System.IO.File.ReadAllLines(FilePath).ToList();
                 rows = Records;
            }
            else if (FileType == DalnoroDefinitions.DeviceFileTypeEnumeration.AutoChargeMerged)
            {
                var Records = System.IO.File.ReadAllLines(FilePath).ToList();
                rows = Records;

                List<string> NewList = new List<string>();
                // An empty first entry sits ahead of the rebuilt lines and goes through the same
                // per-row handling below.
                NewList.Add(string.Empty);
                foreach (var item in rows)
                {
                    var Parts = item.Split(",".ToCharArray());
                    // Only lines with at least seven fields and a fourth field of "0" are carried
                    // over, and each is rebuilt in the same comma layout the other branches
                    // produce, with "1" in the sixth field and the combine key in the eighth.
                    if (Parts.Count() > 6 && Parts[3] == "0")
                    {
                        var newCombineKey = Parts[6];
                        // For example "A,x,y,0,z,w,K,v,E" has nine fields, so it becomes
                        // "A,,,,,1,,K" and then "A,,,,,1,,K,E".
                        var newItem = string.Format("{0},,,,,1,,{1}", Parts[0], newCombineKey);
                        if (Parts.Count() > 8)
                            newItem = string.Format("{0},{1}", newItem, Parts[8]);

                        NewList.Add(newItem);
                    }
                }

                rows = NewList;
            }
            else
            {
                System.IO.FileInfo existingFile = null;
                OfficeOpenXml.ExcelPackage package = null;
                OfficeOpenXml.ExcelWorksheet worksheet;
                try
                {
                    existingFile = new System.IO.FileInfo(FilePath);
                    package = new OfficeOpenXml.ExcelPackage(existingFile);

                    // A workbook without a sheet named Sheet1 gets an empty one added, which
                    // leaves no rows to read.
                    worksheet = package.Workbook.Worksheets["Sheet1"];
                    if (worksheet == null)
                        worksheet = package.Workbook.Worksheets.Add("Sheet1");
                }
                catch (Exception)
                {
                    // A file the Excel package cannot open returns the freshly created result at
                    // once, before any row is processed.
                    return CardHealth;
                }

                // Holds the distinct row numbers that contain cells, in ascending order, so blank
                // rows in between are skipped.
                var AllColumns = worksheet.Cells.Select(i => i.Start.Row).Distinct().OrderBy(i => i).ToList();


                for (int i = 0; i < AllColumns.Count(); i++)
                {
                    var colNumber = AllColumns.ElementAt(i);

                    var Vol1 = worksheet.Cells[colNumber, 1];
                    var Vol2 = worksheet.Cells[colNumber, 2];
                    var Vol3 = worksheet.Cells[colNumber, 3];

                    // Columns 1, 2 and 3 land in fields 0, 5 and 7, e.g. cells 123, 5, K give
                    // "123,,,,,5,,K"; an empty cell formats as an empty field.
                    rows.Add(string.Format("{0},,,,,{1},,{2}", Vol1.Value, Vol2.Value, Vol3.Value));
                }
            }

            // The temporary file is deleted only after all rows have been copied into memory.
            System.IO.File.Delete(FilePath);

            for (int i = 0; i < rows.Count(); i++)
            {
                string row = rows[i];

                try
                {
                    var roParts = row.Split(',');
                    // A null from CreateDataFile, or any exception while splitting, creating or
                    // processing, counts the row as not processed.
                    DataFile dataFile = CreateDataFile(roParts);

                    if (dataFile != null)
                    {
                        var status = ProcessDataFile(dataFile, true, false);
                        // Success counts as approved, Failed or Rejected count as disapproved, and
                        // any other status counts as not processed.
                        if (status == DalnoroDefinitions.OperationResultStatus.Success)
                            CardHealth.cntApproved += 1;
                        else if (status == DalnoroDefinitions.OperationResultStatus.Failed || status == DalnoroDefinitions.OperationResultStatus.Rejected)
                            CardHealth.cntDisapproved += 1;
                        else
                            CardHealth.cntNotProcessed += 1;
                        // Only decided rows feed the date range: transactionDate keeps the
                        // smallest IssueDate and ReconciliationDate the largest, e.g. 14020310,
                        // 14020305, 14020312 give 14020305 and 14020312.
                        if (status == DalnoroDefinitions.OperationResultStatus.Success || status == DalnoroDefinitions.OperationResultStatus.Failed || status == DalnoroDefinitions.OperationResultStatus.Rejected)
                        {
                            if (transactionDate == null)
                                transactionDate = dataFile.IssueDate;
                            else if (transactionDate > dataFile.IssueDate)
                                transactionDate = dataFile.IssueDate;
                            if (ReconciliationDate == null)
                                ReconciliationDate = dataFile.IssueDate;
                            else if (ReconciliationDate < dataFile.IssueDate)
                                ReconciliationDate = dataFile.IssueDate;

                        }
                    }

                    else
                        CardHealth.cntNotProcessed += 1;
                }
                catch
                {
                    CardHealth.cntNotProcessed += 1;
                }

            }
            // Each bound is converted from its integer Persian date to a DateTime; when no row was
            // decided, both stay unset on the result.
            if (transactionDate != null)
                CardHealth.TransactionDate = PersianDateTime.Parse(transactionDate.Value).ToDateTime();

            if (ReconciliationDate != null)
                CardHealth.ReconciliationDate = PersianDateTime.Parse(ReconciliationDate.Value).ToDateTime();




            return CardHealth;

        }
    }
}
