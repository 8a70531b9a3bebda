/*
 * Supports employee settings screens for floating time, floating type and state, the enable flag
 * and an end-date view, each with a list query, a count query and a save or bulk save. List and
 * count queries adjust the paging request, such as the employee-type filter or a fixed
 * request-type filter, and then delegate to the shared GetList/GetCount. Each bulk method loads
 * every employee matching the filter, copies each into the screen's model, applies the requested
 * field values and sends the whole batch to one save or sync call. Bulk updates therefore reach
 * all matching employees, not just the current page.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        /// <summary>
        /// بروز رسالی گروهی برای بخش شناور
        /// </summary>
        /// <param name="searchInfo"></param>
        /// <param name="fieldAndValueForUpdate"></param>
        /// <returns></returns>
        public bool BulkSaveForFloatingInformation(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            //اگر هیچ موردی جهت بروز رسانی یافت نشد
            if (CollectionHelper.IsCollectionNullOrEmpty(fieldAndValueForUpdate))
                return true;

            // Collects one floating-information model per matching employee so the sync call below
            // gets the whole batch at once.
            List<NewEmployeeFloatingInformation> itemsForSave = new List<NewEmployeeFloatingInformation>();

            // Applies the employee-type filter before querying, so the bulk update covers the same
            // employee set that the filtered screen shows.
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            // Retrieves all matches rather than one page, so every employee that fits the filter
            // is updated.
            var dataItems = this.GetListForFloatingInformation(searchInfo, isRetrieveAll: true);
            foreach (NewDalnoroEmployee dataItem in dataItems)
            {
                var newItem = new NewEmployeeFloatingInformation();
                // Starts from the employee's current values, so fields not named in the update
                // keep their stored values.
                base.CopyDataFromMasterModelToTarget(newItem, dataItem);
                var currForSave = newItem;
                // Applies the pairs in order, so a key that appears twice ends with its last
                // value, and keys that match no case are ignored. For example, MaxFloatingTime=30
                // with FloatingToMor=true sets those two fields on every employee and leaves the
                // other floating fields as copied.
                foreach (KeyValuePair<string, object> currField in fieldAndValueForUpdate)
                {
                    var currInputValueForUpdate = currField.Value;
                    switch (currField.Key)
                    {
                        case nameof(NewEmployeeFloatingInformation.DelayFloatingTime):
                            currForSave.DelayFloatingTime = currInputValueForUpdate.ToInt();
                            break;
                        case nameof(NewEmployeeFloatingInformation.HurryFloatingTime):
                            currForSave.HurryFloatingTime = currInputValueForUpdate.ToInt();
                            break;
                        case nameof(NewEmployeeFloatingInformation.ExitFloatingTime):
                            currForSave.ExitFloatingTime = currInputValueForUpdate.ToInt();
                            break;
                        case nameof(NewEmployeeFloatingInformation.MaxFloatingTime):
                            currForSave.MaxFloatingTime = currInputValueForUpdate.ToInt();
                            break;
                        case nameof(NewEmployeeFloatingInformation.MaxFloatingCount):
                            // This count field is stored as a short, so the value is converted
                            // with ToShort rather than ToInt.
                            currForSave.MaxFloatingCount = currInputValueForUpdate.ToShort();
                            break;
                        case nameof(NewEmployeeFloatingInformation.FloatingToMor):
                            currForSave.FloatingToMor = currInputValueForUpdate.ToBool();
                            break;
                    }
                }

                itemsForSave.Add(currForSave);
            }

            // Hands the full batch to one sync call, and its result is the method's result.
            return this.SyncFloatingInformationEmployees(itemsForSave, true);
        }

        /// <summary>
        /// دریافت اطلاعات جهت ذخیره سازی در بخش شناور
        /// </summary>
        /// <param name="searchInfo"></param>
        /// <returns></returns>
        public List<NewEmployeeFloatingType> GetListForFloatingType(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            // Uses the same employee-type filter as the count method, so list and count cover the
            // same rows.
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);

            //حداقل باید یکی از موارد گزارشی زیر فعال باشند
            var filter = searchInfo.Filter;

            // Overwrites any request-type filter the caller set and keeps only type 1, matching
            // GetCountForFloatingType.
            filter.RequestTypeIncludes = new List<short> { 1 };

            //**********************************************************************

            var info = GetList(searchInfo);
            // With no matches, returns an empty list and skips the conversion and the extra
            // lookup.
            if (!info.Any())
                return new List<NewEmployeeFloatingType>();

            // Converts the summaries into floating-type models, whose FloatingType and
            // FloatingState are filled in from a second lookup below.
            var result = ConvertSummaryList<NewEmployeeFloatingType>(info);

            //**********************************************************************

            var employeePostCodeList = result.Select(currDataItem => currDataItem.EmployeePostCode).ToList();

            //تعیین اطلاعات تکمیلی
            var dataItemsForFill = SearchEmployeeDtos(employeePostCodeList, true);
            // For each row, scans the lookup results for the first entry with the same post code.
            foreach (var currDataItem in result)
            {
                var postItem = dataItemsForFill.FirstOrDefault(currItem => currItem.EmployeePostCode == currDataItem.EmployeePostCode);
                // A row with no matching lookup entry keeps FloatingType and FloatingState as the
                // conversion left them.
                if (postItem == null)
                    continue;

                currDataItem.FloatingType = postItem.FloatingType;
                currDataItem.FloatingState = postItem.FloatingState;
            }

            return result;
        }

        /// <summary>
        /// دریافت تعداد رکورد کارکنان دارای اطلاعات بخش شناور
        /// </summary>
        /// <param name="searchInfo"></param>
        /// <returns></returns>
        public int GetCountForFloatingType(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            // Applies the same two filter changes as GetListForFloatingType, so the count agrees
            // with that list.
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);

            //حداقل باید یکی از موارد گزارشی زیر فعال باشند
            var filter = searchInfo.Filter;

            filter.RequestTypeIncludes = new List<short> { 1 };

            return GetCount(searchInfo);
        }

        /// <summary>
        /// ذخیره سازی در بخش شناور
        /// </summary>
        /// <param name="itemsForSave"></param>
        /// <returns></returns>
        public bool SaveForFloatingType(List<NewEmployeeFloatingType> itemsForSave)
        {
            // Passes the caller's items straight through. No filter or lookup is applied here.
            return this.SaveNewEmployeesWithFloatingTypes(itemsForSave, true);
        }

        /// <summary>
        /// بروز رسالی گروهی برای بخش شناور
        /// </summary>
        /// <param name="searchInfo"></param>
        /// <param name="fieldAndValueForUpdate"></param>
        /// <returns></returns>
        public bool BulkSaveForFloatingType(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            //اگر هیچ موردی جهت بروز رسانی یافت نشد
            if (CollectionHelper.IsCollectionNullOrEmpty(fieldAndValueForUpdate))
                return true;

            List<NewEmployeeFloatingType> itemsForSave = new List<NewEmployeeFloatingType>();

            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            // Loads the employees through the floating-information query with retrieve-all, then
            // builds floating-type models from them.
            var dataItems = this.GetListForFloatingInformation(searchInfo, isRetrieveAll: true);
            foreach (NewDalnoroEmployee dataItem in dataItems)
            {
                var newItem = new NewEmployeeFloatingType();
                // Copying first keeps every field the update does not name.
                this.CopyDataFromMasterModelToTarget(newItem, dataItem);
                var currForSave = newItem;
                foreach (KeyValuePair<string, object> currField in fieldAndValueForUpdate)
                {
                    var currInputValueForUpdate = currField.Value;
                    // Only FloatingType and FloatingState are recognised here. Any other key has
                    // no effect.
                    switch (currField.Key)
                    {
                        case nameof(NewEmployeeFloatingType.FloatingType):
                            currForSave.FloatingType = currInputValueForUpdate.ToShort();
                            break;
                        case nameof(NewEmployeeFloatingType.FloatingState):
                            currForSave.FloatingState = currInputValueForUpdate.ToBool();
                            break;
                    }
                }

                itemsForSave.Add(currForSave);
            }

            // Saves through the same method as SaveForFloatingType, so bulk and per-row edits
            // share one save path.
            return this.SaveNewEmployeesWithFloatingTypes(itemsForSave, true);
        }

        /// <summary>
        /// دریافت اطلاعات جهت فعال و غیرفعال کردن کارکنان
        /// </summary>
        /// <param name="searchInfo"></param>
        /// <returns></returns>
        public List<NewDalnoroEmployeeSummary> GetListForSysActive(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            // Passes two nulls and true to the four-argument overload. The bulk enable update
            // below reads its rows through this method.
            return this.GetListForSysActive(searchInfo, null, null, true);
        }

        /// <summary>
        /// دریافت تعداد رکورد جهت فعال و غیرفعال کردن کارکنان
        /// </summary>
        /// <param name="searchInfo"></param>
        /// <returns></returns>
        public int GetCountForSysActive(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            // Uses the same extra arguments as the list method, so the count matches the list.
            return this.GetCountForSysActive(searchInfo, null, null, true);
        }

        /// <summary>
        /// ذخیره سازی فعال و غیرفعال کردن کارکنان
        /// </summary>
        /// <param name="itemsForSave"></param>
        /// <returns></returns>
        public bool SaveForSysActive(List<NewDalnoroEmployeeSummary> itemsForSave)
        {
            // Saves the summaries as given, with the same true flag used by the bulk enable
            // update.
            return this.SaveNewEmployeesFromSummaries(itemsForSave, true);
        }

        /// <summary>
        /// بروز رسالی فعال و غیرفعال کردن کارکنان
        /// </summary>
        /// <param name="searchInfo"></param>
        /// <param name="fieldAndValueForUpdate"></param>
        /// <returns></returns>
        public bool BulkSaveForSysActive(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            //اگر هیچ موردی جهت بروز رسانی یافت نشد
            if (CollectionHelper.IsCollectionNullOrEmpty(fieldAndValueForUpdate) || fieldAndValueForUpdate.All(currData => currData.Key != nameof(NewEmployeeOversLimitation.Enable)))
                return true;

            // First cannot fail here because the guard above ensured an Enable entry exists. If
            // there are duplicates, only the first is used.
            KeyValuePair<string, object> currEnableParameter = fieldAndValueForUpdate.First(currData => currData.Key == nameof(NewEmployeeOversLimitation.Enable));
            // Converts the value once and reuses it for every employee.
            bool newEnableValue = currEnableParameter.Value.ToBool();

            var itemsForSave = new List<NewDalnoroEmployeeSummary>();

            // Reads rows through the public list method, so the bulk change affects exactly the
            // employees the list shows.
            var dataItems = this.GetListForSysActive(searchInfo);
            foreach (NewDalnoroEmployee dataItem in dataItems)
            {
                var itemForSave = new NewEmployeeOversLimitation();
                // Copies the current data so that only Enable changes.
                base.CopyDataFromMasterModelToTarget(itemForSave, dataItem);
                itemForSave.Enable = newEnableValue;
                itemsForSave.Add(itemForSave);
            }

            // Saves the rebuilt rows through the same summary save that SaveForSysActive uses.
            return this.SaveNewEmployeesFromSummaries(itemsForSave, true);
        }

        /// <summary>
        /// دریافت اطلاعات جهت ذخیره سازی در بخش پایان تاریخ مجوز
        /// </summary>
        /// <param name="searchInfo"></param>
        /// <returns></returns>
        public List<NewDalnoroEmployeeSummary> GetListForEndDate(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            // Passes true as the second argument, matching GetCountForEndDate, so the list and its
            // count apply the same option.
            return GetList(searchInfo, true);
        }

        /// <summary>
        /// دریافت تعداد اطلاعات  جهت ذخیره سازی در بخش پایان تاریخ مجوز
        /// </summary>
        /// <param name="searchInfo"></param>
        /// <returns></returns>
        public int GetCountForEndDate(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            // Uses the same true argument as GetListForEndDate, so the count matches the list.
            return GetCount(searchInfo, true);
        }
    }
}
