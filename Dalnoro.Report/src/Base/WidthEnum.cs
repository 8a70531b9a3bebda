namespace Dalnoro.Report.Base
{
    /// <summary>
    /// Column widths the reports give their cells, named by their size.
    /// </summary>
    public static class WidthEnum
    {
        public const double s81 = 81;
        public const double s82 = 82;
        public const double s98 = 98;
        public const double s99 = 99;
        public const double s114 = 114;
        public const double s160 = 160;
        public const double s163 = 163;
        public const double s178 = 178;
        public const double s196 = 196;
        public const double s243 = 243;
    }
}
