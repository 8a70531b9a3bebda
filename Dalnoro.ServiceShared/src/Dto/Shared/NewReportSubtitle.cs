/*
 * Associates a report code with one subtitle string, with no logic attached.
 */
#region using ...

#endregion

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewReportSubtitle
    {
        #region PublicProperties ....
        public int ReportCode { get; set; }

        public string Subtitle { get; set; }

        #endregion
    }
}
