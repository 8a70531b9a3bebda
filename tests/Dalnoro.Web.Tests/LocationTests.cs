using System.ServiceModel;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class LocationTests
    {
        // The operations the location form saves through, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface ILocationSaveService
        {
            [OperationContract]
            DtoLocation LocationAdd(DtoLocation entity);

            [OperationContract]
            bool LocationEdit(DtoLocation entity);
        }

        /// <summary>
        /// A single instance lets the test read Added and Edited on the object the host called.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class LocationSaveService : ILocationSaveService
        {
            public DtoLocation Added, Edited;

            /// <summary>
            /// Returns the received entity as the added location.
            /// </summary>
            public DtoLocation LocationAdd(DtoLocation entity) => Added = entity;

            public bool LocationEdit(DtoLocation entity)
            {
                Edited = entity;
                return true;
            }
        }

        [Fact]
        public void APlaceIsSavedAsOnePointAndANewOneAsAnActiveCircle()
        {
            var service = new LocationSaveService();
            Routed.Hosting<ILocationSaveService>(service, "http://127.0.0.1:28584/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    // The mapper the site's start configures.
                    var mapper = new MapperConfiguration(MvcApplication.ConfigureMapper).CreateMapper();
                    var controller = Routed.OutsideRequest(() => new LocationController(new LocationService(mapper, client), null, null, null, null), "AddLocation");

                    // With no Id this is an add. It is saved as an active circle holding one
                    // point.
                    var saved = controller.AddLocation(new LocationViewModel { Title = "North gate", Latitude = "35.7", Longitude = "51.4", Radius = 50 });
                    Assert.Equal("List", Assert.IsType<RedirectToRouteResult>(saved).RouteValues["action"]);
                    Assert.Equal("North gate", service.Added.Title);
                    // The text coordinates become JSON numbers in a one-element array.
                    Assert.Equal("[{\"Latitude\":35.7,\"Longitude\":51.4}]", service.Added.Points);
                    Assert.True(service.Added.IsCircle);
                    Assert.True(service.Added.IsActive);
                    // An add must not also call edit.
                    Assert.Null(service.Edited);

                    // A location with an Id goes to edit instead. It keeps the single-point form
                    // but is not a circle.
                    controller.AddLocation(new LocationViewModel { Id = 4, Title = "Yard", Latitude = "35.1", Longitude = "51.2" });
                    Assert.Equal(4, service.Edited.Id);
                    Assert.Equal("[{\"Latitude\":35.1,\"Longitude\":51.2}]", service.Edited.Points);
                    Assert.False(service.Edited.IsCircle);
                }
            });
        }
    }
}
