namespace SelleZo.ServiceShared.Definitions
{


    /// <summary>
    /// Dto log data for enter attendance web api
    /// </summary>
    public class DtoLogDataWebApi
    {
        /// <summary>
        /// Gets or sets the attendance id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Gets or sets the employee number
        /// </summary>
        public string PersonalNumber { get; set; }
        /// <summary>
        /// Gets or sets the attendance date time
        /// </summary>
        public string ServerTimeStamp { get; set; }
        /// <summary>
        /// Gets or sets the attendance direction
        /// </summary>
        public int Direction { get; set; }
    }
}
