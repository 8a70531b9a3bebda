namespace Dalnoro.ServiceProxy.DalnoroAccountServiceReference {
    
    
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DalnoroAccountServiceNewClient : System.ServiceModel.ClientBase<Dalnoro.ServiceProxy.DalnoroAccountServiceReference.IDalnoroAccountServiceNew>, Dalnoro.ServiceProxy.DalnoroAccountServiceReference.IDalnoroAccountServiceNew {
        
        public DalnoroAccountServiceNewClient() {
        }
        
        public DalnoroAccountServiceNewClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DalnoroAccountServiceNewClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DalnoroAccountServiceNewClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DalnoroAccountServiceNewClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int UserCreateBulk(Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum, Dalnoro.SharedConcepts.DalnoroDefinitions.OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password) {
            return base.Channel.UserCreateBulk(applicationEnum, onlyUda, baseOnNationalCode, password);
        }
        
        public System.Threading.Tasks.Task<int> UserCreateBulkAsync(Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum, Dalnoro.SharedConcepts.DalnoroDefinitions.OnlyUdaEnumeration onlyUda, bool baseOnNationalCode, string password) {
            return base.Channel.UserCreateBulkAsync(applicationEnum, onlyUda, baseOnNationalCode, password);
        }
        
        public void UserChangeActivation(System.Collections.Generic.List<System.Guid> userIds, bool isActive) {
            base.Channel.UserChangeActivation(userIds, isActive);
        }
        
        public System.Threading.Tasks.Task UserChangeActivationAsync(System.Collections.Generic.List<System.Guid> userIds, bool isActive) {
            return base.Channel.UserChangeActivationAsync(userIds, isActive);
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserGetList(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, bool getUserGates, bool getUserCards, bool getUserSections, bool getUserEmployees, bool getUserFunctions) {
            return base.Channel.UserGetList(filter, sort, currentPage, getUserGates, getUserCards, getUserSections, getUserEmployees, getUserFunctions);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser>> UserGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, bool getUserGates, bool getUserCards, bool getUserSections, bool getUserEmployees, bool getUserFunctions) {
            return base.Channel.UserGetListAsync(filter, sort, currentPage, getUserGates, getUserCards, getUserSections, getUserEmployees, getUserFunctions);
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary> UserSummaryInformationGetList(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserSummaryInformationGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary>> UserSummaryInformationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserSummaryInformationGetListAsync(filter, sort, currentPage);
        }
        
        public int UserGetCount(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetCount(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> UserGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetCountAsync(filter, sort, currentPage);
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary> UserGetListWithEmployeeSearch(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetListWithEmployeeSearch(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary>> UserGetListWithEmployeeSearchAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetListWithEmployeeSearchAsync(filter, sort, currentPage);
        }
        
        public void UserChangePassword(string username, string password) {
            base.Channel.UserChangePassword(username, password);
        }
        
        public System.Threading.Tasks.Task UserChangePasswordAsync(string username, string password) {
            return base.Channel.UserChangePasswordAsync(username, password);
        }
        
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword) {
            base.Channel.ChangePasswordByUser(username, oldPassword, newPassword);
        }
        
        public System.Threading.Tasks.Task ChangePasswordByUserAsync(string username, string oldPassword, string newPassword) {
            return base.Channel.ChangePasswordByUserAsync(username, oldPassword, newPassword);
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserAdd(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity) {
            return base.Channel.UserAdd(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserAddAsync(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity) {
            return base.Channel.UserAddAsync(entity);
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserEdit(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity) {
            return base.Channel.UserEdit(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserEditAsync(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity) {
            return base.Channel.UserEditAsync(entity);
        }
        
        public void UserDelete(System.Guid userId) {
            base.Channel.UserDelete(userId);
        }
        
        public System.Threading.Tasks.Task UserDeleteAsync(System.Guid userId) {
            return base.Channel.UserDeleteAsync(userId);
        }
        
        public bool UserVerifyInUsernamePasswordModeBoolean(string username, string password) {
            return base.Channel.UserVerifyInUsernamePasswordModeBoolean(username, password);
        }
        
        public System.Threading.Tasks.Task<bool> UserVerifyInUsernamePasswordModeBooleanAsync(string username, string password) {
            return base.Channel.UserVerifyInUsernamePasswordModeBooleanAsync(username, password);
        }
        
        public Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password) {
            return base.Channel.UserVerifyInUsernamePasswordModeStatus(username, password);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInUsernamePasswordModeStatusAsync(string username, string password) {
            return base.Channel.UserVerifyInUsernamePasswordModeStatusAsync(username, password);
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserVerifyInUsernamePasswordMode(string username, string password) {
            return base.Channel.UserVerifyInUsernamePasswordMode(username, password);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserVerifyInUsernamePasswordModeAsync(string username, string password) {
            return base.Channel.UserVerifyInUsernamePasswordModeAsync(username, password);
        }
        
        public bool UserVerifyInActiveDirectoryModeBoolean(string username) {
            return base.Channel.UserVerifyInActiveDirectoryModeBoolean(username);
        }
        
        public System.Threading.Tasks.Task<bool> UserVerifyInActiveDirectoryModeBooleanAsync(string username) {
            return base.Channel.UserVerifyInActiveDirectoryModeBooleanAsync(username);
        }
        
        public Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username) {
            return base.Channel.UserVerifyInActiveDirectoryModeStatus(username);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInActiveDirectoryModeStatusAsync(string username) {
            return base.Channel.UserVerifyInActiveDirectoryModeStatusAsync(username);
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserVerifyInActiveDirectoryMode(string username) {
            return base.Channel.UserVerifyInActiveDirectoryMode(username);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserVerifyInActiveDirectoryModeAsync(string username) {
            return base.Channel.UserVerifyInActiveDirectoryModeAsync(username);
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserGetByUsername(string username) {
            return base.Channel.UserGetByUsername(username);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserGetByUsernameAsync(string username) {
            return base.Channel.UserGetByUsernameAsync(username);
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate> UserGetListForExpireDate(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetListForExpireDate(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate>> UserGetListForExpireDateAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetListForExpireDateAsync(filter, sort, currentPage);
        }
        
        public bool UserSaveForExpireDate(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate> itemsForSave) {
            return base.Channel.UserSaveForExpireDate(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> UserSaveForExpireDateAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate> itemsForSave) {
            return base.Channel.UserSaveForExpireDateAsync(itemsForSave);
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserAccessInfo> UserGetListForUserAccessSetting(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetListForUserAccessSetting(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserAccessInfo>> UserGetListForUserAccessSettingAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetListForUserAccessSettingAsync(filter, sort, currentPage);
        }
        
        public int UserGetCountForUserAccessSetting(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetCountForUserAccessSetting(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> UserGetCountForUserAccessSettingAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetCountForUserAccessSettingAsync(filter, sort, currentPage);
        }
        
        public bool UserSaveForUserAccessSetting(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            return base.Channel.UserSaveForUserAccessSetting(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> UserSaveForUserAccessSettingAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            return base.Channel.UserSaveForUserAccessSettingAsync(itemsForSave);
        }
        
        public bool UserBulkSaveForUserAccessSetting(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings) {
            return base.Channel.UserBulkSaveForUserAccessSetting(filter, sort, currentPage, applicationSettings);
        }
        
        public System.Threading.Tasks.Task<bool> UserBulkSaveForUserAccessSettingAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings) {
            return base.Channel.UserBulkSaveForUserAccessSettingAsync(filter, sort, currentPage, applicationSettings);
        }
        
        public bool UserSaveForUserApplicationAccess(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            return base.Channel.UserSaveForUserApplicationAccess(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> UserSaveForUserApplicationAccessAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            return base.Channel.UserSaveForUserApplicationAccessAsync(itemsForSave);
        }
        
        public bool UserBulkSaveForUserApplicationAccess(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings) {
            return base.Channel.UserBulkSaveForUserApplicationAccess(filter, sort, currentPage, applicationSettings);
        }
        
        public System.Threading.Tasks.Task<bool> UserBulkSaveForUserApplicationAccessAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings) {
            return base.Channel.UserBulkSaveForUserApplicationAccessAsync(filter, sort, currentPage, applicationSettings);
        }
        
        public bool VerifyUserAndApplication(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum) {
            return base.Channel.VerifyUserAndApplication(userId, username, applicationEnum);
        }
        
        public System.Threading.Tasks.Task<bool> VerifyUserAndApplicationAsync(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum) {
            return base.Channel.VerifyUserAndApplicationAsync(userId, username, applicationEnum);
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupAdd(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity) {
            return base.Channel.UserAccessGroupAdd(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupAddAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity) {
            return base.Channel.UserAccessGroupAddAsync(entity);
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupEdit(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity) {
            return base.Channel.UserAccessGroupEdit(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupEditAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity) {
            return base.Channel.UserAccessGroupEditAsync(entity);
        }
        
        public void UserAccessGroupMerge(int sourceAccessGroupId, int destinationAccessGroupId) {
            base.Channel.UserAccessGroupMerge(sourceAccessGroupId, destinationAccessGroupId);
        }
        
        public System.Threading.Tasks.Task UserAccessGroupMergeAsync(int sourceAccessGroupId, int destinationAccessGroupId) {
            return base.Channel.UserAccessGroupMergeAsync(sourceAccessGroupId, destinationAccessGroupId);
        }
        
        public void UserAccessGroupDelete(int id) {
            base.Channel.UserAccessGroupDelete(id);
        }
        
        public System.Threading.Tasks.Task UserAccessGroupDeleteAsync(int id) {
            return base.Channel.UserAccessGroupDeleteAsync(id);
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupGetList(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserAccessGroupGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup>> UserAccessGroupGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserAccessGroupGetListAsync(filter, sort, currentPage);
        }
        
        public int UserAccessGroupGetCount(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserAccessGroupGetCount(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> UserAccessGroupGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserAccessGroupGetCountAsync(filter, sort, currentPage);
        }
        
        public void UserActivitySave(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity) {
            base.Channel.UserActivitySave(entity);
        }
        
        public System.Threading.Tasks.Task UserActivitySaveAsync(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity) {
            return base.Channel.UserActivitySaveAsync(entity);
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivityGetList(Dalnoro.SharedConcepts.FilterDefinition.UserActivityFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserActivitySortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserActivityGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity>> UserActivityGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.UserActivityFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserActivitySortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserActivityGetListAsync(filter, sort, currentPage);
        }
        
        public void UserProfileSave(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles) {
            base.Channel.UserProfileSave(userProfiles);
        }
        
        public System.Threading.Tasks.Task UserProfileSaveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles) {
            return base.Channel.UserProfileSaveAsync(userProfiles);
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> UserProfileGetList(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserProfileGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile>> UserProfileGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserProfileGetListAsync(filter, sort, currentPage);
        }
        
        public int UserProfileGetCount(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserProfileGetCount(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> UserProfileGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserProfileGetCountAsync(filter, sort, currentPage);
        }
    }
}
