/*
 * Exposes the calendar, visit card and visitor operations of the self-service WCF contract by
 * handing each call to a business component. Every operation except TestMethod builds its shared
 * parameters from the current WCF operation context. All of them except CalendarGetWithInterval
 * also build a connection string that adds the application name, user name and language from
 * ConnectionSettings before they create the entity context. List and count queries pack filter,
 * sort and page into one PagingData object. AutoMapper converts business results to contract DTOs,
 * and incoming contract DTOs to business types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

using ServiceShared.WcfCustomization;


namespace Dalnoro.Service
{
  public partial class ZaltaVelSelfService : ISelfService
  {
    [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequiredAttribute]
    public List<global::Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat> CalendarGetWithInterval(List<int> branchCodes, DateTime startDate, DateTime endDate)
    {
      // The context and the component are disposed when the block ends, so ToList runs the
      // component's query inside the block, while the context is still open, and only then is the
      // list mapped.
      using (var dbEntities = new DalnoroEntities())
      using (var component = new global::Dalnoro.Business.Dalnoro.EntityComponents.CalendarComponent(dbEntities, this.GetSharedParameters()))
      {
        // Start and end dates pass through ToDate before they reach the component. Each business
        // CalendarStandardFormat item is mapped to its contract DtoCalendarStandardFormat
        // counterpart.
        return global::Dalnoro.Service.Extensions.Configuration.AutomapperConfiguration.Configure()
          .Map<List<global::Dalnoro.Business.Dalnoro.Dto.CalendarStandardFormat>, List<global::Dalnoro.SharedConcepts.Dto.DtoCalendarStandardFormat>>
          (component.GetCalendarStandardFormatWithInterval(startDate.ToDate(), endDate.ToDate()).ToList());
      }
    }

    [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequiredAttribute]
    [global::ServiceShared.WcfCustomization.PersianTextRequiredAttribute]
    public List<global::Dalnoro.SharedConcepts.Dto.DtoVisitCard> VisitCardGetList(VisitCardFilter filter, SortInfo<VisitCardSortEnumeration> sort, CurrentPageInfo currentPage)
    {
      // The connection configuration starts from the configured connection string and adds the
      // application name, user name and language from ConnectionSettings. GetConnectionString then
      // yields the string that opens the context the component actually uses.
      var entities = new ConnectionConfiguration();
      // This DalnoroEntities instance is created only to read its configured connection string.
      // Queries run on the second context built from GetConnectionString.
      entities.ConnectionString = new DalnoroEntities().Database.Connection.ConnectionString;
      entities.ApplicationName = ConnectionSettings.ApplicationName;
      entities.UserName = ConnectionSettings.UserName;
      entities.Language = ConnectionSettings.Language;

      // CreatePagingData packs the filter, sort and page into one request. The component's Get
      // result is mapped to a list of DtoVisitCard.
      return global::Dalnoro.Service.Extensions.Configuration.AutomapperConfiguration.Configure().Map<List<global::Dalnoro.SharedConcepts.Dto.DtoVisitCard>>(
        new global::Dalnoro.Business.Dalnoro.EntityComponents.VisitCardComponent(new DalnoroEntities(entities.GetConnectionString()), this.GetSharedParameters()).Get(
          CreatePagingData(filter, sort, currentPage)));
    }

    [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequiredAttribute]
    [global::ServiceShared.WcfCustomization.PersianTextRequiredAttribute]
    public List<global::Dalnoro.SharedConcepts.Dto.DtoVisitCardExtended> VisitCardExtendedGetList(VisitCardFilter filter, SortInfo<VisitCardSortEnumeration> sort, CurrentPageInfo currentPage)
    {
      // The connection setup is the same as in VisitCardGetList. Only the component call differs:
      // GetExtendedData returns the extended card shape, which is mapped to DtoVisitCardExtended.
      var entities = new ConnectionConfiguration();
      entities.ConnectionString = new DalnoroEntities().Database.Connection.ConnectionString;
      entities.ApplicationName = ConnectionSettings.ApplicationName;
      entities.UserName = ConnectionSettings.UserName;
      entities.Language = ConnectionSettings.Language;

      return
        global::Dalnoro.Service.Extensions.Configuration.AutomapperConfiguration.Configure
          ().Map<List<DtoVisitCardExtended>>(
            new global::Dalnoro.Business.Dalnoro.EntityComponents.VisitCardComponent(new DalnoroEntities(entities.GetConnectionString()), this.GetSharedParameters()).GetExtendedData(
              CreatePagingData(filter, sort, currentPage)));
    }

    [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequiredAttribute]
    [global::ServiceShared.WcfCustomization.PersianTextRequiredAttribute]
    public int VisitCardGetCount(VisitCardFilter filter, SortInfo<VisitCardSortEnumeration> sort, CurrentPageInfo currentPage)
    {
      // The count is built from the same PagingData as the list calls, so one filter drives both.
      // Sort and current page are packed and passed along unchanged.
      var entities = new ConnectionConfiguration();
      entities.ConnectionString = new DalnoroEntities().Database.Connection.ConnectionString;
      entities.ApplicationName = ConnectionSettings.ApplicationName;
      entities.UserName = ConnectionSettings.UserName;
      entities.Language = ConnectionSettings.Language;

      return new global::Dalnoro.Business.Dalnoro.EntityComponents.VisitCardComponent(new DalnoroEntities(entities.GetConnectionString()), this.GetSharedParameters()).GetCount(
        CreatePagingData(filter, sort, currentPage));
    }

    [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequiredAttribute]
    public void VisitCardDeliver(DtoVisitCard entity)
    {
      // The data flows the other way here. The incoming DtoVisitCard is mapped to the business
      // VisitCard before Deliver is called, and nothing is returned to the client.
      var entities = new ConnectionConfiguration();
      entities.ConnectionString = new DalnoroEntities().Database.Connection.ConnectionString;
      entities.ApplicationName = ConnectionSettings.ApplicationName;
      entities.UserName = ConnectionSettings.UserName;
      entities.Language = ConnectionSettings.Language;

      new global::Dalnoro.Business.Dalnoro.EntityComponents.VisitCardComponent(new DalnoroEntities(entities.GetConnectionString()), this.GetSharedParameters()).Deliver(
        global::Dalnoro.Service.Extensions.Configuration.AutomapperConfiguration.Configure().Map<global::Dalnoro.Business.Dalnoro.Dto.VisitCard>(entity));
    }

    [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequiredAttribute]
    public void VisitCardDeliverFood(Int64 visitCardNumber, Int32 deliveredCount)
    {
      // The card number and delivered count go to DeliverFood unchanged. No mapping is needed
      // because both are plain numbers.
      var entities = new ConnectionConfiguration();
      entities.ConnectionString = new DalnoroEntities().Database.Connection.ConnectionString;
      entities.ApplicationName = ConnectionSettings.ApplicationName;
      entities.UserName = ConnectionSettings.UserName;
      entities.Language = ConnectionSettings.Language;

      new global::Dalnoro.Business.Dalnoro.EntityComponents.VisitCardComponent(new DalnoroEntities(entities.GetConnectionString()), this.GetSharedParameters()).DeliverFood(visitCardNumber, deliveredCount);
    }

    [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequiredAttribute]
    public void VisitCardCancelVisitorFood(Int32 visitorId, Int64 mehmanCardNumber, Int64 visiCardNumber)
    {
      // The visitor id, guest card number and visit card number are forwarded to CancelVisitorFood
      // in the same order they arrive.
      var entities = new ConnectionConfiguration();
      entities.ConnectionString = new DalnoroEntities().Database.Connection.ConnectionString;
      entities.ApplicationName = ConnectionSettings.ApplicationName;
      entities.UserName = ConnectionSettings.UserName;
      entities.Language = ConnectionSettings.Language;

      new global::Dalnoro.Business.Dalnoro.EntityComponents.VisitCardComponent(new DalnoroEntities(entities.GetConnectionString()), this.GetSharedParameters()).CancelVisitorFood(visitorId, mehmanCardNumber, visiCardNumber);
    }

    [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequiredAttribute]
    [global::ServiceShared.WcfCustomization.PersianTextRequiredAttribute]
    public void TestMethod(List<SortInfo<VisitCardSortEnumeration>> input)
    {
      // Every call to this operation ends in NotSupportedException, whatever list of sort items it
      // receives.
      throw new NotSupportedException();
    }

    [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequiredAttribute]
    [global::ServiceShared.WcfCustomization.PersianTextRequiredAttribute]
    public List<DtoVisitor> VisitorGetList(VisitorFilter filter, SortInfo<VisitorSortEnumeration> sort, CurrentPageInfo currentPage)
    {
      // This follows the visit card list pattern but uses VisitorComponent. CreatePagingData is
      // instantiated with VisitorFilter and VisitorSortEnumeration.
      var entities = new ConnectionConfiguration();
      entities.ConnectionString = new DalnoroEntities().Database.Connection.ConnectionString;
      entities.ApplicationName = ConnectionSettings.ApplicationName;
      entities.UserName = ConnectionSettings.UserName;
      entities.Language = ConnectionSettings.Language;

      return global::Dalnoro.Service.Extensions.Configuration.AutomapperConfiguration.Configure().Map<List<DtoVisitor>>(
        new global::Dalnoro.Business.Dalnoro.EntityComponents.VisitorComponent(new DalnoroEntities(entities.GetConnectionString()), this.GetSharedParameters()).Get(
          CreatePagingData(filter, sort, currentPage)));
    }

    /// <summary>
    /// Reads the application and user information attached to OperationContext.Current. It must
    /// therefore be called while a WCF operation is running, where that context is set. Each
    /// component above receives a fresh instance built this way.
    /// </summary>
    private global::ServiceShared.SharedParameters GetSharedParameters()
    {
      return new global::Dalnoro.ServiceShared.SharedParameters(global::ServiceShared.WcfCustomization.OperationContextExtensions.ApplicationAndUserInformation(OperationContext.Current));
    }

    /// <summary>
    /// Builds the paging request that the business components accept. The constraint on TFilterType
    /// (struct, IConvertible) admits enum sort keys such as VisitCardSortEnumeration, while TFilter
    /// must be a reference type.
    /// </summary>
    private static PagingData<TFilter, TFilterType> CreatePagingData<TFilter, TFilterType>(TFilter filter, SortInfo<TFilterType> sortItem, CurrentPageInfo currentPage) where TFilter : class where TFilterType : struct, IConvertible
    {
      var pagingInfo =
        new PagingData<TFilter, TFilterType>
        {
          CurrentPage = currentPage,
          Filter = filter
        };

      // The cast to object makes this a plain null test that ignores any == overload on SortInfo.
      // A supplied sort becomes a one-element list. A null sort leaves SortItems null rather than
      // empty: sort = null yields SortItems == null, while one sort item yields a list of count 1.
      pagingInfo.SortItems = (object)sortItem != null ? new List<SortInfo<TFilterType>>() { sortItem } : null;

      return pagingInfo;
    }
  }
}
