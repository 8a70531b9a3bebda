/*
 * Plain data-carrying classes for the web layer's MVC pages, with no behaviour of their own.
 * Several page models bundle an MdsKnockoutGridViewModel with lists or string-typed payloads for
 * the view. The save, merging and change models carry values coming back. Only the access-group
 * merging and productivity models declare validation and column-name attributes.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.Dto;
using Support;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Year and Month are plain ints with no range attributes, so nothing in this class limits
    /// Month to 1 through 12.
    /// </summary>
    public class MonthlyTimeShiftViewModel
    {
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public List<DaysModel> Days { get; set; }
        public string SelectedSectionNumbersInJsonFormat { get; set; }
        public bool ViewOnlyMode { get; set; }
        public List<CardNameValueModel> AllBranchCards { get; set; }
        public List<ShiftSummaryInformationModel> AllShifts { get; set; }
        public string ShiftsChanging { get; set; }
    }

    /// <summary>
    /// ShiftNumber and WorkProgram are short while EmpNo and Date are int, so the first two cannot
    /// hold values above 32767.
    /// </summary>
    public class MonthlyTimeShiftSaveModel
    {
        public int EmpNo { get; set; }
        public short ShiftNumber { get; set; }
        public short WorkProgram { get; set; }
        public int Date { get; set; }

    }

    public class DaysModel
    {
        public int DayIndex { get; set; }
        public int DayNumber { get; set; }
        public int MonthNumber { get; set; }
        public string DayNumberString { get; set; }
        public bool IsFriday { get; set; }
        public string Title { get; set; }
        public int Date { get; set; }
        public short DayStatus { get; set; }
    }


    public class UserAccessGroupManagementModel
    {
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
        public UserAccessGroupMergingModel UserAccessGroupMerging { get; set; }
        public UserAccessGroupModel UserAccessGroup { get; set; }

    }


    /// <summary>
    /// This is the only class in the file marked Serializable.
    /// </summary>
    [Serializable]
    public class UserAccessGroupMergingModel
    {
        /// <summary>
        /// ClientRange starts at 1, so an unset id, which keeps the int default of 0, falls outside
        /// the declared range.
        /// </summary>
        [RequiredValidation("")]
        [ClientInteger]
        [ColumnName("SourceAccessGroup")]
        [ClientRange(1d, int.MaxValue)]
        public int SourceAccessGroupId { get; set; }

        [ColumnName("SourceAccessGroupTitle")]
        public string SourceAccessGroupTitle { get; set; }

        /// <summary>
        /// This has the same attributes as the source id, in a different order, and the same lower
        /// bound of 1.
        /// </summary>
        [ColumnName("DestinationAccessGroup")]
        [ClientInteger]
        [ClientRange(1d, int.MaxValue)]
        [RequiredValidation("")]
        public int DestinationAccessGroupId { get; set; }

        [ColumnName("DestinationAccessGroupTitle")]
        public string DestinationAccessGroupTitle { get; set; }
    }




    public class SampleManagementModel
    {
        public SampleModel Sample { get; set; }
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
        public string AllShiftsInJsonFormat { get; set; }
    }

    public class SectionManagementModel
    {
        public SectionModel Section { get; set; }
        public SectionMergingModel SectionMerging { get; set; }
        public List<SectionModel> Sections { get; set; }
        public List<DtoRadeh> Radeh { get; set; }
        public List<ShiftSummaryInformationModel> Shifts { get; set; }
        public List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileWfCardType> WorkflowCardTypes { get; set; }
        public bool CheckManager { get; set; }
    }

    public class UserManagementModel
    {
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }

    public class ProductivityEmployeesManagementModel
    {
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
        public string EmpNoForTransferingToProductivityInJsonFormat { get; set; }

        /// <summary>
        /// The upper bound 32767 is short.MaxValue, although the property itself is an int. The
        /// ColumnName value differs from the property name.
        /// </summary>
        [ClientRange(0d, 32767d)]
        [ColumnName("HospitalProductivity")]
        public int DefaultProductivityIdForTransporting { get; set; }

        public MdsKnockoutGridViewModel ProductivityEmployeesGridViewModel { get; set; }

        public string EmpNoForTransferingToNormalInJsonFormat { get; set; }

    }



    /// <summary>
    /// This is a bare employee-to-productivity pair with no validation attributes, unlike
    /// DefaultProductivityIdForTransporting above.
    /// </summary>
    public class ChangedEmployeeProductivityModel
    {
        public int EmpNo { get; set; }
        public int ProductivityId { get; set; }
    }

}
