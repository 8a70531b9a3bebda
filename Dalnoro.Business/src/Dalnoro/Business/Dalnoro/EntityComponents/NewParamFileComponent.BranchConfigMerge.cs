/*
 * Combines a branch configuration from the database with a newly supplied one, in two groups:
 * general branch fields and pay-file fields. Each merge builds a list of field names and passes
 * that one list, unchanged, to a date-and-time helper and then to OverWriteValuesWithIncludedList
 * on the new model. A further method stores an active-day count on the shared CurrentBranchConfig.
 */
using System.Collections.Generic;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewParamFileComponent : NewBaseComponent
    {
        private static void MergeBranchFields(NewDalnoroBranchConfig pDatabaseModel,
            NewDalnoroBranchConfig pNewModel)
        {
            // These names are matched against model fields by string, so each entry must keep the
            // exact spelling of its property, such as EmailSignture.
            var mDbExclusions = new List<string>
            {
                "BranchCode",
                "Cno_Eq_Pno",
                "Conv_C2P",
                "Naft",
                "ReadClock",
                "IsEstehDayTimeFix",
                "SectionView",
                "NationCodeView",
                "Start_Day",
                "EstehDayTime",
                "Bim1To30",
                "Za1To30",
                "SmtpAddress",
                "SmtpPort",
                "SmtpEmail",
                "SmtpEmailPassword",
                "SmtpEnableSsl",
                "SmtpUseDefaultCredential",
                "EmailSignture",
                "ManagerPrevMonthAccess",
                "CurrentYear",
                "EmpPrevMonthAccess",
                "EzReason",
                "PersFilePath"
            };

            // The date helper runs on pNewModel before the overwrite call, and both calls get the
            // same list.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithIncluded(pNewModel, mDbExclusions);
            pNewModel.OverWriteValuesWithIncludedList(pDatabaseModel, mDbExclusions);
        }

        private static void MergePayFields(NewDalnoroBranchConfig pDatabaseModel,
            NewDalnoroBranchConfig pNewModel)
        {
            var dbUpdateExcludeds = new List<string> {"PayFormat"};
            // The list depends on the incoming PayFormat. With TYPE_D it holds six names
            // (PayFormat plus the five below); with any other format it holds only PayFormat.
            if (pNewModel.PayFormat == (short)EnumPayFormat.TYPE_D)
                dbUpdateExcludeds.AddRange(new List<string>
                {
                    "PayWorthlessZero",
                    "PayFieldDelimeterType",
                    "PayFieldDelimeter",
                    "PayTimeDelimeter",
                    "PayLeftZero"
                });

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithIncluded(pNewModel, dbUpdateExcludeds);
            pNewModel.OverWriteValuesWithIncludedList(pDatabaseModel, dbUpdateExcludeds);
        }

        private static void AddPayValue(int pActiveDays)
        {
            // CurrentBranchConfig is static, so this value is seen by all later code that reads
            // it.
            CurrentBranchConfig.ActiveDays = pActiveDays;
        }
    }
}
