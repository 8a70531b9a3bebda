using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class CalendarTests
    {
        // The operations a day's change reads and makes, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IDayChangeService
        {
            [OperationContract]
            List<short> GroupGetListForGroupNumber(ServicePredicateBuilder<DtoGroup> predicate);

            [OperationContract]
            void CalendarChangeStatusOfSpecificDay(List<int> updateableItems, DateTime date, DayStatusEmployeeWorkProgramEnumeration dayStatus, UpdateCalenTypeEnumeration updateType);
        }

        /// <summary>
        /// A host handed an existing instance needs single instance mode. The public fields then
        /// hold what the last call sent.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class DayChangeService : IDayChangeService
        {
            public List<int> Items;
            public DateTime Date;
            public DayStatusEmployeeWorkProgramEnumeration Status;
            public UpdateCalenTypeEnumeration Type;

            // The user's groups.
            public List<short> GroupGetListForGroupNumber(ServicePredicateBuilder<DtoGroup> predicate) => new List<short> { 3, 5 };

            public void CalendarChangeStatusOfSpecificDay(List<int> updateableItems, DateTime date, DayStatusEmployeeWorkProgramEnumeration dayStatus, UpdateCalenTypeEnumeration updateType)
            {
                Items = updateableItems;
                Date = date;
                Status = dayStatus;
                Type = updateType;
            }
        }

        [Fact]
        public void ADayShutForGroupsIsShutForAllTheUsersGroupsAndADayOffForASpecialCalendarForNone()
        {
            var service = new DayChangeService();
            // The port differs from the other test classes' hosts, so classes that xUnit runs in
            // parallel don't collide.
            Routed.Hosting<IDayChangeService>(service, "http://127.0.0.1:28589/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    // Both CalendarService and GroupService use the one client, so the group
                    // lookup and the day change reach this host.
                    var controller = Routed.OutsideRequest(() => new CalendarController(new CalendarService(null, client), null, null, new GroupService(client, null)), "ShutdownDay");

                    // 14030105 is Shamsi 1403/01/05, which is 24 March 2024. Unwork is sent as
                    // Shutdown, and Groups sends the user's groups 3 and 5.
                    controller.ShutdownDay(new ShutdownDayModal { Date = 14030105, Status = DayStatusCalenEnumeration.Unwork, ShutDownTodayEnum = UpdateCalenTypeEnumeration.Groups }).Wait();
                    Assert.Equal(new List<int> { 3, 5 }, service.Items);
                    Assert.Equal(new DateTime(2024, 3, 24), service.Date);
                    Assert.Equal(DayStatusEmployeeWorkProgramEnumeration.Shutdown, service.Status);
                    Assert.Equal(UpdateCalenTypeEnumeration.Groups, service.Type);

                    // For a special calendar no items are sent, and Normal is sent as Ordinary.
                    controller.ShutdownDay(new ShutdownDayModal { Date = 14030105, Status = DayStatusCalenEnumeration.Normal, ShutDownTodayEnum = UpdateCalenTypeEnumeration.SpecialCalendar }).Wait();
                    Assert.Empty(service.Items);
                    Assert.Equal(DayStatusEmployeeWorkProgramEnumeration.Ordinary, service.Status);
                    Assert.Equal(UpdateCalenTypeEnumeration.SpecialCalendar, service.Type);
                }
            });
        }
    }
}
