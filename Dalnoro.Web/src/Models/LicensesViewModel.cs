/*
 * Holds three lists of BranchCardModel, for vacation, mission and all cards, plus a JSON string of
 * changed data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Binary serialization of this type also requires BranchCardModel to be serializable.
    /// </summary>
    [Serializable]
    public class LicensesViewModel
    {
        public LicensesViewModel()
        {
        }

        public List<BranchCardModel> VacationBranchCards { get; set; }

        public List<BranchCardModel> MissionBranchCards { get; set; }

        public List<BranchCardModel> AllBranchCards { get; set; }

        public string ChangedDataInJsonFormat { get; set; }
    }
}
