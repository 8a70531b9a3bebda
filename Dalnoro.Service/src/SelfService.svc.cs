/*
 * Exposes self-service operations that convert the service-layer shared parameters into the
 * business-layer type with AutoMapper and pass the work on to business code. Each public operation
 * gets its context from GetSharedParameters and maps it. It then either calls a static helper or
 * constructs a business object with the mapped context. Listing visitors packs the filter, sort
 * and page into one PagingData through BuildPagingData. The visitor objects that come back are
 * mapped into the service's DTO list.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using Dalnoro.Business;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Shared;
using Dalnoro.Framework.BusinessBase.Shared.Dto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;
using ServiceShared.WcfCustomization;
using AccessSetting = Dalnoro.Business.Shared.Dto.AccessSetting;
using DtoExitCard = Dalnoro.SharedConcepts.Dto.DtoExitCard;
using DtoSelfServiceOption = Dalnoro.SharedConcepts.Dto.DtoSelfServiceOption;
using DtoTimeSheetSelfServiceOutput = Dalnoro.SharedConcepts.Dto.DtoTimeSheetSelfServiceOutput;
using DtoUser = Dalnoro.SharedConcepts.Dto.DtoUser;
using DtoVisitor = Dalnoro.SharedConcepts.Dto.DtoVisitor;
using DtoVisitorIdentity = Dalnoro.SharedConcepts.Dto.DtoVisitorIdentity;
using DtoWorkShift = Dalnoro.SharedConcepts.Dto.DtoWorkShift;
using Enumerations = Dalnoro.SharedConcepts.Enumerations;
using ExitTypeEnumeratio = Dalnoro.SharedConcepts.ExitTypeEnumeratio;
using FilterExitCard = Dalnoro.SharedConcepts.FilterDefinition.FilterExitCard;
using GlobalToken = Dalnoro.SharedConcepts.GlobalToken;
using SelfServiceOptionEnumeration = Dalnoro.SharedConcepts.SelfServiceOptionEnumeration;
using ServiceEnumerations = Dalnoro.Business.Shared.Services.Define.ServiceEnumerations;
using SortInfo = Dalnoro.SharedConcepts.GeneralDefinitions.SortInfo;
using SpecialErrors = Dalnoro.SharedConcepts.SpecialErrors;
using YearMonth = Dalnoro.SharedConcepts.YearMonth;

namespace Dalnoro.Service
{
    public partial class SelfService : ISelfService
    {
        #region VisitCardCancelVisitorFood

        [ApplicationAndUserInformationRequired]
        public void VisitCardCancelVisitorFood(int visitorId, long mehmanCardNumber, long visiCardNumber)
        {
            // The service-layer parameters are mapped to Business.Shared.SharedParameters before
            // the call because GlobalMethods takes the business-layer type. The visitor id and
            // both card numbers are passed on unchanged.
            GlobalMethods.VisitCardCancelVisitorFood(Mapper.Map<global::ServiceShared.SharedParameters, Business.Shared.SharedParameters>(GetSharedParameters()), visitorId, mehmanCardNumber, visiCardNumber);
        }
        #endregion VisitCardCancelVisitorFood


        #region TestMethod

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void TestMethod(List<SortInfo<VisitCardSortEnumeration>> input)
        { }

        #endregion TestMethod

        #region Visitor

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]        
        public List<Dalnoro.SharedConcepts.Dto.DtoVisitor> VisitorGetList(VisitorFilter filter,
            SortInfo<VisitorSortEnumeration> sort, CurrentPageInfo currentPage)
        {
            // GetList yields GlobalToken.DtoVisitor items, and AutoMapper turns them into the
            // SharedConcepts DtoVisitor list the contract returns. A null sort is accepted because
            // BuildPagingData then leaves SortItems null.
            return Mapper.Map<IEnumerable<GlobalToken.DtoVisitor>, List<DtoVisitor>>(
                new VisitorBusiness(Mapper.Map<global::ServiceShared.SharedParameters, Business.Shared.SharedParameters>(GetSharedParameters()))
                    .GetList(BuildPagingData<VisitorFilter, VisitorSortEnumeration>(filter, sort, currentPage)));
        }
        #endregion Visitor        

        
        #region SharedParameters
        private global::ServiceShared.SharedParameters GetSharedParameters()
        {
            // Returns the SharedParameters member directly, so every operation reads its context
            // through this one method.
            return SharedParameters;
        }
        #endregion SharedParameters


        #region PagingData
        /// <summary>
        /// Packs the three paging inputs into one object for business GetList calls. TK must be a
        /// value type implementing IConvertible, which fits sort enumerations such as
        /// VisitorSortEnumeration.
        /// </summary>
        private static PagingData<T, TK> BuildPagingData<T, TK>(T filter,
            SortInfo<TK> sort, CurrentPageInfo currentPage) where T : class where TK : struct, IConvertible
        {
            var pagingData = new PagingData<T, TK>
            {
                CurrentPage = currentPage,
                Filter = filter,
                SortItems = sort == null ? null : new List<SortInfo<TK>>() { sort }
            };
            return pagingData;
        }
        #endregion PagingData


    }
}
