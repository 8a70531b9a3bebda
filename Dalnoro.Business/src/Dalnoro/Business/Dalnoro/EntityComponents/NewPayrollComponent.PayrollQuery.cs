/*
 * Builds the SQL text that reads payroll columns for chosen employees, year and month from the
 * Karkerd table, and writes a result table into an Excel workbook saved under a per-branch folder.
 * BuildPayrollQuery turns each pay structure's pattern into one select expression, rewriting card
 * names found in formula patterns. CreatePayrollFile reads each row's cells by position, so the
 * table's columns must follow the order of the pay structure list it is given. It writes the codes
 * as a header row and converts each cell according to its field type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Dalnoro.Business.Dalnoro.SearchParameters;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewPayrollComponent : NewBaseComponent
    {
        internal List<NewPayStructure> GetPayStructures(PagingData<PayStructureFilter, PayStructureSortEnumeration> pagingData)
        {
            return payStructureRepository.LoadPayStructure(pagingData);
        }

        private string BuildPayrollQuery(List<NewPayStructure> payStructureList, List<long> employees, int year, int month)
        {
            var cardComponent = new NewCardComponent(UnitOfWork, CustomTasksRepository, DalnoroConfigRepository);
            var cardSearchInformation = new CardSearchInformation();
            // Cards are searched once and reused for every pay structure, so each pattern is
            // checked against the same card set.
            cardSearchInformation.ExtraInformationList.Add(CardExtraInformationDefinitions.Dependents);
            var cards = cardComponent.SearchCards(cardSearchInformation).ToList();
            var employeeNumbers = string.Join(", ", employees);
            var fields = new List<string>();

            foreach (var ps in payStructureList)
            {
                // The pattern is lowercased here and card names are lowercased below, so the
                // case-sensitive Replace calls match what the case-insensitive IndexOf checks
                // found.
                var field = ps.Patten.ToLower();
                var needToCalculate = false;

                // Only patterns holding some non-letter, non-digit character, such as "ot+ht", are
                // treated as formulas. A plain name like "salary" is kept unchanged, as is any
                // pattern whose field type is UserInput.
                if (ps.FieldType != PayrollFieldTypeEnumeration.UserInput &&
                    field.Any(c => !char.IsDigit(c) && !char.IsLetter(c)))
                {
                    foreach (var card in cards)
                    {
                        // Cards with RsType NA are matched by acronym, and only when they use
                        // Alternative counting. Other cards are matched by short name. For
                        // example, short name "ot" turns "ot+ht" into "dbo.Time2Min(ot)+ht".
                        if (card.RsType == RsTypeEnumeration.NA)
                        {
                            if (card.CountingOption == CardTimerCounterEnumeration.Alternative &&
                                !string.IsNullOrEmpty(card.Acronym) &&
                                field.IndexOf(card.Acronym.ToLower(), StringComparison.CurrentCultureIgnoreCase) >= 0)
                            {
                                var replacement = card.Acronym.ToLower();
                                var matched = string.Format("dbo.Time2Min({0})", card.Acronym.ToLower());
                                field = field.Replace(replacement, matched);
                                needToCalculate = true;
                            }
                        }
                        else if (!string.IsNullOrEmpty(card.ShortName) &&
                                 field.IndexOf(card.ShortName.ToLower(), StringComparison.CurrentCultureIgnoreCase) >= 0)
                        {
                            var replacement = card.ShortName.ToLower();
                            var matched = string.Format("dbo.Time2Min({0})", card.ShortName.ToLower());
                            field = field.Replace(replacement, matched);
                            needToCalculate = true;
                        }
                    }

                    // After any replacement the whole expression is wrapped once, giving for
                    // example "dbo.Min2Time(dbo.Time2Min(ot)+ht)".
                    if (needToCalculate)
                        field = string.Format("dbo.Min2Time({0})", field);
                }

                // This branch tests InputType, not FieldType. UserInput columns keep their bare
                // expression, while others get an alias such as "salary AS [S01]".
                if (ps.InputType == PayrollInputTypeEnumeration.UserInput)
                    fields.Add(field);
                else
                    fields.Add(string.Format("{0} AS [{1}]", field, ps.Code));
            }

            var payStructureFields = string.Join(", ", fields);
            // The year and month are written into the text as plain numbers, and rows come back
            // sorted by Emp_No.
            var query = string.Format("SELECT {0} FROM Karkerd WHERE Emp_No IN ({1}) AND Year = {2} AND Month = {3} ORDER BY Emp_No", payStructureFields, employeeNumbers, year, month);
            return query;
        }

        private static NewPayrollFile CreatePayrollFile(DataTable payrollTable, List<NewPayStructure> payStructureList, string groupName,
            NewDalnoroBranchConfig dalnoroBranchConfig)
        {
            // The folder is the server path plus Payroll\ExcellFiles\Branch{BranchId}\. The
            // workbook file is named by groupName alone, without an added extension.
            var rootPayDir =
                SharedFunctionsWeb.GetVirtualPathServer +
                string.Format("Payroll\\ExcellFiles\\Branch{0}\\", dalnoroBranchConfig.BranchId);
            var targetDir = Path.Combine(rootPayDir, groupName);

            if (!Directory.Exists(rootPayDir))
                Directory.CreateDirectory(rootPayDir);

            // Deleting an existing file makes the package start a new workbook instead of opening
            // the old one.
            if (File.Exists(targetDir))
                File.Delete(targetDir);

            using (var excelPackage = new OfficeOpenXml.ExcelPackage(new FileInfo(targetDir)))
            {
                var worksheet = excelPackage.Workbook.Worksheets.Add(groupName);

                // Row 1 holds the pay structure codes. Both rows and columns are 1-based, so data
                // starts at row 2.
                for (var col = 0; col < payStructureList.Count; col++)
                {
                    worksheet.SetValue(1, col + 1, payStructureList[col].Code);
                }

                for (var row = 0; row < payrollTable.Rows.Count; row++)
                {
                    var dataRow = payrollTable.Rows[row];

                    for (var col = 0; col < payStructureList.Count; col++)
                    {
                        var payStructure = payStructureList[col];
                        var value = dataRow[col];
                        var strValue = string.Empty;
                        // A DBNull cell becomes an empty string, so Numeric and default columns
                        // receive "".
                        if (value != null) strValue = value.ToString();
                        // Null cells of the parsed types stay blank, because double.Parse would
                        // reject the empty string.
                        if (value == DBNull.Value &&
                            (payStructure.FieldType == PayrollFieldTypeEnumeration.Hour ||
                             payStructure.FieldType == PayrollFieldTypeEnumeration.FixedHourly ||
                             payStructure.FieldType == PayrollFieldTypeEnumeration.Time))
                            continue;
                        switch (payStructure.FieldType)
                        {
                            case PayrollFieldTypeEnumeration.Numeric:
                                worksheet.SetValue(row + 2, col + 1, FormatPayCode(strValue, dalnoroBranchConfig.RoundMode));
                                break;

                            case PayrollFieldTypeEnumeration.Hour:
                                // Math.Round uses banker's rounding by default, so 90.5 becomes 90
                                // and 91.5 becomes 92.
                                worksheet.SetValue(row + 2, col + 1, Math.Round(double.Parse(strValue)));
                                break;

                            case PayrollFieldTypeEnumeration.FixedHourly:
                                // Dividing by 60 means, for example, that 150 becomes 2.5.
                                worksheet.SetValue(row + 2, col + 1, double.Parse(strValue) / 60);
                                break;

                            case PayrollFieldTypeEnumeration.Time:
                                // Taking the remainder by 1440 means, for example, that 1500
                                // becomes 60 and 1440 becomes 0.
                                worksheet.SetValue(row + 2, col + 1, double.Parse(strValue) % 1440);
                                break;

                            default:
                                worksheet.SetValue(row + 2, col + 1, strValue);
                                break;
                        }
                    }
                }

                excelPackage.Save();
            }

            // FileUrl holds only the file name, which is the group name, not the full path.
            var dataFile = new NewPayrollFile
            {
                FileType = PayFormatEnumeration.Excel,
                FileUrl = Path.GetFileName(targetDir),
                GroupName = groupName,
            };

            return dataFile;
        }
    }
}
