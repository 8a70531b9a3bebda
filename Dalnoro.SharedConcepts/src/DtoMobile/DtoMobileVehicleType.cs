/*
 * Pairs a vehicle's numeric id with its title for mobile clients.
 */
namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoMobileVehicleType
    {
        public DtoMobileVehicleType()
        {

        }

        #region Props
        public int VehicleId { get; set; }
        public string Title { get; set; }
        #endregion
    }
}
