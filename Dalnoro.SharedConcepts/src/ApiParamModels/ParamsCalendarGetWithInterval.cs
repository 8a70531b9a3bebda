/*
 * Carries a list of branch codes plus a start and end date as one parameter object, and each
 * property reads and writes its backing field directly.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
	public class ParamsCalendarGetWithInterval
	{

		/// <summary>
		/// Stays null until a caller assigns a list.
		/// </summary>
		private System.Collections.Generic.List<int> _branchCodes;
		private System.DateTime _startDate;
		private System.DateTime _endDate;

		public System.Collections.Generic.List<int> BranchCodes
		{
			get
			{
				return this._branchCodes;
			}
			set
			{
				this._branchCodes = value;
			}
		}

		public System.DateTime StartDate
		{
			get
			{
				return this._startDate;
			}
			set
			{
				this._startDate = value;
			}
		}

		public System.DateTime EndDate
		{
			get
			{
				return this._endDate;
			}
			set
			{
				this._endDate = value;
			}
		}
	}
}
