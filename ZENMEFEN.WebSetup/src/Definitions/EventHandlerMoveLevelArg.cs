using System;

namespace ZENMEFEN.WebSetup.Definitions
{
    /// <summary>
    /// Carries the wizard pages before and after the page that raised the move, and its direction.
    /// </summary>
    public class EventHandlerMoveLevelArg : EventArgs
    {
        public EnumLevelSetup LevelPreviousSetup { get; set; }

        public EnumLevelSetup LevelNextSetup { get; set; }

        public bool IsNext { get; set; }
    }
}
