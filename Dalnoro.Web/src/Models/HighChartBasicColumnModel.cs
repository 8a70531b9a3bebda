/*
 * Describes a column chart as titles, category labels and a list of named series of numbers.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class HighChartBasicColumnModel
    {
        /// <summary>
        /// Creates nothing, so Categories and Series stay null until set.
        /// </summary>
        public HighChartBasicColumnModel()
        {
        }

        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string YAxisTitle { get; set; }

        public List<string> Categories { get; set; }

        public List<HighChartBasicColumnSeriesModel> Series { get; set; }
    }

    public class HighChartBasicColumnSeriesModel
    {
        public HighChartBasicColumnSeriesModel()
        {
        }

        /// <summary>
        /// Lower-case names stand as they are, so a serializer that keeps member names writes them
        /// unchanged.
        /// </summary>
        public string name { get; set; }

        public List<double> data { get; set; }
    }
}
