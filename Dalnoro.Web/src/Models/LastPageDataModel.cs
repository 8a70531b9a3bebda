/*
 * Serializable record of an Id, a sort type, and a date split into separate year, month and day
 * integers.
 */
using System;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LastPageDataModel
    {
        public int Id { get; set; }

        public int SortType { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
    }
}
