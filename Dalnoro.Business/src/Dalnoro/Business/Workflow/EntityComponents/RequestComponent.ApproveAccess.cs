/*
 * Decides, per workflow card type, whether a manager may approve a mobile request by checking one
 * of the manager's nullable aggregate amounts against thresholds held in LimitedDefine.
 * ResolveApproveAccess changes and returns the same AccessToApprove it receives: a value below the
 * threshold sets IsAccess to false, and a value that passes sets CurrentValue and, for some types,
 * CalcResult. A passing value also calls AppendUsageRows with rows built by Request or SendMail. A
 * null amount, or a card type with no case, returns the object untouched. The date list is read
 * both at its last index and at DateType positions, so callers must supply enough entries.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase;
using System.Data.SqlClient;
using Dalnoro.Data;
using Dalnoro.ExternalResouces;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.Common;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.Dto;
using System.Drawing.Imaging;
using LinqKit;
using Dalnoro.SharedConcepts.DtoMobile;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        /// <summary>
        /// Every path returns the caller's own access instance, so its IsAccess is never set to
        /// true here and only stays true if the caller set it. An empty date list throws once a
        /// case reaches date[date.Count - 1] or a DateType index.
        /// </summary>
        private AccessToApprove ResolveApproveAccess(
            DtoLimitedManager manager,
            DtoMobileRequest request,
            AccessToApprove access,
            IReadOnlyList<DateTime> date)
        {
            // The integer card type is cast without a range check, so a value matching no case
            // goes straight to the final return.
            switch ((WFCardTypeEnum)request.CardTypeEnum)
            {
                case WFCardTypeEnum.ResignCommission:
                    // A null yearly debit means there is nothing to judge, so access goes back
                    // exactly as the caller built it rather than being denied.
                    if (manager.PureAmountDebit_1_Year == null)
                        return access;

                    if (manager.PureAmountDebit_1_Year.Value < LimitedDefine.ResignCommission_Limit)
                    {
                        access.IsAccess = false;

                        return access;
                    }

                    // CurrentValue is set only after the limit check, so a denied request keeps
                    // whatever CurrentValue it arrived with.
                    access.CurrentValue = manager.PureAmountDebit_1_Year.Value;

                    if (manager.PureAmountDebit_1_Year.Value >= LimitedDefine.ResignCommission_Limit)
                    {
                        // Usage rows come from Request with the newest date, which is the last
                        // entry of the list.
                        AppendUsageRows(Request(request, date[date.Count - 1]), access, request, "ماهیانه");
                        return access;
                    }

                    break;

                case WFCardTypeEnum.WarrantyFundRequest:
                    if (manager.PureAmountBalance == null)
                        return access;

                    if (manager.PureAmountBalance.Value < LimitedDefine.WarrantyFundRequest_Limit)
                    {
                        access.IsAccess = false;
                        return access;
                    }

                    access.CurrentValue = manager.PureAmountBalance.Value;

                    if (manager.PureAmountBalance.Value >= LimitedDefine.WarrantyFundRequest_Limit)
                    {
                        {
                            // For this type CalcResult is the whole balance, with no percentage
                            // applied; the cast to long drops any fractional part.
                            access.CalcResult = ((long)manager.PureAmountBalance.Value);

                            AppendUsageRows(Request(request, date[date.Count - 1]), access, request, "ماهیانه");

                            return access;
                        }
                    }
                    break;

                case WFCardTypeEnum.WarrantyFundCommission:
                    if (manager.PureAmountDebit_1_Year == null)
                        return access;

                    if (manager.PureAmountDebit_1_Year.Value < LimitedDefine.WarrantyFundCommission_Limit)
                    {
                        access.IsAccess = false;
                        return access;
                    }

                    access.CurrentValue = manager.PureAmountDebit_1_Year.Value;

                    if (manager.PureAmountDebit_1_Year.Value >= LimitedDefine.WarrantyFundCommission_Limit)
                    {
                        {
                            // CalcResult is a share of the yearly debit, truncated toward zero.
                            // For example, a debit of 1,000,000 with a percent factor of 0.02
                            // gives 20,000.
                            access.CalcResult = (long)(manager.PureAmountDebit_1_Year.Value * LimitedDefine.WarrantyFundCommission_Percent);

                            AppendUsageRows(Request(request, date[date.Count - 1]), access, request, "ماهیانه");

                            return access;
                        }
                    }
                    break;
                case WFCardTypeEnum.PayMentOrder:
                    if (manager.PureAmountDebit_1_Year == null)
                        return access;

                    // Only values strictly between MinValue and Limit are denied. If MinValue were
                    // 0 and Limit 100, a debit of 50 is refused, while 0 or 150 both go on.
                    if (manager.PureAmountDebit_1_Year.Value < LimitedDefine.PayMentOrder_Limit && manager.PureAmountDebit_1_Year.Value > LimitedDefine.PayMentOrder_MinValue)
                    {
                        access.IsAccess = false;
                        return access;
                    }

                    access.CurrentValue = manager.PureAmountDebit_1_Year.Value;

                    if (manager.PureAmountDebit_1_Year.Value >= LimitedDefine.PayMentOrder_Limit || manager.PureAmountDebit_1_Year.Value <= LimitedDefine.PayMentOrder_MinValue)
                    {
                        {
                            // Unlike the other cases, the rows come from SendMail with a fixed
                            // body, the card type and the HalfMonth and OneMonth dates. This needs
                            // the list to reach those DateType positions, not just its last entry.
                            AppendUsageRows(SendMail(Body.Participant_Net_Debet_Balance,
                            request.CardTypeEnum,
                            date[(int)DateType.HalfMonth],
                            date[(int)DateType.OneMonth]), access, request, "ماهیانه");

                            return access;
                        }
                    }
                    break;

                case WFCardTypeEnum.DebitCommission:
                    if (manager.PureAmountDebit_1_Year == null)
                        return access;

                    if (manager.PureAmountDebit_1_Year.Value < LimitedDefine.DebitCommission_Limit)
                    {
                        access.IsAccess = false;
                        return access;
                    }

                    access.CurrentValue = manager.PureAmountDebit_1_Year.Value;

                    if (manager.PureAmountDebit_1_Year.Value >= LimitedDefine.DebitCommission_Limit)
                    {
                        // The commission is computed the same way as the warranty fund commission,
                        // but uses the DebitCommission factor.
                        access.CalcResult = (long)(manager.PureAmountDebit_1_Year.Value * LimitedDefine.DebitCommission_Percent);

                        AppendUsageRows(Request(request, date[date.Count - 1]), access, request, "ماهیانه");

                        return access;
                    }
                    break;
                case WFCardTypeEnum.TransactionCommission:
                    // This type is measured by PurePaginationSum, not by a debit or a balance.
                    if (manager.PurePaginationSum == null)
                        return access;

                    if (manager.PurePaginationSum.Value < LimitedDefine.TransactionCommission_Limit)
                    {
                        access.IsAccess = false;
                        return access;
                    }

                    access.CurrentValue = manager.PurePaginationSum.Value;

                    if (manager.PurePaginationSum.Value >= LimitedDefine.TransactionCommission_Limit)
                    {
                        // The commission is that sum times TransactionCommission_Percent, cast to
                        // long.
                        access.CalcResult = (long)(manager.PurePaginationSum.Value * LimitedDefine.TransactionCommission_Percent);

                        AppendUsageRows(Request(request, date[date.Count - 1]), access, request, "ماهیانه");

                        return access;
                    }
                    break;

                case WFCardTypeEnum.FinanceCommissionTransaction:

                    if (manager.PureAmountPrev == null)
                        return access;

                    // PayMentOrder_MinValue works here as a floor on the previous amount.
                    if (manager.PureAmountPrev.Value < LimitedDefine.PayMentOrder_MinValue)
                    {
                        access.IsAccess = false;
                        return access;
                    }

                    // The comparison is lifted over nullables, so a null PureAmountNow makes it
                    // false and does not deny the request.
                    if (manager.PureAmountPrev > manager.PureAmountNow)
                    {
                        access.IsAccess = false;
                        return access;
                    }


                    else if (
                        manager.PureAmountPrev.Value >= LimitedDefine.PayMentOrder_MinValue
                        &&
                        IsManagerNewMonth(request.CardCode, date[(int)DateType.OneMonth], date[(int)DateType.TwoMonth])
                       )
                    {
                        // This is reached only when IsManagerNewMonth, given the card code and the
                        // OneMonth and TwoMonth dates, returns true. Otherwise the case breaks and
                        // access is returned without CurrentValue or usage rows.
                        access.CurrentValue = manager.PureAmountPrev.Value;

                        AppendUsageRows(Request(request, date[date.Count - 1]), access, request, "ماهیانه");

                        return access;
                    }

                    break;



                // The two-year debit is checked against the same PayMentOrder_MinValue floor. No
                // percentage or CalcResult is computed for this type.
                case WFCardTypeEnum.FinanceCommissionTransactionMonthly:
                    if (manager.PureAmountDebit_2_Year == null)
                        return access;

                    if (manager.PureAmountDebit_2_Year.Value < LimitedDefine.PayMentOrder_MinValue)
                    {
                        access.IsAccess = false;
                        return access;
                    }

                    else if (manager.PureAmountDebit_2_Year.Value >= (LimitedDefine.PayMentOrder_MinValue))
                    {
                        access.CurrentValue = manager.PureAmountDebit_2_Year.Value;

                        AppendUsageRows(Request(request, date[date.Count - 1]), access, request, "ماهیانه");

                        return access;
                    }

                    break;
            }

            // Reached for card types without a case, and for the finance transaction case when the
            // new-month check fails.
            return access;
        }

    }
}
