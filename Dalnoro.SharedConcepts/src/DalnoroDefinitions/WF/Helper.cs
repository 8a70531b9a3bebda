/*
 * Holds a shared table of ActionInfo entries that records, for each listed workflow action,
 * whether it counts as daily.
 */
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    public class Helper
    {
        /// <summary>
        /// Thirteen entries, one per listed ActionEnum value, each with IsDaily set to false. This
        /// is a public static mutable list, so adding, removing or editing entries anywhere changes
        /// what every user of Helper sees for the rest of the process.
        /// </summary>
        public static List<ActionInfo> ActionsInfo = new List<ActionInfo>
        {
            new ActionInfo {Action = ActionEnum.VachertVerified, IsDaily = false},
            new ActionInfo {Action = ActionEnum.VoucherUnVerified, IsDaily = false},
            new ActionInfo {Action = ActionEnum.PaperVerified, IsDaily = false},
            new ActionInfo {Action = ActionEnum.PaperUnVerified, IsDaily = false},
            new ActionInfo {Action = ActionEnum.DraftVerified, IsDaily = false},
            new ActionInfo {Action = ActionEnum.DraftUnVerified, IsDaily = false},
            new ActionInfo {Action = ActionEnum.IdtblDelete, IsDaily = false},
            new ActionInfo {Action = ActionEnum.Classify, IsDaily = false},
            new ActionInfo {Action = ActionEnum.Commodity, IsDaily = false},
            new ActionInfo {Action = ActionEnum.Region, IsDaily = false},
            new ActionInfo {Action = ActionEnum.Warehouse, IsDaily = false},
            new ActionInfo {Action = ActionEnum.UpdateStockFromParchePage, IsDaily = false},
            new ActionInfo {Action = ActionEnum.AllTafzilie, IsDaily = false},
        };
    }
}
