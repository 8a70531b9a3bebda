/*
 * Count, save and bulk-save operations for employee Mazad and Kasr records, plus list and count
 * operations for productivity records, all driven by the same paging search object. The count and
 * bulk-save paths both pass the search through ApplyEmployeeSearchPaging, so they select employees
 * the same way. The productivity list and count both use ApplyStatusCodeFilterToPagingAlt instead.
 * Bulk save builds one new record per matched employee from key/value pairs and hands the batch to
 * SaveEmployeeMazads, which the direct save also uses. The productivity list converts summary rows
 * and then fills in personal fields from a second lookup by employee id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Newtonsoft.Json;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class NewDalnoroEmployeeComponent : NewBaseComponent
	{
		/// <summary>
		/// Applies the same search adjustment as bulk save, so with the same searchInfo this counts
		/// the employees a bulk save would write.
		/// </summary>
		public int GetCountForMazadAndKasrEsth(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
		{
			searchInfo = ApplyEmployeeSearchPaging(searchInfo);

			int rId = GetListCount(this, searchInfo, true);
			return rId ;
		}
		/// <summary>
		/// Passes the caller's items straight through with the same true flag that bulk save uses.
		/// </summary>
		public bool SaveForMazadAndKasrEsth(List<NewEmployeeMazadAndKasrEsth> itemsForSave)
		{
		    return SaveEmployeeMazads(itemsForSave, true);
		}
		public bool BulkSaveForMazadAndKasrEsth(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
		{
			// A null or empty update list returns false before any query or save runs.
			if (CollectionHelper.IsCollectionNullOrEmpty(fieldAndValueForUpdate))
			{
				return false;
			}
			List<NewEmployeeMazadAndKasrEsth> itemForUpdates = new List<NewEmployeeMazadAndKasrEsth>();

			searchInfo = ApplyEmployeeSearchPaging(searchInfo);

			List<NewDalnoroEmployee> loadedItems = GetList<NewDalnoroEmployee>(this, searchInfo, true);

			foreach (NewDalnoroEmployee employee in loadedItems)
			{
				// Each record starts new with only EmployeeId set, so any field not named in the
				// pairs keeps its default value and is not copied from stored data.
				NewEmployeeMazadAndKasrEsth mazadAndK = new NewEmployeeMazadAndKasrEsth();
				mazadAndK.EmployeeId = employee.Id;
				
				NewEmployeeMazadAndKasrEsth currentItemForUpdate = mazadAndK;

				foreach (KeyValuePair<string, object> keyValuePair in fieldAndValueForUpdate)
				{
					string key = keyValuePair.Key;

					if (key != null)
					{
						// Key matching is exact and case-sensitive, and unknown keys are ignored.
						// If a key repeats, the later pair wins: ("Mazad_Time", 30) followed by
						// ("Mazad_Time", 45) gives 45. A value outside the Int16 range throws
						// here, before anything is saved.
						switch (key)
						{
							case "Ez_Type":
								currentItemForUpdate.Ez_Type = Convert.ToInt16(keyValuePair.Value);
								break;
							case "Mazad_Time":
								currentItemForUpdate.Mazad_Time = CommonConvert.ToInt(keyValuePair.Value);
								break;
							case "Mazad_TimeR":
								currentItemForUpdate.Mazad_TimeR = CommonConvert.ToInt(keyValuePair.Value);
								break;
							case "Mazad_TimeRz":
								currentItemForUpdate.Mazad_TimeRz = CommonConvert.ToInt(keyValuePair.Value);
								break;
							case "Kasr_Esth":
								currentItemForUpdate.Kasr_Esth = CommonConvert.ToInt(keyValuePair.Value);
								break;
							case "Holiday_KasrEsth":
								currentItemForUpdate.Holiday_KasrEsth = CommonConvert.ToInt(keyValuePair.Value);
								break;
							case "Kasr_EsthType":
								currentItemForUpdate.Kasr_EsthType = Convert.ToInt16(keyValuePair.Value);
								break;
							case "Holiday_KasrBh":
								currentItemForUpdate.Holiday_KasrBh = CommonConvert.ToInt(keyValuePair.Value);
								break;
						}
					}
				}
				itemForUpdates.Add(currentItemForUpdate);

			}
			// If the search matches no employees, an empty list is still passed to the save.
			return SaveEmployeeMazads(itemForUpdates, true);
		}
		public List<NewEmployeeProductivityAndKasrEsth> GetListForProductivityAndKasrEsth(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
		{
			searchInfo = ApplyStatusCodeFilterToPagingAlt(searchInfo);

			List<NewDalnoroEmployeeSummary> allSummaryColumns = GetList<NewDalnoroEmployeeSummary>(this, searchInfo, true);
            
			// Returning early skips the second employee lookup when no summary rows match.
			if (!allSummaryColumns.Any())
			{
			    return new List<NewEmployeeProductivityAndKasrEsth>();
			}

			List<NewEmployeeProductivityAndKasrEsth> itemsAsPaging = ConvertSummaryList<NewEmployeeProductivityAndKasrEsth>(allSummaryColumns);
			List<long> employeeIds = itemsAsPaging.Select(a => a.EmployeeId).ToList();
			// Loads every needed employee in one call rather than one call per row.
			List<NewDalnoroEmployee> loadedEmployees = SearchEmployeeDtos(employeeIds, true);
			foreach (NewEmployeeProductivityAndKasrEsth Item in itemsAsPaging)
			{
			    long currentIdForSearch = Item.EmployeeId;
			    // Uses a linear search for each row. A row whose employee is not found keeps only
			    // its converted summary values.
			    NewDalnoroEmployee employee = loadedEmployees.FirstOrDefault(a => a.Id == currentIdForSearch);
			    if (employee != null)
			    {
			        Item.FatherName = employee.FatherName;
			        Item.DateOfBirth = employee.DateOfBirth;
			        Item.FirstNameEn = employee.FirstNameEn;
			        Item.LastNameEn = employee.LastNameEn;
			        Item.ShMeli = employee.ShMeli;
			        Item.ShEmployee = employee.ShEmployee;
			        Item.Employment_Date = employee.Employment_Date;
			        Item.Marital_Status = employee.Marital_Status;
			    }
			}
			return itemsAsPaging;
		}
		/// <summary>
		/// Uses the same filter adjustment as the list method, so the count matches the rows that
		/// the list pages over.
		/// </summary>
		public int GetCountForProductivityAndKasrEsth(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
		{
			searchInfo = ApplyStatusCodeFilterToPagingAlt(searchInfo);

			int rId = GetListCount(this, searchInfo, true);
			return rId;
		}
	}
}
