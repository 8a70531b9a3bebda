/*
 * Works out which workflow action applies to a request, from a request object, from a data row's
 * WF_ActionID column, or from raw fields. The request-object overload passes its fields to the
 * four-argument overload, which checks in a fixed order. A positive explicit action id wins.
 * Otherwise the card number, read as a request type, selects one of six day actions. Otherwise the
 * operation id and the day flag choose a resting or self-pay confirmation, with
 * ConfirmAssessmentSettlement as the fallback.
 */
using System;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace WorkFlows.Model.Helpers
{
    public static class ActionHelper
    {
        public static ActionEnum GetAction(this RequestRow request)
        {
            // CardNo is cast to int here, so the card lookup below sees only that int value.
            return GetAction(request.ActionId, (int)request.CardNo, request.OperationsId, request.IsDay);
        }
        public static ActionEnum GetAction(DataRow card)
        {
            // A DBNull action id gives None; any other value is cast straight to ActionEnum
            // without a range check.
            if (card["WF_ActionID"] is DBNull)
            {
                return ActionEnum.None;
            }
            return (ActionEnum)(Convert.ToInt32(card["WF_ActionID"]));
        }
        public static ActionEnum GetAction(int actionId, int cardNo,int operationsId,bool isDay)
        {
            // Any positive id is returned as is, even if no enum member has that value; zero or
            // negative falls through, e.g. actionId 0 with a matching card number returns that
            // card's action.
            if (actionId > 0)
            {
                return (ActionEnum)(actionId);
            }
            // Only the six request types below return here; any other card number, defined in the
            // enum or not, goes on to the operation switch.
            switch ((RequestTypeEnum)(cardNo))
            {
                case RequestTypeEnum.DayMurredEghdam:
                    return ActionEnum.DayMurredEghdam;
                case RequestTypeEnum.DayMurredKontrol:
                    return ActionEnum.DayMurredKhtrol;
                case RequestTypeEnum.DayMurredIslam:
                    return ActionEnum.DayMurredIslam;
                case RequestTypeEnum.DayMurredKhola:
                    return ActionEnum.DayMurredKhola;
                case RequestTypeEnum.DayMurredSuspend:
                    return ActionEnum.DayMurredTalifat;
                case RequestTypeEnum.DayMeritHoliday:
                    return ActionEnum.DayMeritHoliday;
            }
            // Rest and SelfPay split on isDay into Day or Company actions; every other operation
            // id gives ConfirmAssessmentSettlement, so this path never returns None.
            switch ((RequestOperationEnum)(operationsId))
            {
                case RequestOperationEnum.Rest:
                    return isDay ? ActionEnum.DayConfirmResting : ActionEnum.CompanyConfirmResting;
                case RequestOperationEnum.SelfPay:
                    return isDay ? ActionEnum.DayConfirmSelfPay : ActionEnum.CompanyConfirmSelfPay;
                default:
                    return ActionEnum.ConfirmAssessmentSettlement;
            }
        }
    }
}
