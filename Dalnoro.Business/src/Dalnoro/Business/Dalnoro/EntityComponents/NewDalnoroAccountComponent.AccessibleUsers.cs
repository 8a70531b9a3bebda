/*
 * Loads user profiles that match a search and attaches each user's related records: employee info,
 * sections, functions, cards and gates. Each kind is fetched only when its search flag is set.
 * GetAccessibleUsers does the search and grouping, and GetAccessibleUsersByIds wraps a plain list
 * of Guids into the same search parameters. The remaining helpers validate access settings and
 * user gates against flag masks and status codes read through EmbeddedDataReader, and narrow a
 * user filter's Guid list to the Guids returned by GetAllUserGuids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Data.Entity;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroAccountComponent : NewBaseComponent
    {
        internal List<NewDalnoroUser> GetAccessibleUsers(UserSearchParams parameters)
        {
            List<NewDalnoroUser> users = NewDalnoroUnitOfWork.UserProfileRepository.SearchUserProfile(parameters);
            // A null or empty result is returned as it is, so callers can get back null as well as
            // an empty list.
            if (CollectionHelper.IsCollectionNullOrEmpty(users))
                return users;

            // The matching users' Guids are collected once and passed to every related-data query,
            // so each kind is loaded in one batch instead of once per user.
            var userGuids = users.Select(x => x.UserGuid).ToList();

            var dalnoroAccountComponent = CreateInstanceOf<NewSharedAccountComponent>(NewDalnoroUnitOfWork, NewDalnoroDataContext);
            // The lists start empty so that when a kind's flag is off, every user still gets an
            // empty list for it rather than a null.
            var usersEmployee = new List<NewUserEmployee>();
            var usersFunction = new List<NewUserFunction>();
            var usersSection = new List<NewUserSection>();
            var usersCard = new List<NewUserCard>();
            var usersGate = new List<NewUserGate>();

            if (parameters.SearchEmployee)
            {
                // The application mask is read again for each flagged query; all three calls pass
                // the same value from GetAdminApplicationMask.
                usersEmployee = dalnoroAccountComponent.GetAccountEmployeesForApplication(userGuids, GetAdminApplicationMask());
            }
            if (parameters.SearchSection)
            {
                usersSection = dalnoroAccountComponent.GetUserSectionsForApplication(userGuids, GetAdminApplicationMask());
            }
            if (parameters.SearchFunction)
            {
                usersFunction = dalnoroAccountComponent.GetUserFunctionsForApplication(userGuids, GetAdminApplicationMask());
            }
            if (parameters.SearchCard)
            {
                usersCard = GetUserCards(userGuids);
            }
            if (parameters.SearchGate)
            {
                usersGate = GetUserGates(userGuids);
            }

            // The related rows are matched to their user by UserGuid. Each user scans each whole
            // list, so the work grows with users times related rows.
            foreach (var user in users)
            {
                user.AssignedSectionList = usersSection.Where(u => u.UserGuid == user.UserGuid).ToList();
                user.EmployeeInfo = usersEmployee.Where(u => u.UserGuid == user.UserGuid).ToList();
                user.AssignedFunctionList = usersFunction.Where(u => u.UserGuid == user.UserGuid).ToList();
                user.AssignedCardList = usersCard.Where(u => u.UserGuid == user.UserGuid).ToList();
                user.AssignedGateList = usersGate.Where(u => u.UserGuid == user.UserGuid).ToList();
            }

            return users;
        }

        internal List<NewDalnoroUser> GetAccessibleUsersByIds(List<Guid> userGuids, bool includeEmployee = false
                                                , bool includeFunctions = false, bool includeCard = false
                                                , bool includeGate = false, bool includeKartablList = false)
        {
            // Null or empty input gives a new empty list without running a search.
            if (CollectionHelper.IsCollectionNullOrEmpty(userGuids))
                return new List<NewDalnoroUser>();

            var pagingData = new PagingData<NewUserFilter, NewUserSortEnumeration>();

            var filter = new NewUserFilter();
            // The only filter is the Guid include list, so the search is limited to exactly these
            // users.
            filter.AddGuidsIncludeFilter(userGuids);
            pagingData.SetFilter(filter);

            PagingData<NewUserFilter, NewUserSortEnumeration> userReportPagingData = pagingData;

            var parameters = new UserSearchParams();
            parameters.SetPagingData(userReportPagingData);
            // The Include flags are passed through with their defaults of false, so a call with
            // only Guids gets no optional related data.
            parameters.SetIncludeEmployee(includeEmployee);
            parameters.SetIncludeFunction(includeFunctions);
            parameters.SetIncludeCard(includeCard);
            parameters.SetIncludeGate(includeGate);
            parameters.SetIncludeKartablList(includeKartablList);
            
            return this.GetAccessibleUsers(parameters);
        }

        internal List<NewUserCard> GetUserCards(List<Guid> userGuids)
        {
            var result = NewDalnoroUnitOfWork.UserCardRepository.GetUserForAssignedCards(userGuids);
            return result;
        }

        internal List<NewUserGate> GetUserGates(List<Guid> userGuids)
        {
            var result = NewDalnoroUnitOfWork.UserGateRepository.GetUsersGate(userGuids);
            return result;
        }

        internal List<short> GetUserCardCodes(Guid userGuid)
        {
            // The single Guid is wrapped in a list so it can use the same batch repository query
            // as GetUserCards. The result keeps only each card's CardNo, one entry per returned
            // card row.
            var userCardRepository = NewDalnoroUnitOfWork.UserCardRepository;
            var userGuids = new List<Guid>();
            userGuids.Add(userGuid);
            var userAssignedCards = userCardRepository.GetUserForAssignedCards(userGuids);
            return userAssignedCards.Select(c => c.CardNo).ToList();
        }

        private static ApplicationEnum GetDefaultApplications()
        {
            // Both flags are combined into one value with a bitwise OR.
            return ApplicationEnum.Card | ApplicationEnum.Hrms;
        }

        private static ApplicationEnum GetAdminApplicationMask()
        {
            return (ApplicationEnum)EmbeddedDataReader.ReadInt32(32308);
        }

        private static void ValidateOnlyUdaSettings(NewAccessSetting[] accessSettings)
        {
            var validSectionCodes = (OnlyUdaEnumeration)GetOnlyUdaStartIndex();
            foreach (var accessSetting in accessSettings)
            {
                // Each setting's flag is computed as a base read from embedded data raised to the
                // power AppEnumId. The double result is truncated to an int before it is cast to
                // the enum. A setting whose flag is not contained in the valid mask stops the loop
                // with a BusinessException.
                var sectionCodeValue = (OnlyUdaEnumeration)((int)Math.Pow(EmbeddedDataReader.ReadDouble(32316), accessSetting.AppEnumId));

                if (!validSectionCodes.HasFlag(sectionCodeValue))
                    throw new BusinessException((OperationResultStatus)EmbeddedDataReader.ReadInt32(32324));
            }
        }

        private static void ValidateApplicationSettings(NewAccessSetting[] accessSettings)
        {
            var validAreaApp = (ApplicationEnum)GetApplicationStartIndex();
            foreach (var accessSetting in accessSettings)
            {
                // This uses the same power-of-a-base computation as ValidateOnlyUdaSettings, but
                // checks against the application mask and throws its own status code.
                var appEnumId = (ApplicationEnum)((int)Math.Pow(EmbeddedDataReader.ReadDouble(32336), accessSetting.AppEnumId));

                if (!validAreaApp.HasFlag(appEnumId))
                    throw new BusinessException((OperationResultStatus)EmbeddedDataReader.ReadInt32(32344));
            }
        }

        private static int GetOnlyUdaStartIndex()
        {
            return EmbeddedDataReader.ReadInt32(32352);
        }

        private static int GetApplicationStartIndex()
        {
            return EmbeddedDataReader.ReadInt32(32356);
        }

        private PagingData<NewUserFilter, NewUserSortEnumeration> EnsurePagingData(
            PagingData<NewUserFilter, NewUserSortEnumeration> pagingData)
        {
            // A supplied object is changed in place: its filter is replaced by the narrowed
            // filter, and the same instance is returned.
            if (pagingData != null)
            {
                pagingData.SetFilter(this.EnsureUserFilter(pagingData.GetFilter()));
                return pagingData;
            }

            PagingData<NewUserFilter, NewUserSortEnumeration> paginParam = new PagingData<NewUserFilter, NewUserSortEnumeration>();

            // With no paging data, a new instance is built around the holder's filter, which
            // EnsureUserFilter then narrows.
            paginParam.SetFilter(this.EnsureUserFilter(NewUserFilterHolder.NewUserFilter));

            return paginParam;
        }

        private NewUserFilter EnsureUserFilter(NewUserFilter filter)
        {
            // A null filter is replaced by a new empty one. With no include Guids it is set to all
            // Guids from GetAllUserGuids. Otherwise only the requested Guids also found there are
            // kept; for example, requested {A, X} against all {A, B} leaves {A}.
            var newUserFilter = filter ?? new NewUserFilter();

            var allUserGuid = GetAllUserGuids();
            newUserFilter.AddGuidsIncludeFilter(CollectionHelper.IsCollectionNullOrEmpty(newUserFilter.GuidsIncludeFilter) ? allUserGuid : newUserFilter.GuidsIncludeFilter.Intersect(allUserGuid).ToList());

            return newUserFilter;
        }

        private static void ValidateUserGate(NewUserGate newUserGate)
        {
            var existNewPassword = new StringBuilder();
            var operation = new List<OperationResultStatus>();

            // AccessType must be a value defined in the enum type obtained from the holder's type
            // handle. An undefined value adds a status code read from embedded data.
            if (!Enum.IsDefined(Type.GetTypeFromHandle(GateAccessHandleHolder.GetTypeHandle()), newUserGate.AccessType))
            {
                operation.Add((OperationResultStatus)EmbeddedDataReader.ReadInt32(32688));
            }

            // All collected statuses are thrown together in one BusinessException, so a caller
            // sees every failure at once.
            if (operation.Count() > default (int))
            {
                throw new BusinessException(operation.SendToCollection(), existNewPassword.ToString());
            }
        }
    }
}
