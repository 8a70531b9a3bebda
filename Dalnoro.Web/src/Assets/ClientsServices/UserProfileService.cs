/*
 * Reads and writes per-user settings stored as JSON text in user profile records, keyed by user,
 * setting code and application. Reads filter on the current user from SecurityContext and
 * deserialize the first matching record's SettingValue into the requested type. Writes serialize
 * the object and send a one-item list to the profile save call. The employee-selection and
 * last-page methods add an employee count check to decide whether a setting is stored or returned.
 * Exceptions are passed to TranslateFault and a default result is returned instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class UserProfileService : BaseService
    {
        /// <summary>
        /// Client for the profile list and save calls that every setting method in this class goes
        /// through.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;
        /// <summary>
        /// Used only to count employees matching a predicate, in the selection and last-page
        /// methods.
        /// </summary>
        private readonly EmployeeService _employeeService;
        public UserProfileService(EmployeeService employeeService, ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _employeeService = employeeService;
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }
        /// <summary>
        /// Builds a predicate on current user, setting code and application, takes the first match
        /// and deserializes its JSON. No match gives default(T), so for T = int a missing setting
        /// returns 0, the same as a stored 0. Exceptions also end in default(T) after
        /// TranslateFault.
        /// </summary>
        public T GetSettingValue<T>(WebUserProfileSettingCodesEnumeration webUserProfileSettingCodesEnumeration, ApplicationEnum applicationId = ApplicationEnum.WebDalnoro)
        {
            try
            {
                var servicePredicate = new ServicePredicateBuilder<DtoUserProfile>
                {
                    Criteria = Criteria<DtoUserProfile>.True().
                    And(q => q.UserId, OperatorEnum.Equal, SecurityContext.CurrentUser.UserId).
                    And(q => q.SettingCode, OperatorEnum.Equal, (int)webUserProfileSettingCodesEnumeration).
                    And(q => q.ApplicationId, OperatorEnum.Equal, (int)applicationId)
                };
                var dtoUserProfiles = _resourceInformationServiceClient.UserProfileGetList(servicePredicate);
                var userProfile = dtoUserProfiles.FirstOrDefault();

                if (userProfile == null) return default(T);
                var retVal = JsonConvert.DeserializeObject<T>(userProfile.SettingValue);
                return retVal;
            }
            catch (Exception exc)
            {

                TranslateFault(exc);
                return default(T);
            }
        }

        /// <summary>
        /// Same lookup as GetSettingValue, awaiting the asynchronous list call instead of blocking
        /// on it.
        /// </summary>
        public async Task<T> GetSettingValueAsync<T>(WebUserProfileSettingCodesEnumeration webUserProfileSettingCodesEnumeration, ApplicationEnum applicationId = ApplicationEnum.WebDalnoro)
        {
            try
            {
                var servicePredicate = new ServicePredicateBuilder<DtoUserProfile>
                {
                    Criteria = Criteria<DtoUserProfile>.True().
                    And(q => q.UserId, OperatorEnum.Equal, SecurityContext.CurrentUser.UserId).
                    And(q => q.SettingCode, OperatorEnum.Equal, (int)webUserProfileSettingCodesEnumeration).
                    And(q => q.ApplicationId, OperatorEnum.Equal, (int)applicationId)
                };
                var dtoUserProfiles =
                    await _resourceInformationServiceClient.UserProfileGetListAsync(servicePredicate);
                var userProfile = dtoUserProfiles.FirstOrDefault();

                if (userProfile == null) return default(T);
                var retVal = JsonConvert.DeserializeObject<T>(userProfile.SettingValue);
                return retVal;
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
                return default(T);
            }
        }

        /// <summary>
        /// A null object is skipped, so nothing is written. Any other value is stored as JSON, with
        /// the setting code narrowed to short to fit the profile record.
        /// </summary>
        public async Task SaveUserSettingAsync<T>(T settingObject, WebUserProfileSettingCodesEnumeration settingCode, ApplicationEnum applicationEnum = ApplicationEnum.WebDalnoro)
        {
            try
            {
                if (settingObject == null) return;
                var userProfile = new DtoUserProfile
                {
                    ApplicationId = (int)applicationEnum,
                    SettingCode = (short)settingCode,
                    SettingValue = JsonConvert.SerializeObject(settingObject),
                    UserId = SecurityContext.CurrentUser.UserId
                };
                await _resourceInformationServiceClient.UserProfileSaveAsync(new List<DtoUserProfile> { userProfile });
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
            }
        }
        /// <summary>
        /// Builds the same record as SaveUserSettingAsync, but the save task is kept in a local and
        /// never awaited. The method therefore returns before the save finishes, and the catch only
        /// sees exceptions raised while the call is being started.
        /// </summary>
        public void SaveUserSetting<T>(T settingObject, WebUserProfileSettingCodesEnumeration settingCode, ApplicationEnum applicationEnum = ApplicationEnum.WebDalnoro)
        {
            try
            {
                if (settingObject == null) return;
                var userProfile = new DtoUserProfile
                {
                    ApplicationId = (int)applicationEnum,
                    SettingCode = (short)settingCode,
                    SettingValue = JsonConvert.SerializeObject(settingObject),
                    UserId = SecurityContext.CurrentUser.UserId
                };
                var task = _resourceInformationServiceClient.UserProfileSaveAsync(new List<DtoUserProfile> { userProfile });
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
            }
        }

        /// <summary>
        /// A non-blank JSON list of employee numbers replaces the text filter. For example, "[5,9]"
        /// clears the filter and selects [5, 9]. The model is saved only when the matching count is
        /// 0 or 1; with a count of 2 or more it is returned without saving. On an exception the
        /// method returns 1.
        /// </summary>
        public  async  Task<int> SaveSelectedEmployeesPredicate(SelectedEmployeesModel model, string selectedEmployeesEmpNoInJsonFormat)
        {
            try
            {
                var employeeFilteringString = model.EmployeeFilteringString;

                var selectedEmployees = new List<int>();
                if (!string.IsNullOrWhiteSpace(selectedEmployeesEmpNoInJsonFormat))
                {
                    employeeFilteringString = "";
                    selectedEmployees = JsonConvert.DeserializeObject<List<int>>(selectedEmployeesEmpNoInJsonFormat);
                }
                // Receives both the filter text and the raw JSON, so the count reflects whichever
                // selection mode applies.
                var summaryInformationPredicateOfSelectedEmployees = ServicePredicateBuilderHelper.GetSummaryInformationPredicateOfSelectedEmployees(employeeFilteringString, selectedEmployeesEmpNoInJsonFormat, model.ContainsHourlyContract, model.OnlyHourlyContract);


                var  res =   await _employeeService.EmployeeGetCountWithSummaryPredicateWithNoFilterAsync(summaryInformationPredicateOfSelectedEmployees);
                var availableEmployeeCount = res;
                if (availableEmployeeCount > 1) return availableEmployeeCount;
                // The model is updated with the normalized filter and the parsed list just before
                // it is serialized.
                model.EmployeeFilteringString = employeeFilteringString;
                model.SelectedEmpNo = selectedEmployees;
                await SaveUserSettingAsync(model, WebUserProfileSettingCodesEnumeration.SelectedEmployee, ApplicationEnum.WebDalnoro);
                return availableEmployeeCount;
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
                return 1;
            }
        }

        /// <summary>
        /// Starts the settings read before the count so both run together. When at most one
        /// employee is available, the method returns null without awaiting the read; otherwise it
        /// returns the stored page data, or null if none exists.
        /// </summary>
        public async Task<LastPageDataModel> GetLastPageDataModelAsync()
        {
            var lastPageSettingTask = GetSettingValueAsync<LastPageDataModel>(WebUserProfileSettingCodesEnumeration.LastPageInformation, ApplicationEnum.WebDalnoro);
            var sispc = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                Criteria = Criteria<DtoEmployeeSummaryInformation>.True()
            };
            var availableEmployeeCount =  await _employeeService.GetEmployeeCountAsync(sispc);
            if (availableEmployeeCount <= 1) return null;
            return await lastPageSettingTask;
        }

        /// <summary>
        /// Clears a setting by saving an empty SettingValue, always under the WebDalnoro
        /// application. The call returns without waiting for the save, and nothing is written when
        /// there is no current user.
        /// </summary>
        public void ClearUserSetting(WebUserProfileSettingCodesEnumeration settingCode)
        {
            try
            {
                if (SecurityContext.CurrentUser==null) return;
                var userProfile = new DtoUserProfile
                {
                    ApplicationId = (int)ApplicationEnum.WebDalnoro,
                    SettingCode = (short)settingCode,
                    SettingValue = "",
                    UserId = SecurityContext.CurrentUser.UserId
                };
                _resourceInformationServiceClient.UserProfileSaveAsync(new List<DtoUserProfile> { userProfile });
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
            }
        }
        /// <summary>
        /// A call with exactly one code binds to the single-code overload instead of this one.
        /// Passing no codes does nothing.
        /// </summary>
        public void ClearUserSetting(params WebUserProfileSettingCodesEnumeration[] settingCodes)
        {
            if (SecurityContext.CurrentUser==null) return;
            foreach (var settingCode in settingCodes)
            {
                ClearUserSetting(settingCode);
            }
        }
        public static void ClearAll()
        {
        }
    }
}
