/*
 * Describes a branch: its contact details, a head-office flag, an optional manager employee number
 * and the records tied to it, such as gates, services, groups, users, shifts and sections. Most
 * related records are held in lists, and BranchConfig is the only single related object. The
 * constructor gives every list an empty instance, so callers can add to a new branch right away.
 * TableName supplies the table name as a constant.
 */
#region

using System.Collections.Generic;

#endregion

// ReSharper disable once CheckNamespace
namespace Dalnoro.Data
{
    public class Branch : EntityBaseType
    {
        #region Constructors

        /// <summary>
        /// Address starts as an empty string, but Title, Email, Tel, Fax and Mobile stay null until
        /// set. BranchConfig is not created here, so it is null on a new branch.
        /// </summary>
        public Branch()
        {
            Address = "";
            Gates = new List<Gate>();
            Services = new List<Service>();
            Groups = new List<Group>();
            Calens = new List<Calen>();
            Users = new List<User>();
            ParamFileYearlies = new List<ParamFileYearly>();
            PayStructures = new List<PayStructure>();
            ParamFileMonthlies = new List<ParamFileMonthly>();
            BranchCards = new List<BranchCard>();
            EmpBranches = new List<EmpBranch>();
            Radehs = new List<Radeh>();
            Notifications = new List<Notification>();
            Shifts = new List<Shift>();
            Sections = new List<Section>();
        }

        #endregion

        #region Instance Properties

        public int BranchCode { get; set; }

        public string Title { get; set; }

        public string Address { get; set; }

        public string Email { get; set; }

        public string Tel { get; set; }

        public string Fax { get; set; }

        public string Mobile { get; set; }

        /// <summary>
        /// Nullable: null means no manager employee number is recorded for this branch.
        /// </summary>
        public int? ManagerEmp_No { get; set; }

        public bool IsHeadOffice { get; set; }

        #endregion

        #region Instance Methods

        #region Relational Properties

        /// <summary>
        /// Each list is filled by the constructor, but a caller can assign null through the public
        /// setter, so code that reads a branch it did not create should not assume non-null.
        /// </summary>
        public virtual List<Gate> Gates { get; set; }

        public virtual List<Service> Services { get; set; }

        public virtual List<Group> Groups { get; set; }

        public virtual List<Calen> Calens { get; set; }

        public virtual List<User> Users { get; set; }

        public virtual List<ParamFileYearly> ParamFileYearlies { get; set; }

        public virtual List<PayStructure> PayStructures { get; set; }

        public virtual List<ParamFileMonthly> ParamFileMonthlies { get; set; }

        public virtual List<BranchCard> BranchCards { get; set; }

        public virtual List<EmpBranch> EmpBranches { get; set; }

        public virtual List<Radeh> Radehs { get; set; }

        public virtual List<Notification> Notifications { get; set; }

        /// <summary>
        /// Unlike the lists, this single related object starts null and must be assigned before
        /// use.
        /// </summary>
        public virtual BranchConfigTable BranchConfig { get; set; }

        public virtual List<Shift> Shifts { get; set; }
        public virtual List<Section> Sections { get; set; }

        #endregion

        #region Table And Column Names

        /// <summary>
        /// A const, so its value is compiled into any assembly that reads it.
        /// </summary>
        public const string TableName = "Branches";

        #endregion

        #endregion
    }
}
