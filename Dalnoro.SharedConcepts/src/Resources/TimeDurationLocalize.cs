namespace Dalnoro.SharedConcepts.Localization
{
    /// <summary>Labels of time durations, read from TimeDurationLocalize.resx.</summary>
    public class TimeDurationLocalize
    {
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first use. Two threads racing here may each build one,
                // and the last assignment is kept.
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Dalnoro.SharedConcepts.Localization.TimeDurationLocalize", typeof(TimeDurationLocalize).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// A null Culture makes lookups use the current UI culture.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static string CardexDay
        {
            get { return ResourceManager.GetString("CardexDay", Culture); }
        }
    }
}
