/*
 * Exposes service operations for guest cars and included items, plus mail sending and
 * user-activity saving. Each operation opens its own database context, builds the matching
 * component on it, hands the call to that component and disposes both when it returns, so no data
 * or connection is kept between calls. Add and Edit pass the entity together with
 * ConfigAccessor.CommitChanges. Activity saving runs through a static path that maps the DTO to an
 * entity, saves it through the account component and maps the result back.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.WcfCustomization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        #region GuestCar
        
        /// <summary>
        /// Returns whatever count the guest car component computes for the filter; the filter is
        /// handed over as it is.
        /// </summary>
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select, EntityType = EntityTypeEnumeration.GuestCar)]
        public int GuestCarGetCount(GuestCarFilter filter)
        {
            // Stacked using blocks dispose in reverse order, so the component is disposed before
            // the context it was built on.
            using (var dbContext = GenerateDbContext())
            using (var companyComponent = this.GenerateGuestCarComponent(dbContext))
            {
                return companyComponent.GetCount(filter);
            }
        }


        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.GuestCar)]
        public DtoGuestCar GuestCarAdd(DtoGuestCar entity)
        {
            using (var dbContext = GenerateDbContext())
            using (var companyComponent = this.GenerateGuestCarComponent(dbContext))
            {
                // The commit flag comes from configuration and goes to the component with the
                // entity; the returned DTO is the one the component returns.
                return companyComponent.Add(entity, ConfigAccessor.CommitChanges);
            }
        }


        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.GuestCar)]
        public bool GuestCarEdit(DtoGuestCar entity)
        {
            using (var dbContext = GenerateDbContext())
            using (var companyComponent = this.GenerateGuestCarComponent(dbContext))
            {
                // Returns the component's bool result unchanged.
                return companyComponent.Edit(entity, ConfigAccessor.CommitChanges);
            }
        }


        /// <summary>
        /// Only an int id comes in, and unlike the other GuestCar operations no PersianTextRequired
        /// attribute is applied.
        /// </summary>
        [ApplicationAndUserInformationRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.GuestCar)]
        public bool GuestCarDelete(int id)
        {
            using (var dbContext = GenerateDbContext())
            using (var companyComponent = this.GenerateGuestCarComponent(dbContext))
            {
                // Delete gets only the id, with no commit flag, unlike Add and Edit.
                return companyComponent.Delete(id);
            }
        }

        #endregion

        #region Included Item

        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select, EntityType = EntityTypeEnumeration.IncludedItem)]
        public List<DtoIncludedItem> IncludedItemGetList(IncludedItemFilter filter, CurrentPageInfo pageInfo, List<SortInfo<IncludedItemSortEnumeration>> sorts)
        {
            using (var dbContext = GenerateDbContext())
            using (var companyComponent = this.GenerateIncludedItemComponent(dbContext))
            {
                // The filter, sort list and page info are merged into one argument by
                // BuildFilteredSortedPagingData before GetList sees them.
                return companyComponent.GetList(BuildFilteredSortedPagingData(filter, sorts, pageInfo));
            }
        }


        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select, EntityType = EntityTypeEnumeration.IncludedItem)]
        public int IncludedItemGetCount(IncludedItemFilter filter)
        {
            using (var dbContext = GenerateDbContext())
            using (var companyComponent = this.GenerateIncludedItemComponent(dbContext))
            {
                // Takes the same filter as IncludedItemGetList but no paging or sorting, so a
                // caller can pair one page of items with the total count.
                return companyComponent.GetCount(filter);
            }
        }

        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.IncludedItem)]
        public DtoIncludedItem IncludedItemAdd(DtoIncludedItem entity)
        {
            using (var dbContext = GenerateDbContext())
            using (var companyComponent = this.GenerateIncludedItemComponent(dbContext))
            {
                return companyComponent.Add(entity, ConfigAccessor.CommitChanges);
            }
        }


        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.IncludedItem)]
        public bool IncludedItemEdit(DtoIncludedItem entity)
        {
            using (var dbContext = GenerateDbContext())
            using (var companyComponent = this.GenerateIncludedItemComponent(dbContext))
            {
                return companyComponent.Edit(entity, ConfigAccessor.CommitChanges);
            }
        }


        /// <summary>
        /// Like GuestCarDelete, this has no PersianTextRequired attribute because only an int id
        /// arrives.
        /// </summary>
        [ApplicationAndUserInformationRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.IncludedItem)]
        public bool IncludedItemDelete(int id)
        {
            using (var dbContext = GenerateDbContext())
            using (var companyComponent = this.GenerateIncludedItemComponent(dbContext))
            {
                return companyComponent.Delete(id);
            }
        }

        #endregion

        #region Test method


        [ApplicationAndUserInformationRequired()]
        [DoLogging(EnableLogging = false, LogEverything = true)]
        public List<DtoTestAttendancePairing> TestMethod(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate)
        {
            return null;
        }


        #endregion

        [ApplicationAndUserInformationRequiredAttribute()]
        [PersianTextRequired()]
        [DoLogging(EnableLogging = true, LogEverything = true)]
        public void SendMail(string toAddress, string subject, string body)
        {
            // A database context is opened even for mail, because the utility component is built
            // on one.
            using (var dbContext = GenerateDbContext())
            using (var component = this.GenerateUtilityComponent(dbContext))
            {
                component.SendMail(toAddress, subject, body);
            }
        }


        /// <summary>
        /// Passes the entity to the static SaveUserActivity, with shared parameters taken from the
        /// current WCF operation context.
        /// </summary>
        public void SaveActivity(DtoUserActivity userActivity)
        {
            var savedEntity = ResourceInformationService.SaveUserActivity(userActivity, this.GetSharedParameters());
        }

        /// <summary>
        /// Static, so the caller supplies the shared parameters instead of reading them from an
        /// instance.
        /// </summary>
        public static DtoUserActivity SaveUserActivity(DtoUserActivity entity, SharedParameters sharedParameters)
        {
            // A null entity throws before validation or any database work.
            if (entity == null)
                throw new ServiceSystemException(OperationResultStatus.NullOrEmptyParameterSent);

            // Validation runs before the context and the component are created.
            ResourceInformationService.ValidationRelatedToUserActivity(entity);
            
            // The DTO is mapped to a UserActivity entity and saved by the account component. The
            // saved entity is then mapped back to a DTO. Each direction calls GenerateMapper
            // separately.
            using (var dbContext = ResourceInformationService.GenerateDbContext())
            using (var accountComponent = ResourceInformationService.GenerateAccountComponent(dbContext, sharedParameters))
                return ResourceInformationService.GenerateMapper().Map<UserActivity, DtoUserActivity>(accountComponent.SaveUserActivity(ResourceInformationService.GenerateMapper().Map<DtoUserActivity, UserActivity>(entity)));
        }


        #region Mapper
        private SharedParameters GetSharedParameters()
        {
            // Reads OperationContext.Current, which is set only while a WCF operation is running,
            // so the parameters match the caller only when this runs inside such a call.
            return ServiceSharedUtility.GenerateSharedParameters(OperationContext.Current);
        }
        #endregion

        #region Features
        
        private static ISharedRepositoryFactory GetRepositoryFactory()
        {
            // Each call builds a new factory around a new unit of work with its own mapper, so
            // nothing is shared or cached between calls.
            return new DalnoroRepositoryFactory(new SharedRepositoryUnitOfWork(ResourceInformationService.GenerateMapper()));
        }

        #endregion
    }
}
