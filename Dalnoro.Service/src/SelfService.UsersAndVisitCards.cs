using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.SelfDto;
using ServiceShared.WcfCustomization;
using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{
    /// <summary>
    /// Definitions of Service
    /// </summary>
    public partial class SelfService : ISelfService
    {
        #region Methods
        #region User
        /// <summary>
        /// Add and update information of SelfUser to Self User Table in Self Db
        /// </summary>
        /// <param name="userIds">List of User Id</param>
        [ApplicationAndUserInformationRequiredAttribute]
        public void UserAddToSelfUser(List<Guid> userIds)
        {
            // Every account operation opens both a Dalnoro and a Self unit of work scope, because the
            // account component is built over both contexts; the using blocks dispose the
            // component first and then the two scopes in reverse order.
            using (var dalnoroDbContext = new DalnoroEntities())
            using (var selfDbContext = new SelfEntities())
            using (var component = new SelfAccountComponent(selfDbContext, dalnoroDbContext, GetSharedParameters()))
            {
                component.UserAddToSelfUser(userIds);
            }
        }

        /// <summary>
        /// Check User With Username And Password
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="password">password</param>
        /// <returns>If User Is exist Return dto SelfUser Else Return null</returns>
        [ApplicationRequiredAttribute]
        public DtoSelfUser UserCheckWithUsernameAndPassword(string username, string password)
        {
            // Login check requires only application information, not user information, since no
            // user is known before the credentials are checked.
            using (var dalnoroDbContext = new DalnoroEntities())
            using (var selfDbContext = new SelfEntities())
            using (var component = new SelfAccountComponent(selfDbContext, dalnoroDbContext, GetSharedParameters()))
            {
                // The component returns a SelfUser entity, or null when no user matches, and the
                // mapper turns it into a DtoSelfUser.
                return AutoMapperProvider.MapperProvider.Map<Data.SelfUser, DtoSelfUser>(component.UserCheckWithUsernameAndPassword(username, password));
            }
        }

        /// <summary>
        /// Check User is exist With username
        /// </summary>
        /// <param name="username">username</param>
        /// <returns>Return DtoSelfUser If DtoSelfUser is exist Return null</returns>
        [ApplicationRequiredAttribute]
        public DtoSelfUser UserCheckWithActvieDirectoryUsername(string username)
        {
            // Like the password check, this lookup needs only application information.
            using (var dalnoroDbContext = new DalnoroEntities())
            using (var selfDbContext = new SelfEntities())
            using (var component = new SelfAccountComponent(selfDbContext, dalnoroDbContext, GetSharedParameters()))
            {
                return AutoMapperProvider.MapperProvider.Map<Data.SelfUser, DtoSelfUser>(component.UserCheckWithActvieDirectoryUsername(username));
            }
        }

        /// <summary>
        /// Unlike UserCheckWithActvieDirectoryUsername, this lookup requires application and user
        /// information, so only a caller who already has user information can use it.
        /// </summary>
        [ApplicationAndUserInformationRequiredAttribute]
        public DtoSelfUser UserGetWithUsername(string username)
        {
            using (var dalnoroDbContext = new DalnoroEntities())
            using (var selfDbContext = new SelfEntities())
            using (var component = new SelfAccountComponent(selfDbContext, dalnoroDbContext, GetSharedParameters()))
            {
                return AutoMapperProvider.MapperProvider.Map<Data.SelfUser, DtoSelfUser>(component.UserGetWithUsername(username));
            }
        }

        /// <summary>
        /// Needs application and user information, the same as UserGetWithUsername.
        /// </summary>
        [ApplicationAndUserInformationRequiredAttribute]
        public DtoSelfUser UserGetWithActvieDirectoryUsername(string username)
        {
            using (var dalnoroDbContext = new DalnoroEntities())
            using (var selfDbContext = new SelfEntities())
            using (var component = new SelfAccountComponent(selfDbContext, dalnoroDbContext, GetSharedParameters()))
            {
                return AutoMapperProvider.MapperProvider.Map<Data.SelfUser, DtoSelfUser>(component.UserGetWithActvieDirectoryUsername(username));
            }
        }
        #region List
        /// <summary>
        /// Get All DtoSelfUser List
        /// </summary>
        /// <param name="predicate">Cast To SelfUser</param>
        /// <returns>DtoSelfUser List</returns>
        [ApplicationAndUserInformationRequiredAttribute]
        public List<DtoSelfUser> UserGetList(ServicePredicateBuilder<DtoSelfUser> predicate)
        {
            using (var dalnoroDbContext = new DalnoroEntities())
            using (var selfDbContext = new SelfEntities())
            using (var component = new SelfAccountComponent(selfDbContext, dalnoroDbContext, GetSharedParameters()))
            {
                // The service predicate built on DtoSelfUser is cast to the SelfUser entity type
                // so the component can filter entities.
                return AutoMapperProvider.MapperProvider.Map<List<Data.SelfUser>, List<DtoSelfUser>>(component.UserGetList(predicate.Cast<Data.SelfUser>()));
            }
        }

        /// <summary>
        /// Get All DtoSelfUser List Count
        /// </summary>
        /// <param name="predicate">Cast To SelfUser</param>
        /// <returns>Return All DtoSelfUser List Count</returns>
        [ApplicationAndUserInformationRequiredAttribute]
        public int UserGetCount(ServicePredicateBuilder<DtoSelfUser> predicate)
        {
            using (var dalnoroDbContext = new DalnoroEntities())
            using (var selfDbContext = new SelfEntities())
            using (var component = new SelfAccountComponent(selfDbContext, dalnoroDbContext, GetSharedParameters()))
            {
                // Uses the same predicate cast as UserGetList, so a count and a list built from
                // one predicate refer to the same rows.
                return component.UserGetCount(predicate.Cast<Data.SelfUser>());
            }
        }

        #endregion

        #region User for User Access Setting
        /// <summary>
        /// Get All DtoSelfUserAccessInfo List
        /// </summary>
        /// <param name="predicate">Cast To SelfUser</param>
        /// <returns>DtoSelfUserAccessInfo List</returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfUserAccessInfo> UserGetListForUserAccessSetting(ServicePredicateBuilder<DtoSelfUser> predicate)
        {
            // The component returns business SelfUserAccessInfo objects, and these are mapped to
            // the DTO type for the caller.
            using (var dalnoroDbContext = new DalnoroEntities())
            using (var selfDbContext = new SelfEntities())
            using (var component = new SelfAccountComponent(selfDbContext, dalnoroDbContext, GetSharedParameters()))
            {
                return AutoMapperProvider.MapperProvider.Map<List<Dalnoro.Business.Self.Dto.SelfUserAccessInfo>, List<DtoSelfUserAccessInfo>>(component.UserGetListForUserAccessSetting(predicate.Cast<Data.SelfUser>()));
            }
        }

        /// <summary>
        /// Get All DtoSelfUserAccessInfo List Count
        /// </summary>
        /// <param name="predicate">Cast To SelfUser</param>
        /// <returns>All DtoSelfUserAccessInfo List Count</returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int UserGetCountForUserAccessSetting(ServicePredicateBuilder<DtoSelfUser> predicate)
        {
            using (var dalnoroDbContext = new DalnoroEntities())
            using (var selfDbContext = new SelfEntities())
            using (var component = new SelfAccountComponent(selfDbContext, dalnoroDbContext, GetSharedParameters()))
            {
                // Uses the same cast predicate as UserGetListForUserAccessSetting.
                return component.UserGetCountForUserAccessSetting(predicate.Cast<Data.SelfUser>());
            }
        }

        /// <summary>
        /// Save a list of UserAccessForSet
        /// </summary>
        /// <param name="itemsForSave">Convert To Business UserAccessForSetting</param>
        /// <returns>If Save Result Is True</returns>
        [ApplicationAndUserInformationRequired]
        public bool UserSaveForUserAccessSetting(List<DtoUserAccessForSet> itemsForSave)
        {
            // A null list is rejected up front with a service fault instead of being treated as
            // "save nothing"; an empty list still passes through to the component.
            if (itemsForSave == null)
                throw ThrowDetailedServiceFault(OperationResultStatus.InputItemIsNull);

            using (var dalnoroDbContext = new DalnoroEntities())
            using (var selfDbContext = new SelfEntities())
            using (var component = new SelfAccountComponent(selfDbContext, dalnoroDbContext, GetSharedParameters()))
            {
                // Only users with at least one selected access code are collected, so this list
                // can be shorter than itemsForSave, or empty.
                var userAccessForSet = new List<UserAccessForSet>();
                foreach (var item in itemsForSave)
                {
                    var userAccessForSetItem = new UserAccessForSet { UserId = item.UserId };
                    // Users whose AccessSelected is null or empty are dropped here and never reach
                    // the component, so sending an empty selection does not clear that user's
                    // existing rights through this call.
                    if (!((IEnumerable<short>)item.AccessSelected).IsCollectionNullOrEmpty())
                    {
                        // Each selected short code becomes one AccessSetting with only AccessCode
                        // set; for example a selection of 3, 7 yields two settings with codes 3
                        // and 7 for that UserId.
                        userAccessForSetItem.AccessSettingForUserModulsSelecteds = ((IEnumerable<short>)item.AccessSelected).Select(a => new AccessSetting { AccessCode = a }).ToArray();
                        userAccessForSet.Add(userAccessForSetItem);
                    }
                }
                // The boolean result comes straight from the component; this method adds no
                // success check of its own.
                return component.UserSaveForUserAccessSetting(userAccessForSet);
            }
        }

        #endregion
        #endregion

        #region MorMam
        /// <summary>
        /// Return number of giving model with state in MorMam in giving date
        /// </summary>
        /// <param name="date">Giving Date</param>
        /// <returns>Number of giving model</returns>
        public int MorMamGetCountInDate(DateTime date)
        {
            // This operation carries no ApplicationRequired or
            // ApplicationAndUserInformationRequired attribute, unlike the other operations in this
            // service.
            using (var dalnoroDbContext = new DalnoroEntities())
            using (var selfDbContext = new SelfEntities())
            using (var component = new SelfMorMamComponent(selfDbContext, dalnoroDbContext, GetSharedParameters()))
            {
                // The date goes through ToManProperty before the component counts, so the
                // component receives the converted value, not the raw DateTime.
                return component.GetCountInDate(date.ToManProperty());
            }
        }
        #endregion

        #region Calendar
        /// <summary>
        /// Get DtoCalendarStandardFormat List
        /// </summary>
        /// <param name="branchCodes">List Of Branch Codes</param>
        /// <param name="startDate">Start Date From</param>
        /// <param name="endDate">End Date To</param>
        /// <returns>DtoCalendarStandardFormat List</returns>
        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithInterval(List<int> branchCodes, DateTime startDate, DateTime endDate)
        {
            // Calendar lookup needs only the Dalnoro scope; no Self scope is opened.
            using (var dalnoroDbContext = new DalnoroEntities())
            using (var component = new CalendarComponent(dalnoroDbContext, GetSharedParameters()))
            {
                // Both ends of the range go through the same ToManProperty conversion, and the
                // component result is materialised with ToList so AutoMapper maps a concrete list.
                return AutoMapperProvider.MapperProvider.Map<List<CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(component.GetCalendarsForBranchesWithIntervalAsStandardFormat(branchCodes, startDate.ToManProperty(), endDate.ToManProperty()).ToList());
            }
        }
        #endregion

        #region Visit Card
        /// <summary>
        /// Get All VisitCard List
        /// </summary>
        /// <param name="filter">Filter Class</param>
        /// <param name="sort">Sort Enumration</param>
        /// <param name="currentPage">Current Page Information</param>
        /// <returns>DtoVisitCard List</returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoVisitCard> VisitCardGetList(VisitCardFilter filter, SortInfo<VisitCardSortEnumeration> sort, CurrentPageInfo currentPage)
        {
            // Unlike the other operations, the visit card operations build their own SelfEntities
            // context and unit of work inline, and nothing here wraps them in using blocks, so
            // disposal is not done in this method.
            var component = new SelfVisitCardComponent(new SelfVisitCardRepository(new SelfUnitOfWork(new Data.SelfEntities())), GetSharedParameters());
            // Filter, sort and page information are combined by BuildPagingData before the
            // component sees them, and the entity list is converted to DtoVisitCard afterwards.
            return component.GetList(BuildPagingData(filter, sort, currentPage)).ConvertoToDto<Data.SelfVisitCard, DtoVisitCard>();
        }

        /// <summary>
        /// Get All DtoVisitCardExtended List
        /// </summary>
        /// <param name="filter">Filter Class</param>
        /// <param name="sort">Sort Enumration</param>
        /// <param name="currentPage">Current Page Information</param>
        /// <returns>DtoVisitCardExtended List</returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoVisitCardExtended> VisitCardExtendedGetList(VisitCardFilter filter, SortInfo<VisitCardSortEnumeration> sort, CurrentPageInfo currentPage)
        {
            // Same inline construction as VisitCardGetList, but the component returns
            // SelfVisitCardExtended rows, which are converted to DtoVisitCardExtended.
            var component = new SelfVisitCardComponent(new SelfVisitCardRepository(new SelfUnitOfWork(new Data.SelfEntities())), GetSharedParameters());
            return component.GetExtendedList(BuildPagingData(filter, sort, currentPage)).ConvertoToDto<SelfVisitCardExtended, DtoVisitCardExtended>();
        }

        /// <summary>
        /// Get All VisitCard List Count
        /// </summary>
        /// <param name="filter">Filter Class</param>
        /// <param name="sort">Sort Enumration</param>
        /// <param name="currentPage">Current Page Information</param>
        /// <returns>Return All VisitCard List Count</returns>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int VisitCardGetCount(VisitCardFilter filter, SortInfo<VisitCardSortEnumeration> sort, CurrentPageInfo currentPage)
        {
            // The sort and page arguments are passed along with the filter, the same way as in the
            // list operations.
            var component = new SelfVisitCardComponent(new SelfVisitCardRepository(new SelfUnitOfWork(new Data.SelfEntities())), GetSharedParameters());
            return component.GetCount(BuildPagingData(filter, sort, currentPage));
        }

        /// <summary>
        /// Update Information After Deliver
        /// </summary>
        /// <param name="entity">DtoVisitCard</param>
        [ApplicationAndUserInformationRequiredAttribute]
        public void VisitCardDeliver(DtoVisitCard entity)
        {
            var component = new SelfVisitCardComponent(new SelfVisitCardRepository(new SelfUnitOfWork(new Data.SelfEntities())), GetSharedParameters());
            // The incoming DTO is converted to a SelfVisitCard entity before the component updates
            // it, so a null entity reaches ConvertToEntity without any check here.
            component.VisitCardDeliver(entity.ConvertToEntity<DtoVisitCard, Data.SelfVisitCard>());
        }

        /// <summary>
        /// Records delivered meals by card number instead of by a full card DTO.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void VisitCardDeliverFood(long visitCardNumber, int deliveredCount)
        {
            var component = new SelfVisitCardComponent(new SelfVisitCardRepository(new SelfUnitOfWork(new Data.SelfEntities())), GetSharedParameters());
            // The card number and delivered count are passed through unchanged; any range or sign
            // check on deliveredCount is left to the component.
            component.VisitCardDeliverFood(visitCardNumber, deliveredCount);
        }
        #endregion
        #endregion
    }
}
