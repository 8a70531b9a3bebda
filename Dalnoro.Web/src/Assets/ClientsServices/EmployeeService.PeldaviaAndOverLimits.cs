/*
 * Forwards employee reads and saves for two data sets to the resource information client, passing
 * each predicate, list or setPart through unchanged. The read methods catch any exception, hand it
 * to TranslateFault and return a fallback value, while the save methods let exceptions reach the
 * caller.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices
{
	public partial class EmployeeService : BaseService
	{
		public async Task<int> GetCountForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate = null)
		{
			try
			{
				// The count comes from the client's floating-information count call; a null
				// predicate is passed on as is.
				int result = await resourceInformationClient.EmployeeGetCountForFloatingInformationAsync(predicate);

				return result;
			}
			catch (System.Exception x)
			{
				TranslateFault(x);

				// After TranslateFault returns, -1 separates failure from a real count of zero.
				return -1;
			}
		}


		public async Task SaveForPeldaviaListAsync(List<DtoEmployeeFloatingInformation> floatingInformationList)
		{
			// The client's bool result is discarded, so callers see failure only when an exception
			// is thrown.
			bool result = await resourceInformationClient.EmployeeSaveForFloatingInformationAsync(floatingInformationList);
		}


		public async Task<bool> SaveForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> setPart)
		{
			// Returns the client's bool unchanged; exceptions are not caught here, unlike the
			// reads.
			bool result = await resourceInformationClient.EmployeeBulkSaveForFloatingInformationAsync(predicate, setPart);

			return result;
		}

		public async Task<List<DtoEmployeeOversLimitation>> GetForOversLimitationListAsync(ServicePredicateBuilder<DtoEmployee> predicate)
		{
			try
			{
				var dtoEmployeeList = await resourceInformationClient.EmployeeGetListForOversLimitationAsync(predicate);

				return dtoEmployeeList;
			}
			catch (System.Exception x)
			{
				TranslateFault(x);

				// An empty list lets callers iterate without a null check, but failure then looks
				// the same as no matches.
				return new List<DtoEmployeeOversLimitation>
				{
				};
			}
		}
		public async Task SaveForOversLimitationListAsync(List<DtoEmployeeOversLimitation> floatingInformationList)
		{
			// As with the other list save, the returned bool is dropped.
			bool result = await resourceInformationClient.EmployeeSaveForOversLimitationAsync(floatingInformationList);
		}


		public async Task<bool> SaveForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> setPart)
		{
			bool result = await resourceInformationClient.EmployeeBulkSaveForOversLimitationAsync(predicate, setPart);

			return result;
		}
		public async Task<List<DtoEmployeePeldavia>> GetForPeldaviaListAsync(ServicePredicateBuilder<DtoEmployee> predicate)
		{
			try
			{
				var dtoEmployeeList = await resourceInformationClient.EmployeeGetListForPeldaviaAsync(predicate);

				return dtoEmployeeList;
			}
			catch (System.Exception x)
			{
				TranslateFault(x);

				// Failure yields an empty list, the same fallback as the other list read.
				return new List<DtoEmployeePeldavia>
				{
				};
			}
		}
	}
}
