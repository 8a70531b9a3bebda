/*
 * Works out which workflow action a mobile request stands for, and maps actions back to request
 * operations. The three request overloads and the core method share one rule. An explicit action
 * ID above 1000 wins; otherwise the card type picks a default action. If that fails, the operation
 * and the day flag pick one, and DateTime is the last fallback. The DataRow overload reads the
 * stored ID without this derivation. GetOperation sends each plain action and its default
 * counterpart to the same default operation.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using System;
using System.Data;

namespace Dalnoro.SharedConcepts.DtoMobile {
    public class BaseCls {
        public BaseCls() {
        }

        /// <summary>
        /// Each request type passes its WF_CardType as the card-type argument and its CardInfo_No
        /// as the operation argument, and any nonzero IsDay counts as a day request.
        /// </summary>
        public static ActionEnum GetAction(DtoMobileRequestForSave request) => GetAction(request.WF_ActionID, request.WF_CardType, request.CardInfo_No, request.IsDay != 0);
        public static ActionEnum GetAction(DtoMobileRequest request) => GetAction(request.WF_ActionID, request.WF_CardType, request.CardInfo_No, request.IsDay != 0);
        public static ActionEnum GetAction(DtoRequestInfo request) => GetAction(request.WF_ActionID, request.WF_CardType, request.CardInfo_No, request.IsDay != 0);
        /// <summary>
        /// DBNull becomes 1000, and any other value is cast straight to the enum, so none of the
        /// fallback derivation runs here.
        /// </summary>
        public static ActionEnum GetAction(DataRow card) => (ActionEnum)(card["WF_ActionID"] is DBNull ? 1000 : Convert.ToInt32(card["WF_ActionID"]));
        
        public static ActionEnum GetAction(ActionEnum actionId, int cardNo, int operationsId, bool isDay) {
            // Example: 1005 comes back unchanged, while 1000 or 0 goes on to the switches below.
            if ((int)actionId > 1000) return actionId;

            switch ((RequestTypeEnum)cardNo) 
            {
                case RequestTypeEnum.DateTime: return ActionEnum.DefaultDateTime;
                case RequestTypeEnum.Time: return ActionEnum.DefaultTime;
                case RequestTypeEnum.OverTime: return ActionEnum.DefaultOverTime;
                case RequestTypeEnum.Duty: return ActionEnum.DefaultDuty;
                case RequestTypeEnum.TimeRangeInDay: return ActionEnum.DefaultTimeRangeInDay;
                case RequestTypeEnum.NewShift: return ActionEnum.DefaultNewShift;
            }

            switch((RequestOperationEnum)operationsId) 
            {
                // With Add, isDay true gives Duty and false gives OverTime; with Sub, the same
                // flag gives TimeRangeInDay or Time.
                case RequestOperationEnum.Add : return isDay ? ActionEnum.Duty : ActionEnum.OverTime;
                case RequestOperationEnum.Sub: return isDay ? ActionEnum.TimeRangeInDay : ActionEnum.Time;
            }
            
            return ActionEnum.DateTime;
        }

        public static RequestOperationEnum GetOperation(ActionEnum actionId) {
            switch(actionId)
            {
                case ActionEnum.DateTime : return RequestOperationEnum.DefaultDateTime;
                case ActionEnum.Time : return RequestOperationEnum.DefaultTime;
                case ActionEnum.OverTime : return RequestOperationEnum.DefaultOverTime;
                case ActionEnum.Duty : return RequestOperationEnum.DefaultDuty;
                case ActionEnum.TimeRangeInDay : return RequestOperationEnum.DefaultTimeRangeInDay;
                case ActionEnum.Change : return RequestOperationEnum.DefaultChange;
                case ActionEnum.Budget : return RequestOperationEnum.DefaultBudget;
                case ActionEnum.Mission : return RequestOperationEnum.DefaultMission;
                case ActionEnum.Special : return RequestOperationEnum.DefaultSpecial;
                case ActionEnum.NewShift : return RequestOperationEnum.DefaultNewShift;
                case ActionEnum.DefaultDateTime : return RequestOperationEnum.DefaultDateTime;
                case ActionEnum.DefaultTime : return RequestOperationEnum.DefaultTime;
                case ActionEnum.DefaultOverTime : return RequestOperationEnum.DefaultOverTime;
                case ActionEnum.DefaultDuty : return RequestOperationEnum.DefaultDuty;
                case ActionEnum.DefaultTimeRangeInDay : return RequestOperationEnum.DefaultTimeRangeInDay;
                case ActionEnum.DefaultNewShift : return RequestOperationEnum.DefaultNewShift;
            }

            // Any action not listed above maps to DefaultDateTime.
            return RequestOperationEnum.DefaultDateTime;
        }
    
        /// <summary>
        /// True only for the exact text "0", ignoring case; null gives false.
        /// </summary>
        private static bool Is(string text) => string.Equals(text, "0", StringComparison.InvariantCultureIgnoreCase);
    }
}
