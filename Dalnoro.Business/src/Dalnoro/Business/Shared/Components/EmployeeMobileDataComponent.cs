/*
 * Employee mobile records are validated and inserted, or searched, through the
 * EmployeeMobileDataRepository obtained from InitialiseUnitOfWork in each call. Insert runs the
 * business rule check and then the integrity check before writing. The count search adds a default
 * newest-first creation-date sort if none is set, and the internal id-list search builds a filter
 * and reuses the paged search.
 */
using System.Collections.Generic;
using Dalnoro.Data;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;

namespace Dalnoro.Business.Shared.Components
{
    // <summary>
    // کلاس بیزنس مدیریت اطلاعات دید شغلی پرسنل برای موبایل
    // </summary>
    public class EmployeeMobileDataComponent : NewBaseComponent
    {
        public EmployeeMobileDataComponent(ISharedRepositoryFactory sharedRepositoryFactory, DalnoroEntities databaseEntities, SharedParameters currentCallSharedParameter)
            : base(sharedRepositoryFactory,currentCallSharedParameter)
        {}
        
        public EmployeeMobileData InsertEmployeeMobileData(EmployeeMobileData entity)
        {
            // The checks run before the insert, so a rejected entity throws and nothing is
            // written.
            EmployeeMobileDataBusinessRoles(entity);
            EmployeeMobileDataIntegrityRoles(entity);

            InitialiseUnitOfWork().GetRepository<EmployeeMobileDataRepository>().Insert(entity);
            // The same instance that was passed in is returned.
            return entity;
        }
        
        public int SearchEmployeeMobileDataCount(PagingData<EmployeeMobileDataFilter, EmployeeMobileDataSortEnumeration> searchInfo)
        {
            // With a null searchInfo no default sort is added and null goes on to SearchCount.
            searchInfo?.SetSortInfoIfNotContains(EmployeeMobileDataSortEnumeration.RecCreateDateDesc);

            return InitialiseUnitOfWork().GetRepository<EmployeeMobileDataRepository>().SearchCount(searchInfo);
        }
        
        public List<EmployeeMobileData> SearchInEmployeeMobileData(PagingData<EmployeeMobileDataFilter, EmployeeMobileDataSortEnumeration> searchInfo)
        {
            return InitialiseUnitOfWork().GetRepository<EmployeeMobileDataRepository>().Search(searchInfo);
        }

        #region InternalRequests
        
        /// <summary>
        /// The new PagingData gets only an id-list filter; no sort is set here, and the paged
        /// search adds none.
        /// </summary>
        internal List<EmployeeMobileData> SearchInEmployeeMobileData(List<int> pEmployeeMobileIdList)
        {
            var searchInfo = new PagingData<EmployeeMobileDataFilter, EmployeeMobileDataSortEnumeration>();
            searchInfo.FilterData = new EmployeeMobileDataFilter
            {
                EmployeeMobileIdList = pEmployeeMobileIdList
            };
            return SearchInEmployeeMobileData(searchInfo);
        }

        #endregion

        #region BusinessRoles

        private static void EmployeeMobileDataBusinessRoles(EmployeeMobileData pEmployeeMobile)
        {
            // Null is rejected first, because the type check below would otherwise dereference it.
            if (pEmployeeMobile == null)
            {
                throw DalnoroException.GenerateDalnoroException(OperationResultStatus.UnExpectedException);
            }
            // The type is compared as an int with ExitChk, so any value below it fails and ExitChk
            // or higher passes.
            if (pEmployeeMobile.EmployeeMobileType < (int)EmployeeMobileTypeEnum.ExitChk)
            {
                throw DalnoroException.GenerateDalnoroException(OperationResultStatus.InformationIsNotComplete);
            }
            
        }

        #endregion

        #region IntegrityRoles

        private static void EmployeeMobileDataIntegrityRoles(EmployeeMobileData pEmployeeMobile)
        {
            
        }

        #endregion

    }
}
