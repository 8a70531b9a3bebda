/*
 * Describes one section with its code, title, internal phone, parent, manager and branch, plus WF_
 * settings and shift and print options. Each relation is held as a scalar key beside display text
 * or an object property, and the object properties and child list carry IgnoreMapping. Childrens
 * and ParentSection let instances link into a tree.
 */
using Dalnoro.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Support;
using System;
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مدل واحد
    /// </summary>
    [Serializable]
    public class SectionModel
    {
        /// <summary>
        /// Not nullable, so an unset code is 0, which lies below the lower bound of 1 given to
        /// ClientRange.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.SectionCode))]
        [RequiredValidation("")]
        [ClientInteger]
        [ClientRange(1, Int32.MaxValue)]
        public int Sec_No { get; set; }
        /// <summary>
        /// عنوان واحد
        /// </summary>
        [ColumnName(nameof(Properties.Resources.SectionTitle))]
        [ClientStringLength(0, 100)]
        [RequiredValidation("")]

        public string Title { get; set; }
        [ColumnName(nameof(Properties.Resources.LocalTel))]
        /// <summary>
        /// شماره داخلی واحد
        /// </summary>
        [ClientStringLength(0, 100)]
        public  string LocalTel { get; set; }
        /// <summary>
        /// Nullable, so a section can hold no parent code; ParentSectionTitle and ParentSection
        /// carry the same parent as text and object.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.ParentSection))]
        [ClientInteger]
        /// <summary>
        /// کد واحد مافوق این واحد
        /// </summary>
        public int? TFather { get; set; }

        public string ParentSectionTitle { get; set; }



        /// <summary>
        /// Unlike TFather and ManagerEmp_No, this nullable number has no ClientInteger attribute.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.BudgetLimit))]
        /// <summary>
        /// حجم ماهیانه مجاز ساعت اضافه کاری 
        /// </summary>
        public int? WF_LimitOverTime { get; set; }

        /// <summary>
        /// Paired with ManagerFullName for display and ManagerEmployee for the full object; null
        /// means no manager code is set.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.SectionManager))]
        [ClientInteger]
        public int? ManagerEmp_No { get; set; }

        public string ManagerFullName { get; set; }



        public int BranchCode { get; set; }

        public int RadehId { get; set; }

        public bool IsNewForm { get; set; } 

        [IgnoreMapping]
        public List<SectionModel> Childrens { get; set; }

        public int EmployeesCount { get; set; }

        [IgnoreMapping]
        public BranchModel Branch { get; set; }
        [IgnoreMapping]
        public EmployeeModel ManagerEmployee { get; set; }
        [IgnoreMapping]
        public SectionModel ParentSection { get; set; }
        [IgnoreMapping]
        public List<GateModel> Gates { get; set; }
        [IgnoreMapping]
        public List<UserModel> Users { get; set; }
        [ColumnName(nameof(Properties.Resources.Radeh))]
        [IgnoreMapping]
        public RadehModel Radeh { get; set; }

      
        [ColumnName(nameof(Properties.Resources.AllowToSetSubstitute))]
        public bool WF_SetManager { get; set; }// تعیین جانشین مجاز می باشد

        [ColumnName(nameof(Properties.Resources.AllowDelegationOfAuthority))]
        public bool WF_SetConferment { get; set; }// واگذاری اختیارات مجاز می باشد

        [ColumnName(nameof(Properties.Resources.AllowProxyRequest))]
        public bool WF_SetNiabati { get; set; }// جانشینی مجاز می باشد

 

        public int? WF_SubstituteEmp_No { get; set; }
        [ColumnName(nameof(Properties.Resources.AllowSetShifts))]
        public bool ShiftAccess { get; set; }

        /// <summary>
        /// A nullable bool, so it has three states (true, false, unset), unlike the other flags
        /// here.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.PrintRequest))]
        public bool? PrintAccess { get; set; }
        /// <summary>
        /// Left null until assigned, so code that reads it has to handle null before iterating.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.Shifts))]
        public List<short> ShiftCodes { get; set; }

        /// <summary>
        /// Works with ParallelApproveFullName and WF_ParallelApproveStartDate; each of the three
        /// can be empty on its own.
        /// </summary>
        public int? WF_ParallelApproveEmp_No { get; set; }

        public string ParallelApproveFullName { get; set; }

        public DateTime? WF_ParallelApproveStartDate { get; set; }

        public List<CombinedCardTypeLimit> WF_CardTypesLimitManager { get; set; }
    }
}
