/*
 * Describes one survey by id, title, SType, date range, points, registration date and free-text
 * description.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    using System;

    public class SurveyServ
    {
        public int Id { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// SType is a raw byte and is not mapped to an enum here.
        /// </summary>
        public byte SType { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Points { get; set; }
        public DateTime RegisterDate { get; set; }
        public string Description { get; set; }
    }
}
