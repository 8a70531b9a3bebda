/*
 * Forwards employee queries and updates for several record kinds to a remote API over HTTP POST.
 * Every method follows one pattern. It looks up the endpoint address in application settings by an
 * enum key, serializes its argument to JSON, sends it through the inherited PostSendAsync, and,
 * when a value is expected, unwraps SuccessData from the reply. Each group offers some of the
 * following: a filtered list, a count under the same predicate, a save of edited rows, and a bulk
 * save that applies field/value pairs to the employees the predicate matches. This part declares
 * no fields, so its calls share no state and need no particular order.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        #region جابران
        /// <summary>
        /// Returns the Jobran rows for employees matching the predicate. The predicate builder is
        /// serialized as the whole request body, so the server, not this client, evaluates the
        /// filter.
        /// </summary>
        public async Task<List<DtoEmployeeJobran>> EmployeeGetListForJobranAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            // The address is read from configuration on each call, so changing that setting
            // redirects this request without a code change. The same lookup opens every method in
            // this class, each with its own key.
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeGetListForJobran);
            // The single-argument StringContent constructor labels the body text/plain in UTF-8.
            // No JSON media type is set at this point, and the same holds for every request built
            // in this class.
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(servicePredicateBuilder));
            // Only SuccessData from the reply wrapper reaches the caller. Anything else
            // PostSendAsync returns is dropped here, as in every typed call below.
            return (await PostSendAsync<List<DtoEmployeeJobran>>(url, sendContent)).SuccessData;
        }
        /// <summary>
        /// Counts employees under the same predicate type the list call takes, so one builder
        /// instance can be passed to both methods.
        /// </summary>
        public async Task<int> EmployeeGetCountForJobranAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeGetCountForJobran);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(servicePredicateBuilder));
            return (await PostSendAsync<int>(url, sendContent)).SuccessData;
        }
        /// <summary>
        /// Sends the edited Jobran rows as one JSON array. It uses the untyped PostSendAsync and
        /// reads no SuccessData, so the caller learns only that the call finished.
        /// </summary>
        public async Task EmployeeSaveForJobranAsync(List<DtoEmployeeJobran> dtoEmployeeJobrans)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeSaveForJobran);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(dtoEmployeeJobrans));
            await PostSendAsync(url, sendContent);
        }
        /// <summary>
        /// Applies the same field/value pairs to the employees the predicate selects, instead of
        /// sending individual rows. The bool returned is the server's SuccessData.
        /// </summary>
        public async Task<bool> EmployeeBulkSaveForJobranAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeBulkSaveForJobran);
            // The anonymous object takes its member names from these parameter names, so the body
            // carries a servicePredicateBuilder member and a fieldAndValueForUpdate member.
            // Renaming either parameter changes the request the server receives. The other bulk
            // saves build the same shape.
            var valueSend = JsonUtilities.JsonSerializeAndReferenceLoopIgnore(new { servicePredicateBuilder, fieldAndValueForUpdate });
            HttpContent sendContent = new StringContent(valueSend);
            return (await PostSendAsync<bool>(url, sendContent)).SuccessData;
        }
        #endregion

        #region اطلاعات شناوری
        /// <summary>
        /// Floating-information list. It has the same shape as the Jobran list; only the settings
        /// key and the row type differ.
        /// </summary>
        public async Task<List<DtoEmployeeFloatingInformation>> EmployeeGetListForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeGetListForFloatingInformation);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(servicePredicateBuilder));
            return (await PostSendAsync<List<DtoEmployeeFloatingInformation>>(url, sendContent)).SuccessData;
        }
        /// <summary>
        /// Counts floating-information matches for a predicate, mirroring the list call above.
        /// </summary>
        public async Task<int> EmployeeGetCountForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeGetCountForFloatingInformation);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(servicePredicateBuilder));
            return (await PostSendAsync<int>(url, sendContent)).SuccessData;
        }
        /// <summary>
        /// Saves edited floating-information rows. Like the Jobran save, it gives the caller
        /// completion only, not a value.
        /// </summary>
        public async Task EmployeeSaveForFloatingInformationAsync(List<DtoEmployeeFloatingInformation> dtoEmployeeFloatingInformations)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeSaveForFloatingInformation);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(dtoEmployeeFloatingInformations));
            await PostSendAsync(url, sendContent);
        }
        /// <summary>
        /// Bulk field update for floating information. Its body uses the same two-member layout as
        /// the other bulk saves, so the member names must stay in step with what the server reads.
        /// </summary>
        public async Task<bool> EmployeeBulkSaveForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeBulkSaveForFloatingInformation);
            var valueSend = JsonUtilities.JsonSerializeAndReferenceLoopIgnore(new { servicePredicateBuilder, fieldAndValueForUpdate });
            HttpContent sendContent = new StringContent(valueSend);
            return (await PostSendAsync<bool>(url, sendContent)).SuccessData;
        }
        #endregion

        #region سقف تجاوز و کسر
        /// <summary>
        /// Returns the overs-limitation rows matching the predicate, using this group's own
        /// settings key and row type.
        /// </summary>
        public async Task<List<DtoEmployeeOversLimitation>> EmployeeGetListForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeGetListForOversLimitation);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(servicePredicateBuilder));
            return (await PostSendAsync<List<DtoEmployeeOversLimitation>>(url, sendContent)).SuccessData;
        }
        /// <summary>
        /// Saves overs-limitation rows as a JSON array; completion is the only result.
        /// </summary>
        public async Task EmployeeSaveForOversLimitationAsync(List<DtoEmployeeOversLimitation> dtoEmployeeOversLimitations)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeSaveForOversLimitation);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(dtoEmployeeOversLimitations));
            await PostSendAsync(url, sendContent);
        }
        /// <summary>
        /// Bulk field update for overs-limitation over the predicate's matches. It returns the
        /// server's bool.
        /// </summary>
        public async Task<bool> EmployeeBulkSaveForOversLimitationAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeBulkSaveForOversLimitation);
            var valueSend = JsonUtilities.JsonSerializeAndReferenceLoopIgnore(new { servicePredicateBuilder, fieldAndValueForUpdate });
            HttpContent sendContent = new StringContent(valueSend);
            return (await PostSendAsync<bool>(url, sendContent)).SuccessData;
        }
        #endregion

        #region نبات
        /// <summary>
        /// Peldavia list. The four Peldavia methods match the Jobran set one for one, differing
        /// only in settings keys and row type.
        /// </summary>
        public async Task<List<DtoEmployeePeldavia>> EmployeeGetListForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeGetListForPeldavia);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(servicePredicateBuilder));
            return (await PostSendAsync<List<DtoEmployeePeldavia>>(url, sendContent)).SuccessData;
        }
        /// <summary>
        /// Counts Peldavia matches for the same predicate type the list call takes.
        /// </summary>
        public async Task<int> EmployeeGetCountForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeGetCountForPeldavia);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(servicePredicateBuilder));
            return (await PostSendAsync<int>(url, sendContent)).SuccessData;
        }
        /// <summary>
        /// The parameter name does not match the row type. Because the body is just the serialized
        /// list, that name has no effect on the request, unlike the parameter names in the bulk
        /// saves.
        /// </summary>
        public async Task EmployeeSaveForPeldaviaAsync(List<DtoEmployeePeldavia> dtoEmployeeNbats)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeSaveForPeldavia);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(dtoEmployeeNbats));
            await PostSendAsync(url, sendContent);
        }
        /// <summary>
        /// Bulk field update for Peldavia. It sends the same two-member body and returns the
        /// server's bool.
        /// </summary>
        public async Task<bool> EmployeeBulkSaveForPeldaviaAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeBulkSaveForPeldavia);
            var valueSend = JsonUtilities.JsonSerializeAndReferenceLoopIgnore(new { servicePredicateBuilder, fieldAndValueForUpdate });
            HttpContent sendContent = new StringContent(valueSend);
            return (await PostSendAsync<bool>(url, sendContent)).SuccessData;
        }
        #endregion

        #region ثبت اطلاعات کار
        /// <summary>
        /// Unlike the row saves in the earlier groups, this FixKar save returns the server's bool,
        /// so callers can check the outcome.
        /// </summary>
        public async Task<bool> EmployeeSaveForFixKarAsync(List<DtoEmployeeFixKar> itemsForSave)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeSaveForFixKar);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(itemsForSave));
            return (await PostSendAsync<bool>(url, sendContent)).SuccessData;
        }
        /// <summary>
        /// The FixKar bulk save returns no value, unlike the bulk saves above; callers get
        /// completion only.
        /// </summary>
        public async Task EmployeeBulkSaveForFixKarAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeBulkSaveForFixKar);
            var valueSend = JsonUtilities.JsonSerializeAndReferenceLoopIgnore(new { servicePredicateBuilder, fieldAndValueForUpdate });
            HttpContent sendContent = new StringContent(valueSend);
            await PostSendAsync(url, sendContent);
        }
        /// <summary>
        /// Returns the FixKar rows matching the predicate, in the same way as the other list calls.
        /// </summary>
        public async Task<List<DtoEmployeeFixKar>> EmployeeGetListForFixKarAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeGetListForFixKar);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(servicePredicateBuilder));
            return (await PostSendAsync<List<DtoEmployeeFixKar>>(url, sendContent)).SuccessData;
        }
        #endregion
        #region سامانه حضور غیاب
        /// <summary>
        /// Returns the SysActive rows matching the predicate.
        /// </summary>
        public async Task<List<DtoEmployeeSysActive>> EmployeeGetListForSysActiveAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeGetListForSysActive);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(servicePredicateBuilder));
            return (await PostSendAsync<List<DtoEmployeeSysActive>>(url, sendContent)).SuccessData;
        }
        /// <summary>
        /// Counts SysActive matches. It takes the same predicate type as the list above, so one
        /// builder can serve both calls.
        /// </summary>
        public async Task<int> EmployeeGetCountForSysActiveAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeGetCountForSysActive);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(servicePredicateBuilder));
            return (await PostSendAsync<int>(url, sendContent)).SuccessData;
        }
        /// <summary>
        /// Returns the server's bool for the saved SysActive rows. Despite lacking the Async
        /// suffix, it returns a Task like the other methods, and it must be awaited to read that
        /// result.
        /// </summary>
        public async Task<bool> EmployeeSaveForSysActive(List<DtoEmployeeSysActive> itemsForSave)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeSaveForSysActive);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(itemsForSave));
            return (await PostSendAsync<bool>(url, sendContent)).SuccessData;
        }
        #endregion

        /// <summary>
        /// Saves EmpYearSpec rows as a JSON array and sits outside any region. Like the other
        /// untyped saves, it returns nothing beyond completion.
        /// </summary>
        public async Task EmployeeSaveForEmpYearSpecAsync(List<DtoEmpYearSpec> itemsToSave)
        {
            var url = Configurations.ApplicationSetting(Enums.EnumConfigurationApplicationSettings.AppSetting_ApiEmployeeSaveForEmpYearSpec);
            HttpContent sendContent = new StringContent(JsonUtilities.JsonSerializeAndReferenceLoopIgnore(itemsToSave));
            await PostSendAsync(url, sendContent);
        }
    }
}
