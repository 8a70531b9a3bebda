/*
 * Maps a row recording an employee's move to a new branch code, with the date kept both as an
 * integer and as a DateTime, and a virtual Branch navigation to the related branch.
 */
namespace Dalnoro.Data
{
    using System.Diagnostics.CodeAnalysis;

	public class EmpBranch: EntityBaseType
	{
        #region Properties
        //database properties
        public int Id { get; set; } //Id  [int]
        public int Emp_No { get; set; } //Emp_No  [int]
        /// <summary>
        /// Integer form of the date; nothing in this class keeps it in step with DateStandard.
        /// </summary>
        public int Date { get; set; } //Date  [int]
        public System.DateTime DateStandard { get; set; } //dateStandard  [datetime]
        public int NewBranchCode { get; set; } //NewBranchCode  [int]

        #endregion //Properties

        #region Constructors

        [SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", Justification = "Entity Default Constructor.")]
		public EmpBranch()
		{
		}
        #endregion //Constructors

        #region Navigational Methods

        public virtual Branch Branch {get; set; }

        #endregion //Navigational Methods
	}
}
