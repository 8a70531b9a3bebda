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
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserCreateBulk(applicationEnum, onlyUda, baseOnNationalCode, password));
        }
        
        public void UserChangeActivation(System.Collections.Generic.List<System.Guid> userIds, bool isActive) {
            base.Channel.UserChangeActivation(userIds, isActive);
        }
        
        public System.Threading.Tasks.Task UserChangeActivationAsync(System.Collections.Generic.List<System.Guid> userIds, bool isActive) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserChangeActivation(userIds, isActive));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserGetList(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, bool getUserGates, bool getUserCards, bool getUserSections, bool getUserEmployees, bool getUserFunctions) {
            return base.Channel.UserGetList(filter, sort, currentPage, getUserGates, getUserCards, getUserSections, getUserEmployees, getUserFunctions);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser>> UserGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, bool getUserGates, bool getUserCards, bool getUserSections, bool getUserEmployees, bool getUserFunctions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetList(filter, sort, currentPage, getUserGates, getUserCards, getUserSections, getUserEmployees, getUserFunctions));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary> UserSummaryInformationGetList(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserSummaryInformationGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary>> UserSummaryInformationGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserSummaryInformationGetList(filter, sort, currentPage));
        }
        
        public int UserGetCount(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetCount(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> UserGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetCount(filter, sort, currentPage));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary> UserGetListWithEmployeeSearch(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetListWithEmployeeSearch(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUserSummary>> UserGetListWithEmployeeSearchAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetListWithEmployeeSearch(filter, sort, currentPage));
        }
        
        public void UserChangePassword(string username, string password) {
            base.Channel.UserChangePassword(username, password);
        }
        
        public System.Threading.Tasks.Task UserChangePasswordAsync(string username, string password) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserChangePassword(username, password));
        }
        
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword) {
            base.Channel.ChangePasswordByUser(username, oldPassword, newPassword);
        }
        
        public System.Threading.Tasks.Task ChangePasswordByUserAsync(string username, string oldPassword, string newPassword) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ChangePasswordByUser(username, oldPassword, newPassword));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserAdd(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity) {
            return base.Channel.UserAdd(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserAddAsync(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAdd(entity));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserEdit(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity) {
            return base.Channel.UserEdit(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserEditAsync(Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserEdit(entity));
        }
        
        public void UserDelete(System.Guid userId) {
            base.Channel.UserDelete(userId);
        }
        
        public System.Threading.Tasks.Task UserDeleteAsync(System.Guid userId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserDelete(userId));
        }
        
        public bool UserVerifyInUsernamePasswordModeBoolean(string username, string password) {
            return base.Channel.UserVerifyInUsernamePasswordModeBoolean(username, password);
        }
        
        public System.Threading.Tasks.Task<bool> UserVerifyInUsernamePasswordModeBooleanAsync(string username, string password) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInUsernamePasswordModeBoolean(username, password));
        }
        
        public Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password) {
            return base.Channel.UserVerifyInUsernamePasswordModeStatus(username, password);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInUsernamePasswordModeStatusAsync(string username, string password) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInUsernamePasswordModeStatus(username, password));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserVerifyInUsernamePasswordMode(string username, string password) {
            return base.Channel.UserVerifyInUsernamePasswordMode(username, password);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserVerifyInUsernamePasswordModeAsync(string username, string password) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInUsernamePasswordMode(username, password));
        }
        
        public bool UserVerifyInActiveDirectoryModeBoolean(string username) {
            return base.Channel.UserVerifyInActiveDirectoryModeBoolean(username);
        }
        
        public System.Threading.Tasks.Task<bool> UserVerifyInActiveDirectoryModeBooleanAsync(string username) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInActiveDirectoryModeBoolean(username));
        }
        
        public Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username) {
            return base.Channel.UserVerifyInActiveDirectoryModeStatus(username);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus> UserVerifyInActiveDirectoryModeStatusAsync(string username) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInActiveDirectoryModeStatus(username));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserVerifyInActiveDirectoryMode(string username) {
            return base.Channel.UserVerifyInActiveDirectoryMode(username);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserVerifyInActiveDirectoryModeAsync(string username) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserVerifyInActiveDirectoryMode(username));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser UserGetByUsername(string username) {
            return base.Channel.UserGetByUsername(username);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoNewDalnoroUser> UserGetByUsernameAsync(string username) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetByUsername(username));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate> UserGetListForExpireDate(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetListForExpireDate(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate>> UserGetListForExpireDateAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetListForExpireDate(filter, sort, currentPage));
        }
        
        public bool UserSaveForExpireDate(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate> itemsForSave) {
            return base.Channel.UserSaveForExpireDate(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> UserSaveForExpireDateAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserExpireDate> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserSaveForExpireDate(itemsForSave));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserAccessInfo> UserGetListForUserAccessSetting(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetListForUserAccessSetting(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoNewUserAccessInfo>> UserGetListForUserAccessSettingAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetListForUserAccessSetting(filter, sort, currentPage));
        }
        
        public int UserGetCountForUserAccessSetting(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserGetCountForUserAccessSetting(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> UserGetCountForUserAccessSettingAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserGetCountForUserAccessSetting(filter, sort, currentPage));
        }
        
        public bool UserSaveForUserAccessSetting(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            return base.Channel.UserSaveForUserAccessSetting(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> UserSaveForUserAccessSettingAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserSaveForUserAccessSetting(itemsForSave));
        }
        
        public bool UserBulkSaveForUserAccessSetting(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings) {
            return base.Channel.UserBulkSaveForUserAccessSetting(filter, sort, currentPage, applicationSettings);
        }
        
        public System.Threading.Tasks.Task<bool> UserBulkSaveForUserAccessSettingAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserBulkSaveForUserAccessSetting(filter, sort, currentPage, applicationSettings));
        }
        
        public bool UserSaveForUserApplicationAccess(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            return base.Channel.UserSaveForUserApplicationAccess(itemsForSave);
        }
        
        public System.Threading.Tasks.Task<bool> UserSaveForUserApplicationAccessAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.DtoUserAccessForSet> itemsForSave) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserSaveForUserApplicationAccess(itemsForSave));
        }
        
        public bool UserBulkSaveForUserApplicationAccess(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings) {
            return base.Channel.UserBulkSaveForUserApplicationAccess(filter, sort, currentPage, applicationSettings);
        }
        
        public System.Threading.Tasks.Task<bool> UserBulkSaveForUserApplicationAccessAsync(Dalnoro.SharedConcepts.FilterDefinition.NewUserFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.NewUserSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage, System.Collections.Generic.List<short> applicationSettings) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserBulkSaveForUserApplicationAccess(filter, sort, currentPage, applicationSettings));
        }
        
        public bool VerifyUserAndApplication(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum) {
            return base.Channel.VerifyUserAndApplication(userId, username, applicationEnum);
        }
        
        public System.Threading.Tasks.Task<bool> VerifyUserAndApplicationAsync(System.Guid userId, string username, Dalnoro.SharedConcepts.DalnoroDefinitions.ApplicationEnum applicationEnum) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.VerifyUserAndApplication(userId, username, applicationEnum));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupAdd(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity) {
            return base.Channel.UserAccessGroupAdd(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupAddAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupAdd(entity));
        }
        
        public Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup UserAccessGroupEdit(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity) {
            return base.Channel.UserAccessGroupEdit(entity);
        }
        
        public System.Threading.Tasks.Task<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupEditAsync(Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupEdit(entity));
        }
        
        public void UserAccessGroupMerge(int sourceAccessGroupId, int destinationAccessGroupId) {
            base.Channel.UserAccessGroupMerge(sourceAccessGroupId, destinationAccessGroupId);
        }
        
        public System.Threading.Tasks.Task UserAccessGroupMergeAsync(int sourceAccessGroupId, int destinationAccessGroupId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupMerge(sourceAccessGroupId, destinationAccessGroupId));
        }
        
        public void UserAccessGroupDelete(int id) {
            base.Channel.UserAccessGroupDelete(id);
        }
        
        public System.Threading.Tasks.Task UserAccessGroupDeleteAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupDelete(id));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup> UserAccessGroupGetList(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserAccessGroupGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserAccessGroup>> UserAccessGroupGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupGetList(filter, sort, currentPage));
        }
        
        public int UserAccessGroupGetCount(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserAccessGroupGetCount(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> UserAccessGroupGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserAccessGroupSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserAccessGroupGetCount(filter, sort, currentPage));
        }
        
        public void UserActivitySave(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity) {
            base.Channel.UserActivitySave(entity);
        }
        
        public System.Threading.Tasks.Task UserActivitySaveAsync(Dalnoro.SharedConcepts.Dto.DtoUserActivity entity) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserActivitySave(entity));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity> UserActivityGetList(Dalnoro.SharedConcepts.FilterDefinition.UserActivityFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserActivitySortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserActivityGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserActivity>> UserActivityGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.UserActivityFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserActivitySortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserActivityGetList(filter, sort, currentPage));
        }
        
        public void UserProfileSave(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles) {
            base.Channel.UserProfileSave(userProfiles);
        }
        
        public System.Threading.Tasks.Task UserProfileSaveAsync(System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> userProfiles) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserProfileSave(userProfiles));
        }
        
        public System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile> UserProfileGetList(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserProfileGetList(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Dalnoro.SharedConcepts.Dto.DtoUserProfile>> UserProfileGetListAsync(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserProfileGetList(filter, sort, currentPage));
        }
        
        public int UserProfileGetCount(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return base.Channel.UserProfileGetCount(filter, sort, currentPage);
        }
        
        public System.Threading.Tasks.Task<int> UserProfileGetCountAsync(Dalnoro.SharedConcepts.FilterDefinition.UserProfileFilter filter, System.Collections.Generic.List<Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo<Dalnoro.SharedConcepts.FilterDefinition.UserProfileSortEnumeration>> sort, Dalnoro.SharedConcepts.GeneralDefinitions.CurrentPageInfo currentPage) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserProfileGetCount(filter, sort, currentPage));
        }
    }
}
