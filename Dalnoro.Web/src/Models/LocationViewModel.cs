/*
 * Describes a location for web views: id, title, active flag, employee numbers allowed there with
 * a count, and an area described by a circle flag, a radius, latitude and longitude strings and a
 * points string. Every property only reads and writes a debugger-hidden field, and several carry
 * column-name tags giving their display labels. No validation or conversion happens in this class.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Support;

namespace Dalnoro.Web.Models
{
    public class LocationViewModel
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int Locations_Id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<int> Authorized_Employee_Nos;

        /// <summary>
        /// Kept separately from Authorized_Employee_Nos, not taken from its length, so the two can
        /// disagree unless the code that fills them sets both.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int Authorized_Employee_Count;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string Title_Text;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool Is_Circle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string Points_Text;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int Radius_Value;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool Is_Active;

        /// <summary>
        /// Coordinates stay as text; nothing here parses them or checks their range.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string Latitude_Value;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string Longitude_Value;

        public int Id { get => Locations_Id; set => Locations_Id = value; }

        public List<int> AuthorizedEmp_Nos { get => Authorized_Employee_Nos; set => Authorized_Employee_Nos = value; }

        [ColumnName("AuthorizedPersonnel")]
        public int AuthorizedEmployeeCount { get => Authorized_Employee_Count; set => Authorized_Employee_Count = value; }

        [ColumnName("PlaceName")]
        public string Title { get => Title_Text; set => Title_Text = value; }

        /// <summary>
        /// Only a flag; nothing here clears Radius or Points to match the shape it picks.
        /// </summary>
        public bool IsCircle { get => Is_Circle; set => Is_Circle = value; }

        /// <summary>
        /// Raw text whose format this class neither parses nor checks.
        /// </summary>
        public string Points { get => Points_Text; set => Points_Text = value; }

        [ColumnName("Radius")]
        public int Radius { get => Radius_Value; set => Radius_Value = value; }

        public bool IsActive { get => Is_Active; set => Is_Active = value; }

        [ColumnName("Latitude")]
        public string Latitude { get => Latitude_Value; set => Latitude_Value = value; }

        [ColumnName("Longitude")]
        public string Longitude { get => Longitude_Value; set => Longitude_Value = value; }
    }
}
