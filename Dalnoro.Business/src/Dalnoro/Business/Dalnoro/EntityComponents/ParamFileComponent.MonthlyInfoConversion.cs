/*
 * Copies monthly parameter records of type ParamFileMonthly into new ParamFileMonthlyInfo objects,
 * one property at a time. The list overload does all the work. It walks the input in order and
 * adds one new output object per element to a list it creates itself. The single-record overload
 * wraps its argument in a one-element list, passes that through the list overload and takes the
 * first result back out. Both methods are static and touch no fields of the component, so their
 * results depend only on their arguments and they can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Common;
using System.Transactions;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ParamFileComponent : BaseComponent
    {
        #region ConvertToParamFileMonthlyInfo
        /// <summary>
        /// Builds the result in input order. For example, an input of three records yields a list
        /// of three new objects, and the first entry is copied from the first record. The input
        /// list and its records are only read here, never assigned to. When the guard below is
        /// false, nothing is copied and the caller gets an empty list rather than null, so the
        /// result can be counted or enumerated without a null check. Each call works only on its
        /// own local list, so separate calls share no state through this method.
        /// </summary>
        public static List<ParamFileMonthlyInfo> ConvertToParamFileMonthlyInfo(List<ParamFileMonthly> paramFilesMonthly)
        {
            // This list is created before the guard so that both paths return the same instance. A
            // caller whose input yields no copies still gets a list it can use and add to. The
            // list is new on every call, so the caller owns it, and changing it never affects the
            // input list.
            List<ParamFileMonthlyInfo> paramFilesMonthlyInfo = new List<ParamFileMonthlyInfo>();

            // When this guard is false, the method skips the loop and goes straight to the return,
            // handing back the empty list created above. Whether the result is empty therefore
            // follows whatever this helper reports for the input. No separate count or null test
            // is made in this method.
            if (paramFilesMonthly.IsCollectionNotNullOrEmpty())
            {
                // Runs once per element, in list order, and each pass adds exactly one new object,
                // so the output count matches the input count. Every property is read from the
                // current element, so each element must be non-null. A null entry throws a
                // NullReferenceException on the first property read, the exception leaves the
                // method, and no list is returned. List<T> enumeration checks for changes, so
                // adding or removing input elements elsewhere while this loop runs raises an
                // InvalidOperationException.
                foreach (ParamFileMonthly paramFileMonthly in paramFilesMonthly)
                {
                    // The copy is field by field and has to stay in step with both classes. A
                    // property added to ParamFileMonthly but not listed here reaches callers with
                    // its type's default value, with no compile error or warning. Assignment
                    // copies value-typed fields and shares reference-typed ones, so a
                    // reference-typed value is not cloned. The merit payment items come twice, as
                    // MeritPaymentItemNNN and as MeritPaymentFromPosnCalnefen_NNN with the same
                    // suffixes. When a suffix is added to or removed from one group, check the
                    // other group as well. The suffixes are not listed in numeric order, so
                    // compare by name, not by position.
                    paramFilesMonthlyInfo.Add(new ParamFileMonthlyInfo()
                    {
                        GrossTaxCalculation = paramFileMonthly.GrossTaxCalculation,
                        SurchargeAndBenefitAmount = paramFileMonthly.SurchargeAndBenefitAmount,
                        Conditional_TaxCalculation = paramFileMonthly.Conditional_TaxCalculation,
                        AggregationType = paramFileMonthly.AggregationType,
                        ConditionalTaxExemptionAmount_LastYear = paramFileMonthly.ConditionalTaxExemptionAmount_LastYear,
                        Unconditional_TaxCalculation = paramFileMonthly.Unconditional_TaxCalculation,
                        Conditional_HazardousAllowance = paramFileMonthly.Conditional_HazardousAllowance,
                        Not_Hr_Suitable = paramFileMonthly.Not_Hr_Suitable,
                        Delay = paramFileMonthly.Delay,
                        RealDelay = paramFileMonthly.RealDelay,
                        BonusTax = paramFileMonthly.BonusTax,
                        RemaindTaxFromPrevYear = paramFileMonthly.RemaindTaxFromPrevYear,
                        IndividualBenefit = paramFileMonthly.IndividualBenefit,
                        TaxPaymentReceived = paramFileMonthly.TaxPaymentReceived,
                        FinancialBenefitWorkshopBonusPercentage = paramFileMonthly.FinancialBenefitWorkshopBonusPercentage,
                        FinancialBenefitWorkshopNoBonusPercentage = paramFileMonthly.FinancialBenefitWorkshopNoBonusPercentage,
                        FinancialBenefitRdepartmentBonusPercentage = paramFileMonthly.FinancialBenefitRdepartmentBonusPercentage,
                        FinancialBenefitRdepartmentNoBonusPercentage = paramFileMonthly.FinancialBenefitRdepartmentNoBonusPercentage,
                        FinancialBenefitResearchAssistPercentage = paramFileMonthly.FinancialBenefitResearchAssistPercentage,
                        AntiqueBenefitPercentage = paramFileMonthly.AntiqueBenefitPercentage,
                        FinancialBenefitWorkshopBonusMaxAmount = paramFileMonthly.FinancialBenefitWorkshopBonusMaxAmount,
                        FinancialBenefitWorkshopNoBonusMaxAmount = paramFileMonthly.FinancialBenefitWorkshopNoBonusMaxAmount,
                        FinancialBenefitRdepartmentBonusMaxAmount = paramFileMonthly.FinancialBenefitRdepartmentBonusMaxAmount,
                        FinancialBenefitRdepartmentNoBonusMaxAmount = paramFileMonthly.FinancialBenefitRdepartmentNoBonusMaxAmount,
                        FinancialBenefitResearchAssistMaxAmount = paramFileMonthly.FinancialBenefitResearchAssistMaxAmount,
                        AntiqueBenefitMaxAmount = paramFileMonthly.AntiqueBenefitMaxAmount,
                        FinancialBenefitWorkshopBonusMinAmount = paramFileMonthly.FinancialBenefitWorkshopBonusMinAmount,
                        FinancialBenefitWorkshopNoBonusMinAmount = paramFileMonthly.FinancialBenefitWorkshopNoBonusMinAmount,
                        FinancialBenefitRdepartmentBonusMinAmount = paramFileMonthly.FinancialBenefitRdepartmentBonusMinAmount,
                        FinancialBenefitRdepartmentNoBonusMinAmount = paramFileMonthly.FinancialBenefitRdepartmentNoBonusMinAmount,
                        FinancialBenefitResearchAssistMinAmount = paramFileMonthly.FinancialBenefitResearchAssistMinAmount,
                        AntiqueBenefitMinAmount = paramFileMonthly.AntiqueBenefitMinAmount,
                        MeritPaymentItem97 = paramFileMonthly.MeritPaymentItem97,
                        MeritPaymentItem104 = paramFileMonthly.MeritPaymentItem104,
                        MeritPaymentItem302 = paramFileMonthly.MeritPaymentItem302,
                        MeritPaymentItem306 = paramFileMonthly.MeritPaymentItem306,
                        MeritPaymentItem325 = paramFileMonthly.MeritPaymentItem325,
                        MeritPaymentItem330 = paramFileMonthly.MeritPaymentItem330,
                        MeritPaymentItem338 = paramFileMonthly.MeritPaymentItem338,
                        MeritPaymentItem379 = paramFileMonthly.MeritPaymentItem379,
                        MeritPaymentItem501 = paramFileMonthly.MeritPaymentItem501,
                        MeritPaymentItem1337 = paramFileMonthly.MeritPaymentItem1337,
                        MeritPaymentItem9122 = paramFileMonthly.MeritPaymentItem9122,
                        MeritPaymentItem9401 = paramFileMonthly.MeritPaymentItem9401,
                        MeritPaymentItem9402 = paramFileMonthly.MeritPaymentItem9402,
                        MeritPaymentItem9501 = paramFileMonthly.MeritPaymentItem9501,
                        MeritPaymentItem9502 = paramFileMonthly.MeritPaymentItem9502,
                        MeritPaymentItem9504 = paramFileMonthly.MeritPaymentItem9504,
                        MeritPaymentItem9505 = paramFileMonthly.MeritPaymentItem9505,
                        MeritPaymentItem9503 = paramFileMonthly.MeritPaymentItem9503,
                        MeritPaymentItem9311 = paramFileMonthly.MeritPaymentItem9311,
                        MeritPaymentItem9312 = paramFileMonthly.MeritPaymentItem9312,
                        MeritPaymentItem9313 = paramFileMonthly.MeritPaymentItem9313,
                        MeritPaymentItem9314 = paramFileMonthly.MeritPaymentItem9314,
                        MeritPaymentItem9315 = paramFileMonthly.MeritPaymentItem9315,
                        MeritPaymentItem9316 = paramFileMonthly.MeritPaymentItem9316,
                        MeritPaymentItem9597 = paramFileMonthly.MeritPaymentItem9597,
                        MeritPaymentItem9701 = paramFileMonthly.MeritPaymentItem9701,
                        MeritPaymentItem301 = paramFileMonthly.MeritPaymentItem301,
                        MeritPaymentItem315 = paramFileMonthly.MeritPaymentItem315,
                        MeritPaymentItem316 = paramFileMonthly.MeritPaymentItem316,
                        MeritPaymentItem322 = paramFileMonthly.MeritPaymentItem322,
                        MeritPaymentItem327 = paramFileMonthly.MeritPaymentItem327,
                        MeritPaymentItem324 = paramFileMonthly.MeritPaymentItem324,
                        MeritPaymentItem551 = paramFileMonthly.MeritPaymentItem551,
                        MeritPaymentItem326 = paramFileMonthly.MeritPaymentItem326,
                        MeritPaymentItem328 = paramFileMonthly.MeritPaymentItem328,
                        MeritPaymentItem333 = paramFileMonthly.MeritPaymentItem333,
                        MeritPaymentItem9317 = paramFileMonthly.MeritPaymentItem9317,
                        MeritPaymentItem9318 = paramFileMonthly.MeritPaymentItem9318,
                        MeritPaymentItem9106 = paramFileMonthly.MeritPaymentItem9106,
                        MeritPaymentItem9319 = paramFileMonthly.MeritPaymentItem9319,
                        MeritPaymentItem9201 = paramFileMonthly.MeritPaymentItem9201,
                        MeritPaymentItem9202 = paramFileMonthly.MeritPaymentItem9202,
                        MeritPaymentItem9203 = paramFileMonthly.MeritPaymentItem9203,
                        MeritPaymentItem9204 = paramFileMonthly.MeritPaymentItem9204,
                        MeritPaymentItem9301 = paramFileMonthly.MeritPaymentItem9301,
                        MeritPaymentItem9302 = paramFileMonthly.MeritPaymentItem9302,
                        MeritPaymentItem9303 = paramFileMonthly.MeritPaymentItem9303,
                        MeritPaymentItem9304 = paramFileMonthly.MeritPaymentItem9304,
                        MeritPaymentItem9305 = paramFileMonthly.MeritPaymentItem9305,
                        MeritPaymentItem9306 = paramFileMonthly.MeritPaymentItem9306,
                        MeritPaymentItem9321 = paramFileMonthly.MeritPaymentItem9321,
                        MeritPaymentItem9322 = paramFileMonthly.MeritPaymentItem9322,
                        MeritPaymentItem9323 = paramFileMonthly.MeritPaymentItem9323,
                        MeritPaymentItem9324 = paramFileMonthly.MeritPaymentItem9324,
                        MeritPaymentItem9325 = paramFileMonthly.MeritPaymentItem9325,
                        MeritPaymentItem92011 = paramFileMonthly.MeritPaymentItem92011,
                        MeritPaymentItem93011 = paramFileMonthly.MeritPaymentItem93011,
                        MeritPaymentItem93012 = paramFileMonthly.MeritPaymentItem93012,
                        MeritPaymentItem93013 = paramFileMonthly.MeritPaymentItem93013,
                        MeritPaymentItem9245 = paramFileMonthly.MeritPaymentItem9245,
                        MeritPaymentItem9246 = paramFileMonthly.MeritPaymentItem9246,
                        MeritPaymentItem9248 = paramFileMonthly.MeritPaymentItem9248,
                        MeritPaymentItem9247 = paramFileMonthly.MeritPaymentItem9247,
                        MeritPaymentItem9327 = paramFileMonthly.MeritPaymentItem9327,
                        MeritPaymentItem9328 = paramFileMonthly.MeritPaymentItem9328,
                        MeritPaymentItem93021 = paramFileMonthly.MeritPaymentItem93021,
                        MeritPaymentItem93121 = paramFileMonthly.MeritPaymentItem93121,
                        MeritPaymentItem93131 = paramFileMonthly.MeritPaymentItem93131,
                        MeritPaymentItem93144 = paramFileMonthly.MeritPaymentItem93144,
                        MeritPaymentItem93151 = paramFileMonthly.MeritPaymentItem93151,
                        MeritPaymentItem93641 = paramFileMonthly.MeritPaymentItem93641,
                        MeritPaymentFromPosnCalnefen_301 = paramFileMonthly.MeritPaymentFromPosnCalnefen_301,
                        MeritPaymentFromPosnCalnefen_306 = paramFileMonthly.MeritPaymentFromPosnCalnefen_306,
                        MeritPaymentFromPosnCalnefen_330 = paramFileMonthly.MeritPaymentFromPosnCalnefen_330,
                        MeritPaymentFromPosnCalnefen_333 = paramFileMonthly.MeritPaymentFromPosnCalnefen_333,
                        MeritPaymentFromPosnCalnefen_315 = paramFileMonthly.MeritPaymentFromPosnCalnefen_315,
                        MeritPaymentFromPosnCalnefen_316 = paramFileMonthly.MeritPaymentFromPosnCalnefen_316,
                        MeritPaymentFromPosnCalnefen_328 = paramFileMonthly.MeritPaymentFromPosnCalnefen_328,
                        MeritPaymentFromPosnCalnefen_1337 = paramFileMonthly.MeritPaymentFromPosnCalnefen_1337,
                        MeritPaymentFromPosnCalnefen_322 = paramFileMonthly.MeritPaymentFromPosnCalnefen_322,
                        MeritPaymentFromPosnCalnefen_9122 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9122,
                        MeritPaymentFromPosnCalnefen_501 = paramFileMonthly.MeritPaymentFromPosnCalnefen_501,
                        MeritPaymentFromPosnCalnefen_379 = paramFileMonthly.MeritPaymentFromPosnCalnefen_379,
                        MeritPaymentFromPosnCalnefen_97 = paramFileMonthly.MeritPaymentFromPosnCalnefen_97,
                        MeritPaymentFromPosnCalnefen_338 = paramFileMonthly.MeritPaymentFromPosnCalnefen_338,
                        MeritPaymentFromPosnCalnefen_325 = paramFileMonthly.MeritPaymentFromPosnCalnefen_325,
                        MeritPaymentFromPosnCalnefen_302 = paramFileMonthly.MeritPaymentFromPosnCalnefen_302,
                        MeritPaymentFromPosnCalnefen_104 = paramFileMonthly.MeritPaymentFromPosnCalnefen_104,
                        MeritPaymentFromPosnCalnefen_9401 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9401,
                        MeritPaymentFromPosnCalnefen_9402 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9402,
                        MeritPaymentFromPosnCalnefen_9501 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9501,
                        MeritPaymentFromPosnCalnefen_9502 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9502,
                        MeritPaymentFromPosnCalnefen_9504 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9504,
                        MeritPaymentFromPosnCalnefen_9505 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9505,
                        MeritPaymentFromPosnCalnefen_9503 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9503,
                        MeritPaymentFromPosnCalnefen_9311 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9311,
                        MeritPaymentFromPosnCalnefen_9312 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9312,
                        MeritPaymentFromPosnCalnefen_9313 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9313,
                        MeritPaymentFromPosnCalnefen_9314 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9314,
                        MeritPaymentFromPosnCalnefen_9315 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9315,
                        MeritPaymentFromPosnCalnefen_9316 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9316,
                        MeritPaymentFromPosnCalnefen_9597 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9597,
                        MeritPaymentFromPosnCalnefen_9701 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9701,
                        MeritPaymentFromPosnCalnefen_551 = paramFileMonthly.MeritPaymentFromPosnCalnefen_551,
                        MeritPaymentFromPosnCalnefen_327 = paramFileMonthly.MeritPaymentFromPosnCalnefen_327,
                        MeritPaymentFromPosnCalnefen_324 = paramFileMonthly.MeritPaymentFromPosnCalnefen_324,
                        MeritPaymentFromPosnCalnefen_326 = paramFileMonthly.MeritPaymentFromPosnCalnefen_326,
                        MeritPaymentFromPosnCalnefen_9317 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9317,
                        MeritPaymentFromPosnCalnefen_9318 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9318,
                        MeritPaymentFromPosnCalnefen_9106 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9106,
                        MeritPaymentFromPosnCalnefen_9319 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9319,
                        MeritPaymentFromPosnCalnefen_9201 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9201,
                        MeritPaymentFromPosnCalnefen_9202 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9202,
                        MeritPaymentFromPosnCalnefen_9203 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9203,
                        MeritPaymentFromPosnCalnefen_9204 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9204,
                        MeritPaymentFromPosnCalnefen_9301 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9301,
                        MeritPaymentFromPosnCalnefen_9302 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9302,
                        MeritPaymentFromPosnCalnefen_9303 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9303,
                        MeritPaymentFromPosnCalnefen_9304 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9304,
                        MeritPaymentFromPosnCalnefen_9305 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9305,
                        MeritPaymentFromPosnCalnefen_9306 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9306,
                        MeritPaymentFromPosnCalnefen_9321 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9321,
                        MeritPaymentFromPosnCalnefen_9322 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9322,
                        MeritPaymentFromPosnCalnefen_9323 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9323,
                        MeritPaymentFromPosnCalnefen_9324 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9324,
                        MeritPaymentFromPosnCalnefen_9325 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9325,
                        MeritPaymentFromPosnCalnefen_92011 = paramFileMonthly.MeritPaymentFromPosnCalnefen_92011,
                        MeritPaymentFromPosnCalnefen_93011 = paramFileMonthly.MeritPaymentFromPosnCalnefen_93011,
                        MeritPaymentFromPosnCalnefen_93012 = paramFileMonthly.MeritPaymentFromPosnCalnefen_93012,
                        MeritPaymentFromPosnCalnefen_93013 = paramFileMonthly.MeritPaymentFromPosnCalnefen_93013,
                        MeritPaymentFromPosnCalnefen_9245 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9245,
                        MeritPaymentFromPosnCalnefen_9246 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9246,
                        MeritPaymentFromPosnCalnefen_9248 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9248,
                        MeritPaymentFromPosnCalnefen_9247 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9247,
                        MeritPaymentFromPosnCalnefen_9327 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9327,
                        MeritPaymentFromPosnCalnefen_9328 = paramFileMonthly.MeritPaymentFromPosnCalnefen_9328,
                        MeritPaymentFromPosnCalnefen_93021 = paramFileMonthly.MeritPaymentFromPosnCalnefen_93021,
                        MeritPaymentFromPosnCalnefen_93121 = paramFileMonthly.MeritPaymentFromPosnCalnefen_93121,
                        MeritPaymentFromPosnCalnefen_93131 = paramFileMonthly.MeritPaymentFromPosnCalnefen_93131,
                        MeritPaymentFromPosnCalnefen_93144 = paramFileMonthly.MeritPaymentFromPosnCalnefen_93144,
                        MeritPaymentFromPosnCalnefen_93151 = paramFileMonthly.MeritPaymentFromPosnCalnefen_93151,
                        MeritPaymentFromPosnCalnefen_93641 = paramFileMonthly.MeritPaymentFromPosnCalnefen_93641
                    });
                }
            }

            // Returns the list object created at the top, holding either nothing or one converted
            // entry per input element. For example, an input of five records gives Count 5, and an
            // input for which the guard is false gives Count 0.
            return paramFilesMonthlyInfo;
        }

        /// <summary>
        /// Converts one record by reusing the list overload, so the property mapping exists in only
        /// one place. Any change to that mapping applies to both overloads, and nothing needs to be
        /// kept in step here. A null argument becomes a null element in the wrapper list, and from
        /// there it is handled under the list overload's rules for elements.
        /// </summary>
        public static ParamFileMonthlyInfo ConvertToParamFileMonthlyInfo(ParamFileMonthly paramFileMonthly)
        {
            // This one-element wrapper list is needed only because the mapping is written for
            // lists. Nothing else keeps a reference to it, so it is dropped as soon as the call
            // returns.
            List<ParamFileMonthly> paramFileMonthlies = new List<ParamFileMonthly>();
            // After this Add the wrapper holds exactly one element. If the guard passes, the list
            // overload's loop runs once, and its result holds at most that one converted object.
            paramFileMonthlies.Add(paramFileMonthly);

            // The argument's static type is List<ParamFileMonthly>, so overload resolution picks
            // the list overload and this call is not recursive. Passing paramFileMonthly itself
            // would call this method again without end and end in a StackOverflowException.
            // FirstOrDefault returns the single converted object, or null without throwing if the
            // list overload returns an empty list; First would throw InvalidOperationException
            // instead. For example, one record goes in, a one-entry list comes back, and that
            // entry is returned.
            return ConvertToParamFileMonthlyInfo(paramFileMonthlies)
                .FirstOrDefault();
        }

        #endregion
    }
}
