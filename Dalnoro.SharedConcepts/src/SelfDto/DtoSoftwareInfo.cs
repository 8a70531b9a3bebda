/*
 * Plain bag of software and installation settings, with no logic and no serialization attributes.
 */
namespace Dalnoro.SharedConcepts.SelfDto
{
    public class DtoSoftwareInfo
    {
        public string OrganizationName { get; set; }
        public string IpAddress { get; set; }
        public int CustomerNumber { get; set; }
        public int SerialNumber { get; set; }
        public string ServiceVersion { get; set; }
        public int TypeOfSoftware { get; set; }
        public int Options { get; set; }
        public int RestaurantCount { get; set; }
        public int Port { get; set; }
        public bool IsHolding { get; set; }
        /// <summary>
        /// Kept as a string, not a DateTime, so any parsing or format check falls to the caller.
        /// </summary>
        public string GaurantyDate { get; set; }
    }
}
