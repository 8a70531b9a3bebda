/*
 * Holds the models behind the user and access-group setup forms: a group model of access flags and
 * credential settings, a user view model wrapping a UserModel with JSON-encoded selections, gates
 * and menus, and a menu-code pair. Most of the view model's computed getters turn the user's
 * AccessDomain, AccessLevel and AccessTime integers, compared against cast enum members, into CSS
 * class strings so a view can expand or hide sections. Those getters read User, so User must be
 * assigned before any of them is read. Some also read AccessToWorkflowSystem or
 * AccessToMobileSystem, so those flags should be set first.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;
using Dalnoro.SharedConcepts.Dto;
using System.Web.Mvc;
using System.Collections.Generic;
using Newtonsoft.Json;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Web;
using Support;

#endregion

namespace Dalnoro.Web.Models
{
    #region Model

    /// <summary>
    /// Carries access flags and credential settings for a user group. Flags marked with ColumnName
    /// carry that attribute's name alongside the property name.
    /// </summary>
    public class UserDefineGroupModel
    {
        [ColumnName("AccessToKarkardReport")]
        public bool AccessToKarkardReport { get; set; }
        /// <summary>
        /// The attribute name here is AccessToTradodCard, while the property is AccessToTaradod, so
        /// anything matching by ColumnName sees the attribute's spelling.
        /// </summary>
        [ColumnName("AccessToTradodCard")]
        public bool AccessToTaradod { get; set; }
        [ColumnName("AccessToKardexReport")]
        public bool AccessToKardexReport { get; set; }

        [ColumnName("AccessToDalnoroMobile")]
        public bool AccessToDalnoroMobile { get; set; }

        [ColumnName("AccessToDailyPermits")]
        public bool AccessToDailyPermits { get; set; }
        [ColumnName("AccessToSubjectPolls")]
        public bool AccessToSubjectPolls { get; set; }
        [ColumnName("AccessToResultPolls")]
        public bool AccessToResultPolls { get; set; }

        /// <summary>
        /// Unlike the flag below it, this one has no ColumnName attribute.
        /// </summary>
        public bool ShowSetPersNoAsUsernamePassword { get; set; }
        [ColumnName("SetNationalIdAsUsernamePassword")]
        public bool SetNationalIdAsUsernamePassword { get; set; }

        /// <summary>
        /// These three settings have no ColumnName attribute.
        /// </summary>
        public string SetUsername { get; set; }
        public int EmpNoCount { get; set; }
        public string SetPassword { get; set; }

        public string Password { get; set; }

        [ColumnName("AccessToWorkflowSystem")]
        public bool AccessToWorkflowSystem { get; set; }
    }

    public partial class UserViewModel
    {
        /// <summary>
        /// Every visibility getter below dereferences this, so it must not be null when they are
        /// read.
        /// </summary>
        public UserModel User { get; set; }
        /// <summary>
        /// These strings hold JSON text already serialized by whoever fills the model; the model
        /// itself does no parsing.
        /// </summary>
        public string AllowedGateIdsInJsonFormat { get; set; }
        public string AllowedSecNoInJsonFormat { get; set; }
        public string AllEmployeesCountString { get; set; }
        public string SelectedEmployeesEmpNoInJsonFormat { get; set; }
        public string SelectedEmployeesFiltering { get; set; }
        public List<SelectListItem> UserAccessGroupsSelectListItems { get; set; }
        public int AccessToHistory { get; set; }

        /// <summary>
        /// The attribute name differs from the property name: it is AccessToOnlyWorkFlowSystem.
        /// </summary>
        [ColumnName("AccessToOnlyWorkFlowSystem")]
        public bool OnlySelfOnlyWorkFlowAccess { get; set; }

        public string InvalidMonthToEditText { get; set; }

        public bool AccessToWorkflowSystem { get; set; }
        public bool AccessToMobileSystem { get; set; }
        public bool WfAccessDomain { get; set; }

        public bool AccessToKarkardReport { get; set; }
        public bool AccessToTradodCard { get; set; }
        public bool AccessToLog { get; set; }
        public bool AccessToOnlyShiftAccess { get; set; }
        public bool AccessToDailyPermits { get; set; }
        public bool AccessToSubjectPolls { get; set; }
        public bool AccessToResultPolls { get; set; }
        public bool IsPrintMonthlyCardEnabled { get; set; }
        public bool AccessToKardexReport { get; set; }

        public DtoGate[] AllGates { get; set; }
        public string AllowedMenusInJsonFormat { get; set; }

        [ColumnName("ChangePassword")]
        public bool ChangePassword { get; set; }

        public bool IsActiveDirectoryEnabled { get; set; }

        /// <summary>
        /// Returns "collapse in", the expanded form, only when AccessDomain equals OnlySelf. Any
        /// other domain value gives plain "collapse".
        /// </summary>
        public string SomeSectionsVisibilityCssClass
        {
            get
            {
                if (User.AccessDomain == ((int)AccessDomainEnumeration.OnlySelf))
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string SomeEmployeesVisibilityCssClass
        {
            get
            {
                if (User.AccessDomain == ((int)AccessDomainEnumeration.SomeEmployees))
                    return "collapse in";
                else
                    return "collapse";
            }
        }

        public string SelectingMenuVisibilityCssClass
        {
            get
            {
                if (User.AccessLevel == ((int)AccessLevelEnumeration.Select))
                    return "collapse in";
                else
                    return "collapse";
            }
        }

        public string ShiftToleranceVisibilityCssClass
        {
            get
            {
                // This panel and the two after it each test AccessTime against a different member,
                // so each expands only for its own access-time choice.
                if (User.AccessTime == ((int)AccessTimeEnumeration.InShift) )
                    return "collapse in";
                else
                    return "collapse";
            }
        }

        public string DayIntervalVisibilityCssClass
        {
            get
            {
                if (User.AccessTime == ((int)AccessTimeEnumeration.InDayInterval) )
                    return "collapse in";
                else
                    return "collapse";
            }
        }

        public string WeekDayAccessVisibilityCssClass
        {
            get
            {
                if (User.AccessTime == ((int)AccessTimeEnumeration.InWeekDayAccessChart) )
                    return "collapse in";
                else
                    return "collapse";
            }
        }

        public string ActionDomainVisibilityCssClass
        {
            get
            {
                // Expands for either OnlySelf or SomeEmployees. For example, a SomeEmployees user
                // gets "collapse in" here but "collapse" from SomeSectionsVisibilityCssClass.
                if ((User.AccessDomain == ((int)AccessDomainEnumeration.OnlySelf)) ||( User.AccessDomain == ((int)AccessDomainEnumeration.SomeEmployees)))
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string OnlyWorkFlowItemsVisibilityCssClass
        {
            get
            {
                // This and OnlySelfItemsVisibilityCssClass use "" and "hidden" rather than the
                // collapse classes, so the element is shown or removed from view outright.
                if(this.AccessToWorkflowSystem==true)
                    return "";
                else
                    return "hidden";
            }
        }
        public string OnlySelfItemsVisibilityCssClass
        {
            get
            {
                if ( User.AccessDomain == ((int)AccessDomainEnumeration.OnlySelf) )
                    return "";
                else
                    return "hidden";
            }
        }

        public string OnlyWorkFlowAndNotOnlySelfItemsVisibilityCssClass
        {
            get
            {
                // Collapses when workflow access is off or the domain is OnlySelf. It expands only
                // for a workflow-enabled user whose domain is not OnlySelf.
                if (!(this.AccessToWorkflowSystem == true) || (User.AccessDomain == ((int)AccessDomainEnumeration.OnlySelf)) )
                    return "collapse";
                else
                    return "collapse in";
            }
        }

        public string AllGatesVisibilityCssClass
        {
            get
            {
                // Collapses the gate list when the domain is OnlySelf or the access level is
                // Select; otherwise it stays expanded.
                if ((User.AccessDomain == ((int)AccessDomainEnumeration.OnlySelf)) || (User.AccessLevel == ((int)AccessLevelEnumeration.Select)))
                    return "collapse";
                else
                    return "collapse in";
            }
        }

        /// <summary>
        /// Same test as SomeSectionsVisibilityCssClass, so both always return the same class.
        /// </summary>
        public string OnlySelfAccessesExcepWorkFlowVisibilityCssClass
        {
            get
            {
                if (User.AccessDomain == ((int)AccessDomainEnumeration.OnlySelf))
                    return "collapse in";
                else
                    return "collapse";
            }
        }

        public string AccessToMobileSystemVisibilityCssClass
        {
            get
            {
                // Expands when mobile access is off or the domain is OnlySelf. For example, mobile
                // on with domain SomeEmployees gives "collapse" here but "collapse in" from the
                // next getter.
                if (!this.AccessToMobileSystem || (User.AccessDomain == ((int)AccessDomainEnumeration.OnlySelf)))
                    return "collapse in";
                else
                    return "collapse";
            }
        }
        public string AccessToMobileSystemVisibilityCssClassNotOnlySelf
        {
            get
            {
                // Expands when mobile access is on or the domain is OnlySelf. Both mobile getters
                // therefore expand for OnlySelf regardless of the mobile flag.
                if (this.AccessToMobileSystem || (User.AccessDomain == ((int)AccessDomainEnumeration.OnlySelf)))
                    return "collapse in";
                else
                    return "collapse";
            }
        }

        public string NotOnlySelfVisibilityCssClass
        {
            get
            {
                // The inverse of OnlySelfAccessesExcepWorkFlowVisibilityCssClass: for any
                // AccessDomain, exactly one of the two returns "collapse in".
                if (User.AccessDomain == ((int)AccessDomainEnumeration.OnlySelf))
                    return "collapse";
                else
                    return "collapse in";
            }
        }

        public bool IsNewForm { get; set; }
    }

    #endregion

    #region KO model

    /// <summary>
    /// Pairs an integer menu code with an integer access type; both are plain integers with no
    /// range checks here.
    /// </summary>
    public class KoAllowedMenuCode
    {
        public int MenuCode { get; set; }
        public int AccessType { get; set; }
    }

    #endregion
}
