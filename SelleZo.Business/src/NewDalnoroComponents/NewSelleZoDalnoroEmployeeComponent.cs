/*
 * Wraps the employee, employee-template and extended-info repository searches, each using a
 * repository taken from the shared factory. It also adds two internal lookups that translate
 * between a branch code and an employee CocoID. Each lookup first reads the cached branch config
 * through a short-lived param-file component, which is disposed in a finally block. Only when that
 * config has RateExchangeUsed set to true does it search employees and translate; otherwise the
 * input value is returned unchanged.
 */
namespace SelleZo.Business.NewDalnoroComponents
{
	using System.Collections.Generic;
	using System.Linq;
	using SelleZo.Data.Classes;
	using SelleZo.Data.Classes.Filters;
	using SelleZo.Data.Repositories.DalnoroRepository;

	public class NewSelleZoDalnoroEmployeeComponent : NewSelleZoDalnoroBaseComponent
	{
		private bool disposed;
		
		#region Constructor
		
		public NewSelleZoDalnoroEmployeeComponent(IRepositoryFactory repositoryFactory) : base(repositoryFactory) { }
		
		#endregion

		#region GetEmployee
		
		public List<NewEmployee> SearchInEmployees(NewEmployeeFilter employeeFilter)
		{
			return RepositoryFactory.EmployeeRepository().SearchInEmployees(employeeFilter);
		}

		/// <summary>
		/// Maps a branch code to the CocoID of the first employee in that branch. For example,
		/// branchCode 12 with a matching employee whose CocoID is 9000 returns 9000, and branchCode
		/// 12 with no match returns 12.
		/// </summary>
		internal long GetFirstEmployeeLongValue(int branchCode, int rateExchangeId)
		{
			NewSelleZoDalnoroParamFileComponent paramFileComponent = new NewSelleZoDalnoroParamFileComponent(RepositoryFactory);
			try
			{
				// The config is looked up by rateExchangeId, not branchCode; if no config is
				// cached for that key the lookup returns null and the branch code passes through.
				if (paramFileComponent.GetBranchConfigFromCache(rateExchangeId)?.RateExchangeUsed != true)
					return branchCode;

				// The filter holds only the single branch code, so the search returns only that
				// branch's employees.
				var employeeFilter = new NewEmployeeFilter();
				var filterValues = new List<int>();
				filterValues.Add(branchCode);
				employeeFilter.BranchCodes = filterValues;

				var employees =
					SearchInEmployees(employeeFilter)
					.Select(employee => new
					{
						branchCode = employee.BranchCode,
						searchId = employee.CocoID
					});

				// No sort is applied, so "first" is whatever order the repository returns.
				var findedEmployee = employees.FirstOrDefault();

				if (findedEmployee != null)
					return findedEmployee.searchId;

				return branchCode;

			}
			finally
			{
				if (paramFileComponent != null)
					paramFileComponent.Dispose();
			}
		}

		/// <summary>
		/// Does the reverse mapping, from a CocoID to the branch code of the first matching
		/// employee. The int is widened into the long list that EmployeeCoCoIDs takes. If no
		/// employee matches, or rate exchange is off, the CocoID comes back as is.
		/// </summary>
		internal int GetFirstEmployeeIntValue(int cocoId, int rateExchangeId)
		{
			NewSelleZoDalnoroParamFileComponent paramFileComponent = new NewSelleZoDalnoroParamFileComponent(RepositoryFactory);
			try
			{
				if (paramFileComponent.GetBranchConfigFromCache(rateExchangeId)?.RateExchangeUsed != true)
					return cocoId;

				var employeeFilter = new NewEmployeeFilter();
				var filterValues = new List<long>();
				filterValues.Add(cocoId);
				employeeFilter.EmployeeCoCoIDs = filterValues;

				var employees =
					SearchInEmployees(employeeFilter)
					.Select(employee => new
					{
						branchCode = employee.BranchCode,
						searchId = employee.CocoID
					});

				var findedEmployee = employees.FirstOrDefault();

				if (findedEmployee != null)
					return findedEmployee.branchCode;

				return cocoId;

			}
			finally
			{
				if (paramFileComponent != null)
					paramFileComponent.Dispose();
			}
		}
		#endregion

		#region GetEmployeeTemplate

		public List<NewEmployeeTemplate> SearchInEmployeeTemplates(NewEmployeeTemplateFilter employeeTemplateFilter)
		{
			return RepositoryFactory.EmployeeTemplateRepository().SearchInEmployeeTemplates(employeeTemplateFilter);
		}

		#endregion

		#region GetEmployeeExtendedInfo

		public List<NewEmployeeExtendedInfo> SearchInEmployeeExtendedInfo(NewEmployeeExtendedInfoFilter employeeExtendedInfoFilter)
		{
			return RepositoryFactory.EmployeeExtendedInfoRepository().SearchInEmployeeExtendedInfo(employeeExtendedInfoFilter);
		}

		#endregion

		#region Disposeable Method

		/// <summary>
		/// The flag makes repeated Dispose calls on this instance do nothing after the first pass
		/// to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{

			if (disposed) return;

			disposed = true;
			base.Dispose(disposing);
		}

		#endregion
	}
}
