/*
 * Builds a payroll text export for a set of branches and validates pay structures for the payroll
 * component. GeneratePayrollFile walks the requested branch IDs in ascending order and asks the
 * karkard component for each branch's payment result for a year and month. It joins the usable
 * text fields into one buffer and writes that buffer to a file in a branch-specific folder beneath
 * the bank import folder. ValidatePayStructure checks a structure's type and pay format against
 * their enumerations and allowed values, collecting every failure before throwing a single
 * GeneralException. The two methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using System.IO;
using System.Data.Entity;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Data;
using CommonFunc = Dalnoro.Common.CommonFunctions;
using System.Collections.Concurrent;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewPayrollComponent : NewBaseComponent
    {
        #region Destination Methods
        #region Export Dbf Data

        /// <summary>
        /// Builds one text export covering every branch in BranchIDs for the given year and month,
        /// and writes it under the folder of dalnoroBranchConfig.BranchID, replacing any earlier
        /// file with the same name. The returned record holds only the file name, not the full
        /// path.
        /// </summary>
        private static NewPayrollFile GeneratePayrollFile(NewKarkardComponent karkardComponent, List<long> BranchIDs, string path,
        NewDalnoroBranchConfig dalnoroBranchConfig, int year, int month)
        {
            // The whole export is held in memory and written only after every branch has been
            // processed, so an exception from any lookup leaves no folder created and no earlier
            // file deleted.
            StringBuilder export = new StringBuilder();

            // Sorting gives a fixed branch order in the output whatever order the caller used. The
            // sorted copy is a new list, so the caller's list is left as it was. Duplicate IDs are
            // kept and produce repeated blocks, and an empty list produces an empty file.
            BranchIDs = BranchIDs.OrderBy((branchID) => branchID).ToList();

            foreach (long id in BranchIDs)
            {
                // Each branch gets one result for the requested period, and its fields are
                // appended below in a fixed order.
                NewPaymentNamadResult result =
                    karkardComponent.GetNamadPaymentResult(id, year, month);

                // Every field follows the same rule: null, "-1" and "-2" are skipped, and any
                // other value is appended as it is. Nothing is written between fields or between
                // branches, so field boundaries depend only on the values' own lengths. For
                // example, SazmanNo "12" followed by SSN "345" becomes "12345".
                if (result.SazmanNo != null)
                {
                    if (!result.SazmanNo.Equals("-1"))
                    {
                        if (!result.SazmanNo.Equals("-2"))
                            export.Append(result.SazmanNo);
                    }
                }

                if (result.SSN != null)
                {
                    if (!result.SSN.Equals("-1"))
                    {
                        if (!result.SSN.Equals("-2"))
                            export.Append(result.SSN);
                    }
                }

                if (result.ZipCode != null)
                {
                    if (!result.ZipCode.Equals("-1"))
                    {
                        if (!result.ZipCode.Equals("-2"))
                            export.Append(result.ZipCode);
                    }
                }

                if (result.EnterpriseNo != null)
                {
                    if (!result.EnterpriseNo.Equals("-1"))
                    {
                        if (!result.EnterpriseNo.Equals("-2"))
                            export.Append(result.EnterpriseNo);
                    }
                }

                if (result.FirstName != null)
                {
                    if (!result.FirstName.Equals("-1"))
                    {

                        if (!result.FirstName.Equals("-2"))
                            export.Append(result.FirstName);

                    }
                }

                if (result.LastName != null)
                {
                    if (!result.LastName.Equals("-1"))
                    {
                        if (!result.LastName.Equals("-2"))
                            export.Append(result.LastName);
                    }
                }

                if (result.FaName != null)
                {
                    if (!result.FaName.Equals("-1"))
                    {
                        if (!result.FaName.Equals("-2"))
                            export.Append(result.FaName);
                    }
                }

                if (result.JobPostCode != null)
                {
                    if (!result.JobPostCode.Equals("-1"))
                    {
                        if (!result.JobPostCode.Equals("-2"))
                            export.Append(result.JobPostCode);
                    }
                }

                if (result.Sooname != null)
                {
                    if (!result.Sooname.Equals("-1"))
                    {
                        if (!result.Sooname.Equals("-2"))
                            export.Append(result.Sooname);
                    }
                }

                if (result.Sanavat != null)
                {
                    if (!result.Sanavat.Equals("-1"))
                    {
                        if (!result.Sanavat.Equals("-2"))
                            export.Append(result.Sanavat);
                    }
                }

                if (result.HeadOfFamily != null)
                {
                    if (!result.HeadOfFamily.Equals("-1"))
                    {
                        if (!result.HeadOfFamily.Equals("-2"))
                            export.Append(result.HeadOfFamily);
                    }
                }

                if (result.ContinuousYears != null)
                {
                    if (!result.ContinuousYears.Equals("-1"))
                    {
                        if (!result.ContinuousYears.Equals("-2"))
                            export.Append(result.ContinuousYears);
                    }
                }

                if (result.SanavatMoafiat != null)
                {
                    if (!result.SanavatMoafiat.Equals("-1"))
                    {
                        if (!result.SanavatMoafiat.Equals("-2"))
                            export.Append(result.SanavatMoafiat);
                    }
                }

                if (result.Tajmadi != null)
                {
                    if (!result.Tajmadi.Equals("-1"))
                    {
                        if (!result.Tajmadi.Equals("-2"))
                            export.Append(result.Tajmadi);
                    }
                }

                if (result.AraziHoghugh != null)
                {
                    if (!result.AraziHoghugh.Equals("-1"))
                    {
                        if (!result.AraziHoghugh.Equals("-2"))
                            export.Append(result.AraziHoghugh);
                    }
                }

                if (result.Paye != null)
                {
                    if (!result.Paye.Equals("-1"))
                    {
                        if (!result.Paye.Equals("-2"))
                            export.Append(result.Paye);
                    }
                }

                if (result.TaxCode != null)
                {
                    if (!result.TaxCode.Equals("-1"))
                    {
                        if (!result.TaxCode.Equals("-2"))
                            export.Append(result.TaxCode);
                    }
                }

                // Bime is the last field for a branch, so the next branch's SazmanNo follows it
                // directly in the buffer.
                if (result.Bime != null)
                {
                    if (!result.Bime.Equals("-1"))
                    {
                        if (!result.Bime.Equals("-2"))
                            export.Append(result.Bime);
                    }
                }
            }

            // The folder is keyed by the config's BranchID, not by the exported IDs, so all listed
            // branches go into one file under that single folder. For BranchID 7 the folder is
            // BankImportFileFolder\Payroll\Dbf\Branch7\.
            string sazman = Path.Combine(AppSettings.BankImportFileFolder,
                    string.Format("Payroll\\Dbf\\Branch{0}\\", dalnoroBranchConfig.BranchID));

            // The path argument is treated as a name relative to the branch folder. If it is
            // rooted, Path.Combine returns it unchanged and the branch folder is ignored.
            var fileName = Path.Combine(sazman, path);

            // CreateDirectory also creates any missing parent folders along the way.
            if (!Directory.Exists(sazman))
                Directory.CreateDirectory(sazman);

            // An earlier export with the same name is removed so that the new file holds only this
            // run's content.
            if (File.Exists(fileName))
                File.Delete(fileName);

            // Create a file to write to.
            using (StreamWriter sw = File.CreateText(fileName))
            {
                // File.CreateText writes the text as UTF-8.
                sw.Write(export.ToString());
            };


            NewPayrollFile file = new NewPayrollFile();

            // The record is marked with the Dbf pay format, which matches the Dbf folder used
            // above.
            file.PayFormat = PayFormatEnumeration.Dbf;
            file.Path = Path.GetFileName(fileName);
            file.TotalAmount = path;

            return file;
        }
        #endregion
        /// <summary>
        /// Rejects a pay structure whose type or pay format is not allowed. The checks do not stop
        /// at the first failure: each failing rule adds its status, and all of them are reported
        /// together in one GeneralException whose message comes from
        /// CommonFunctions.GenerateMessage. A normal return means every rule passed.
        /// </summary>
        private static void ValidatePayStructure(NewPayStructure newPayStructure)
        {
            List<OperationResultStatus> satuses = new List<OperationResultStatus>();

            // The cast to object lets Enum.IsDefined test the raw value, so a number that matches
            // none of the enumeration's named members is reported.
            if (!Enum.IsDefined(typeof(StructureTypeEnumeration), (object)newPayStructure.StructureType))
            {
                satuses.Add(OperationResultStatus.PayStructure_StructureType_NotDefined);
            }


            // Only a non-null format is tested against the enumeration here; a missing format is
            // reported by the IsNull check further down.
            if (newPayStructure.PayFormat != null
                && !Enum.IsDefined(typeof(PayFormatEnumeration), (object)newPayStructure.PayFormat))
            {
                satuses.Add(OperationResultStatus.PayStructure_PayFormat_NotDefined);
            }

            // This check depends on the enumeration's numeric order. Every type whose value is at
            // or below HesabHoghoughi_5530 is refused, and so is Khanevar. An undefined type can
            // receive both this status and NotDefined.
            if (newPayStructure.StructureType <= StructureTypeEnumeration.HesabHoghoughi_5530
            || newPayStructure.StructureType == StructureTypeEnumeration.Khanevar)
            {
                satuses.Add(OperationResultStatus.PayStructure_StructureType_InvalidType);
            }

            if (CommonFunctions.IsNull(newPayStructure.PayFormat))
            {
                satuses.Add(OperationResultStatus.PayStructure_PayFormat_MustNotBeNull);
            }

            // Excel is the only format accepted. A non-null format that is undefined can therefore
            // fail both this check and the IsDefined check above, which adds two statuses.
            if (newPayStructure.PayFormat != null)
            {
                if (!CommonFunctions.IsNull(newPayStructure.PayFormat))
                {
                    if ((PayFormatEnumeration)newPayStructure.PayFormat
                         != PayFormatEnumeration.Excel)
                    {
                        satuses.Add(OperationResultStatus.PayStructure_PayFormat_InvalidType);
                    }
                }
            }


            // If no status was collected, the structure passed every rule.
            if (satuses.Count <= 0)
                return;

            // All collected statuses are combined into one message, so the caller sees every
            // failed rule at once.
            throw new GeneralException(CommonFunctions.GenerateMessage(satuses));
        }
        #endregion
    }
}
