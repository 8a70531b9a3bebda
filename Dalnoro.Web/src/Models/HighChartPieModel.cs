/*
 * Describes a pie chart with titles, categories and series. Each series holds data points that
 * carry a name, a numeric y value and sliced and selected flags.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class HighChartPieModel
    {
        /// <summary>
        /// Nothing is created here, so the lists start null.
        /// </summary>
        public HighChartPieModel()
        {
        }

        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string YAxisTitle { get; set; }

        public List<string> Categories { get; set; }

        public List<HighChartPieSeriesModel> Series { get; set; }
    }

    public class HighChartPieSeriesModel
    {
        public HighChartPieSeriesModel()
        {
        }

        public string name { get; set; }

        /// <summary>
        /// This flag is set per series, apart from the per-point sliced and selected flags.
        /// </summary>
        public bool colorByPoint { get; set; }

        public List<HighChartPieSeriesDataModel> data { get; set; }
    }

    public class HighChartPieSeriesDataModel
    {
        public HighChartPieSeriesDataModel()
        {
        }

        public string name { get; set; }

        public double y { get; set; }

        public bool sliced { get; set; }

        public bool selected { get; set; }
    }
}
