/*
 * Imports uploaded data-file records into the system, either from a delimited text payload (one
 * record per line) or from an Excel workbook (one record per row), and tallies the outcomes. Both
 * paths write the bytes to a GUID-named temporary file in the working directory, read them back,
 * delete the file, and then pass each record through ProcessDataFile. Each record that yields a
 * status lands in the success, rejection-success or failure counter, and a per-record exception
 * only adds a failure. The smallest and largest PlanWriteOffYear among stored records become
 * MinAddDate and MaxAddDate, converted from Persian to Gregorian dates.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.CustomRoutine;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using OfficeOpenXml;
using ServiceShared;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DataFileComponent : BaseComponent
    {
        /// <summary>
        /// Parses each line with ReadDataFile, so all column layout and validation of text lines
        /// lives there; a null from it counts as a failure.
        /// </summary>
        private FileDataResult ImportTextData(byte[] data)
        {
            // Stay null until a record is stored, so an import with no stored records leaves
            // MinAddDate and MaxAddDate unset.
            int? minDate = null;
            int? maxDate = null;
            var delimitedFileName = Guid.NewGuid().ToString() + ".txt";
            // Round-tripping through a file lets File.ReadAllLines split the bytes into lines and
            // detect the text encoding.
            File.WriteAllBytes(delimitedFileName, data);

            var inputFileDataList = File.ReadAllLines(delimitedFileName);
            // The temp file is removed right after reading, so it does not outlive the import even
            // when lines later fail.
            File.Delete(delimitedFileName);
            var returning = new FileDataResult();
            foreach (var inputFileLine in inputFileDataList)
            {
                try
                {
                    var inputFileLineText = inputFileLine;
                    var dataFile = ReadDataFile(inputFileLineText);
                    if (dataFile != null)
                    {
                        // AddSuccessed and UpdateSuccessed both count as success,
                        // RejectionSuccessSaveData gets its own counter, and any other status is a
                        // failure.
                        var result = ProcessDataFile(dataFile, false, false);
                        switch (result)
                        {
                            case OperationResultStatus.AddSuccessed:
                            case OperationResultStatus.UpdateSuccessed:
                                returning.SuccessCount = returning.SuccessCount + 1;
                                break;
                            case OperationResultStatus.RejectionSuccessSaveData:
                                returning.RejectionSuccessCount = returning.RejectionSuccessCount + 1;
                                break;
                            default:
                                returning.FailureCount = returning.FailureCount + 1;
                                break;
                        }
                        // Rejected-but-saved records still widen the date range, so the range
                        // covers every stored record, not only accepted ones.
                        if (result == OperationResultStatus.AddSuccessed || result == OperationResultStatus.UpdateSuccessed || result == OperationResultStatus.RejectionSuccessSaveData)
                        {
                            if (!minDate.HasValue)
                                minDate = dataFile.PlanWriteOffYear;
                            else if (minDate.Value > dataFile.PlanWriteOffYear)
                                minDate = dataFile.PlanWriteOffYear;
                            if (!maxDate.HasValue)
                                maxDate = dataFile.PlanWriteOffYear;
                            else if (maxDate.Value < dataFile.PlanWriteOffYear)
                                maxDate = dataFile.PlanWriteOffYear;
                        }
                    }
                    else
                        returning.FailureCount = returning.FailureCount + 1;
                }
                catch
                {
                    returning.FailureCount = returning.FailureCount + 1;
                }
            }

            // The tracked values are integer dates, parsed back into Persian dates and converted
            // to DateTime for the result.
            if (minDate.HasValue)
                returning.MinAddDate = PersianDateTime.Parse(minDate.Value).ToDateTime();
            if (maxDate.HasValue)
                returning.MaxAddDate = PersianDateTime.Parse(maxDate.Value).ToDateTime();

            return returning;
        }

        /// <summary>
        /// Reads the worksheet named "DataFile", or the one at index 1 if no sheet has that name.
        /// Columns are contract number, plan write-off date, customer national code, shenase meli
        /// and card number type code.
        /// </summary>
        private FileDataResult ImportExcelData(byte[] data)
        {
            int? minDate = null;
            int? maxDate = null;
            var delimitedFileName = Guid.NewGuid().ToString() + ".xlsx";
            File.WriteAllBytes(delimitedFileName, data);
            ExcelWorksheet firstWorksheet;
            try
            {
                var fileInfo = new FileInfo(delimitedFileName);
                var package = new ExcelPackage(fileInfo);
                // The name lookup returns null when no sheet has that name, which triggers the
                // fallback below.
                firstWorksheet = package.Workbook.Worksheets["DataFile"];
                if (firstWorksheet == null)
                    firstWorksheet = package.Workbook.Worksheets[1];
            }
            catch (Exception ex)
            {
                // Any failure opening the workbook becomes an InputParameterValidationException
                // with status UploadFileError and the full exception text.
                var uploadFileError = (int) OperationResultStatus.UploadFileError;
                var message = ex.ToString();
                throw new InputParameterValidationException((OperationResultStatus) uploadFileError, message);
            }
            finally
            {
                // Runs whether or not the workbook opened, so the temp file never remains after
                // this block.
                File.Delete(delimitedFileName);
            }

            var returning = new FileDataResult();
            // Collects the distinct row numbers that hold cells, in ascending order, so blank rows
            // between records are skipped rather than read.
            var rowStartList = firstWorksheet == null ? null : firstWorksheet.Cells.Select(cell => cell.Start.Row).Distinct().OrderBy(x => x).ToList();

            // Starting at index 3 skips the first three populated rows, which are not read as
            // records.
            for (int i = 3; i < rowStartList.Count; i++)
            {
                try
                {
                    var row = rowStartList.ElementAt(i);
                    var contractNumberCell = firstWorksheet.Cells[row, 1].Value;
                    var contractNumber = contractNumberCell == null ? null : contractNumberCell.ToString();
                    var planWriteOffDateCell = firstWorksheet.Cells[row, 2].Value;
                    // Dashes are stripped so "1400-01-01" becomes "14000101" and passes the
                    // numeric check below.
                    var planWriteOffDate = planWriteOffDateCell == null ? null : planWriteOffDateCell.ToString().Replace("-", string.Empty);
                    var customerNationalCodeCell = firstWorksheet.Cells[row, 3].Value;
                    var customerNationalCode = customerNationalCodeCell == null ? null : customerNationalCodeCell.ToString();
                    var customerShenaseMeliCell = firstWorksheet.Cells[row, 4].Value;
                    var customerShenaseMeli = customerShenaseMeliCell == null ? null : customerShenaseMeliCell.ToString();
                    var cardNumberTypeCodeCell = firstWorksheet.Cells[row, 5].Value;
                    var cardNumberTypeCode = cardNumberTypeCodeCell == null ? null : cardNumberTypeCodeCell.ToString();

                    // Rows missing the contract number, date or national code, or with a
                    // non-numeric date, count as failures without reaching ProcessDataFile.
                    if (string.IsNullOrEmpty(contractNumber) || string.IsNullOrEmpty(planWriteOffDate) || string.IsNullOrEmpty(customerNationalCode) || !planWriteOffDate.IsNumeric())
                    {
                        returning.FailureCount = returning.FailureCount + 1;
                        continue;
                    }

                    // A date starting with "20" is read as Gregorian yyyyMMdd and converted, e.g.
                    // "20210321" becomes a Persian date. Otherwise the digits are parsed as a
                    // Persian date, e.g. 14000101.
                    var planWriteOffDateVal = planWriteOffDate.StartsWith("20", StringComparison.Ordinal) ? new PersianDateTime(DateTime.ParseExact(planWriteOffDate, "yyyyMMdd", CultureInfo.InvariantCulture)) : PersianDateTime.Parse(Convert.ToInt32(planWriteOffDate));

                    // Convert.ToInt32 on a null string returns 0, so an empty card type cell
                    // passes 0 to ToCardNumberEnumeration. A non-numeric cell throws and is
                    // counted as a failure.
                    var dataFile = new DataFile
                    {
                        ContractNumber = Convert.ToInt32(contractNumber),
                        CustomerNationalCode = Convert.ToInt32(customerNationalCode),
                        CustomerShenaseMeli = customerShenaseMeli == null ? (int?)null : Convert.ToInt32(customerShenaseMeli),
                        PlanWriteOffDate = planWriteOffDateVal,
                        PlanWriteOffYear = planWriteOffDateVal.ToShortDateInt(),
                        CardNumberTypeCode = (short)ToCardNumberEnumeration(Convert.ToInt32(cardNumberTypeCode))
                    };
                    // Same outcome mapping as the text import.
                    var result = ProcessDataFile(dataFile, false, false);
                    switch (result)
                    {
                        case OperationResultStatus.AddSuccessed:
                        case OperationResultStatus.UpdateSuccessed:
                            returning.SuccessCount = returning.SuccessCount + 1;
                            break;
                        case OperationResultStatus.RejectionSuccessSaveData:
                            returning.RejectionSuccessCount = returning.RejectionSuccessCount + 1;
                            break;
                        default:
                            returning.FailureCount = returning.FailureCount + 1;
                            break;
                    }
                    // Same range tracking as the text path, using the year value from
                    // ToShortDateInt.
                    if (result == OperationResultStatus.AddSuccessed || result == OperationResultStatus.UpdateSuccessed || result == OperationResultStatus.RejectionSuccessSaveData)
                    {
                        if (!minDate.HasValue)
                            minDate = dataFile.PlanWriteOffYear;
                        else if (minDate.Value > dataFile.PlanWriteOffYear)
                            minDate = dataFile.PlanWriteOffYear;

                        if (!maxDate.HasValue)
                            maxDate = dataFile.PlanWriteOffYear;
                        else if (maxDate.Value < dataFile.PlanWriteOffYear)
                            maxDate = dataFile.PlanWriteOffYear;
                    }
                }
                catch
                {
                    // Conversion or processing errors on one row do not stop the loop; the row is
                    // just counted as a failure.
                    returning.FailureCount = returning.FailureCount + 1;
                }
            }

            // MinAddDate and MaxAddDate are set only if at least one row was stored.
            if (minDate.HasValue)
                returning.MinAddDate = PersianDateTime.Parse(minDate.Value).ToDateTime();
            if (maxDate.HasValue)
                returning.MaxAddDate = PersianDateTime.Parse(maxDate.Value).ToDateTime();

            return returning;
        }
    }
}
