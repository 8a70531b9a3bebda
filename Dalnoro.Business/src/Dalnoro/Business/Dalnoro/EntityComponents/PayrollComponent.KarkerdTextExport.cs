using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using System.IO;

using Dalnoro.SharedConcepts;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class PayrollComponent : BaseComponent
    {
        /// <summary>
        /// Builds the payroll text file for one branch and month. It collects the calculation error
        /// messages of every selected person into one file and returns a PayrollFile that points at
        /// it. The ID list is re-sorted, so the caller's order is ignored.
        /// </summary>
        private static PayrollFile BuildPayrollFile(KarkerdComponent mykarkerdComponent, List<long> personSelectedList, string saveDir, BranchConfig orgBranchConfig, int yearShamsi, int monthShamsi)
        {
            var exceptionMessages = new StringBuilder();

            //مرتب سازي بر اساس شماره پرسنلي
            personSelectedList = personSelectedList.OrderBy(x => x).ToList();
            // After sorting, people are visited in ascending ID order, so file contents are the
            // same for any input order. Duplicate IDs are not removed, so a repeated ID has its
            // messages written again.
            foreach (var personID in personSelectedList)
            {
                // One payment result is fetched per person for the given year and month. All error
                // fields below come from this single result.
                PaymentNamadResult payroll = mykarkerdComponent.GetPaymentResult(personID, yearShamsi, monthShamsi);

                //افزودن نتایج خطای ناشی از حقوقی یا محاسبات پرداختی
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromPay))
                {
                    // The values "-1" and "-2" are skipped; any other non-empty text is appended
                    // as it stands. Messages are appended with no separator, so each message must
                    // carry its own line break if lines are wanted in the file.
                    if (payroll.ExFromPay != "-1" && payroll.ExFromPay != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromPay);
                    }
                }
                //افزودن نتایج خطای ناشی از مجموع حقوق و دستمزد نقدی یا سایر مزایاي مشمول
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromMaashPardakhtNaghdi))
                {
                    if (payroll.ExFromMaashPardakhtNaghdi != "-1" && payroll.ExFromMaashPardakhtNaghdi != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromMaashPardakhtNaghdi);
                    }
                }
                //افزودن نتایج خطای ناشی از حقوق قابل پرداخت 
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromHoghoghPardakhti))
                {
                    if (payroll.ExFromHoghoghPardakhti != "-1" && payroll.ExFromHoghoghPardakhti != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromHoghoghPardakhti);
                    }
                }
                //افزودن نتایج خطای ناشی از حقوق مشمول بيمه تامين اجتماعي
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromBimeh))
                {
                    if (payroll.ExFromBimeh != "-1" && payroll.ExFromBimeh != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromBimeh);
                    }
                }
                //افزودن نتایج خطای ناشی از حقوق و دستمزد يا ساير مزاياي مشمول معاف از ماليات
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromMoafForMaliat))
                {
                    if (payroll.ExFromMoafForMaliat != "-1" && payroll.ExFromMoafForMaliat != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromMoafForMaliat);
                    }
                }
                //افزودن نتایج خطای ناشی از حقوق و دستمزد مشمول ماليات
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromMashmolMaliat))
                {
                    if (payroll.ExFromMashmolMaliat != "-1" && payroll.ExFromMashmolMaliat != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromMashmolMaliat);
                    }
                }
                //افزودن نتایج خطای ناشی از حقوق و دستمزد يا ساير مزاياي مشمول ماليات سال جاري
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromTaxCurrYear))
                {
                    if (payroll.ExFromTaxCurrYear != "-1" && payroll.ExFromTaxCurrYear != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromTaxCurrYear);
                    }
                }
                //افزودن نتایج خطای ناشی از حقوق مستمری بازنشستگی و وظیفه، يا حقوق از محل اقدام تامینی یا تکمیلی
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromHoghoghMoozi))
                {
                    if (payroll.ExFromHoghoghMoozi != "-1" && payroll.ExFromHoghoghMoozi != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromHoghoghMoozi);
                    }
                }
                //افزودن نتایج خطای ناشی از سهم بازنشستگي يا سهم مستمري پرداختي از حقوق مستمري بازنشستگي يا حقوق موضوع اقدامات تامیني و تکمیلي مشمول بيمه يا مستمري وظيفه
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromSahmeBazneshastegi))
                {
                    if (payroll.ExFromSahmeBazneshastegi != "-1" && payroll.ExFromSahmeBazneshastegi != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromSahmeBazneshastegi);
                    }
                }
                //افزودن نتایج خطای ناشی از حقوق مستمری بازنشستگی، وظیفه يا حقوق موضوع اقدامات تامینی و تکمیلی مشمول بيمه
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromHoghoghMoooziMashmolBime))
                {
                    if (payroll.ExFromHoghoghMoooziMashmolBime != "-1" && payroll.ExFromHoghoghMoooziMashmolBime != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromHoghoghMoooziMashmolBime);
                    }
                }
                //افزودن نتایج خطای ناشی از حقوق از محل اقدامات تامینی و تکمیلی
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromHoghoghAzMahalEghdamTaminiVaTakmili))
                {
                    if (payroll.ExFromHoghoghAzMahalEghdamTaminiVaTakmili != "-1" && payroll.ExFromHoghoghAzMahalEghdamTaminiVaTakmili != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromHoghoghAzMahalEghdamTaminiVaTakmili);
                    }
                }
                //افزودن نتایج خطای ناشی از حقوق قابل پرداخت مستمری بازنشستگي يا وظیفه يا اقدامات تامینی و تکمیلی پس از تعديل به حد قابل پرداخت
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromHoghoghGhabelePardakhtMoooziVaezifeh))
                {
                    if (payroll.ExFromHoghoghGhabelePardakhtMoooziVaezifeh != "-1" && payroll.ExFromHoghoghGhabelePardakhtMoooziVaezifeh != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromHoghoghGhabelePardakhtMoooziVaezifeh);
                    }
                }
                //افزودن نتایج خطای ناشی از مازاد معاف از ماليات 
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromMazadeMoafForMaliat))
                {
                    if (payroll.ExFromMazadeMoafForMaliat != "-1" && payroll.ExFromMazadeMoafForMaliat != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromMazadeMoafForMaliat);
                    }
                }
                //افزودن نتایج خطای ناشی از مازاد کسر مالیات
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromMazadeKosrMaliat))
                {
                    if (payroll.ExFromMazadeKosrMaliat != "-1" && payroll.ExFromMazadeKosrMaliat != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromMazadeKosrMaliat);
                    }
                }
                //افزودن نتایج خطای ناشی از سطح مستمری بازنشستگي يا وظیفه يا اقدامات تامینی و تکمیلی مشمول افزايش مستمري
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromSathMoooziVaezifehEghdamTamini))
                {
                    if (payroll.ExFromSathMoooziVaezifehEghdamTamini != "-1" && payroll.ExFromSathMoooziVaezifehEghdamTamini != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromSathMoooziVaezifehEghdamTamini);
                    }
                }
                //افزودن نتایج خطای ناشی از مزایای مربوط به سنوات خدمت
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromMayaSanavat))
                {
                    if (payroll.ExFromMayaSanavat != "-1" && payroll.ExFromMayaSanavat != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromMayaSanavat);
                    }
                }
                // Deductions errors follow the same rule as the fields above.
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromKosoorat))
                {
                    if (payroll.ExFromKosoorat != "-1" && payroll.ExFromKosoorat != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromKosoorat);
                    }
                }
                // Net payment errors follow the same rule as the fields above.
                if (StringHelper.IsNotNullOrEmpty(payroll.ExFromKhalesPardakhti))
                {
                    if (payroll.ExFromKhalesPardakhti != "-1" && payroll.ExFromKhalesPardakhti != "-2")
                    {
                        exceptionMessages.Append(payroll.ExFromKhalesPardakhti);
                    }
                }
            }

            //سوابق خروجي اصلي براي ایجاد فایل متن
            var payrollDbfPath = string.Format("Payroll\\Dbf\\Branch{0}\\", new object[] { orgBranchConfig.BranchID });
            // The branch folder sits under the application base directory, for example
            // Payroll\Dbf\Branch5\ below it when BranchID is 5.
            var dbfFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, payrollDbfPath);
            //اگر فولدری وجود نداشت یکی ایجاد شود
            if (!Directory.Exists(dbfFilePath))
            {
                // CreateDirectory also creates any missing parent folders such as Payroll and Dbf.
                var directoryInfo = Directory.CreateDirectory(dbfFilePath);
            }

            //تنظیم مسیر کامل فایل متن 
            var txtFilePath = string.Concat(dbfFilePath, saveDir);
            //اگر فایل متن مزبور وجود داشت حذف شود
            if (File.Exists(txtFilePath))
            {
                // Any file from an earlier run for the same name is removed first, so the new file
                // holds only this run's messages.
                File.Delete(txtFilePath);
            }

            //ایجاد فایل متن شامل سوابق خروجی اصلی
            using (var swSWriter = File.CreateText(txtFilePath))
            {
                // If no person produced a message, the file is still created and is empty.
                swSWriter.Write(exceptionMessages.ToString());
            }

            //ایجاد نمونه از خروجی
            var payrollFile = new PayrollFile();
            // The returned format is always Excel2Excel, whatever the selected structure says.
            payrollFile.PayFormat = PayFormatEnumeration.Excel2Excel;
            // ExcelPath keeps only the file name, not the full branch path.
            payrollFile.ExcelPath = Path.GetFileName(txtFilePath);
            payrollFile.SaveDir = saveDir;
            return payrollFile;
        }

        /// <summary>
        /// Throws if the field type or format is not a defined enum value, or if the structure is
        /// in a deleted, edited or hierarchically edited state.
        /// </summary>
        private static void ValidatePayStructure(PayStructure selectedPayStructure)
        {
            var operationStatuses = new List<OperationResultStatus>();

            // This check and the next add the same status, so a structure failing both carries
            // NotAllowPayBad twice in the list passed to StatusHelper.
            if (!Enum.IsDefined(typeof(PayrollFieldTypeEnumeration), selectedPayStructure.PayrollFieldType))
            {
                operationStatuses.Add(OperationResultStatus.NotAllowPayBad);
            }

            if (!Enum.IsDefined(typeof(PayFormatEnumeration), selectedPayStructure.PayFormat))
            {
                operationStatuses.Add(OperationResultStatus.NotAllowPayBad);
            }

            // Any EntityStateID at or below Unchanged, and Deleted itself, is reported as already
            // deleted. This relies on the numeric order of the EntityState values.
            if (selectedPayStructure.EntityStateID <= (int)EntityState.Unchanged || selectedPayStructure.EntityStateID == (int)EntityState.Deleted)
            {
                operationStatuses.Add(OperationResultStatus.StructureInformationAlreadyDeleted);
            }

            if (selectedPayStructure.EntityState.IsInModified())
            {
                operationStatuses.Add(OperationResultStatus.StructureInformationAlreadyEdited);
            }

            if (selectedPayStructure.PayStructureChangeType != null)
            {
                // A change-type record that was modified fails validation unless its type is
                // InheritedChanges. Inherited changes are allowed through.
                if (selectedPayStructure.PayStructureChangeType.IsInModified())
                {
                    if ((PayStructureChangeTypeEnumeration)selectedPayStructure.PayStructureChangeTypeID != PayStructureChangeTypeEnumeration.InheritedChanges)
                    {
                        operationStatuses.Add(OperationResultStatus.StructureInformationAlreadyHierarchicalEdited);
                    }
                }
            }

            //دریافت لیست آيتم هاي ناموفق
            if (!operationStatuses.IsCollectionNullOrEmpty())
            {
                // All failed checks are reported together in one exception rather than stopping at
                // the first. An empty list means the structure passed and nothing is thrown.
                throw new DalnoroException(StatusHelper.GetMessage(operationStatuses));
            }
        }
    }
}
