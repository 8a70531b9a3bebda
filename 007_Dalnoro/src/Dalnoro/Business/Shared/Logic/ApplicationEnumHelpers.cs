using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;

namespace Dalnoro.Business.Shared.Logic
{
    public static class ApplicationEnumHelpers
    {
        public static ApplicationEnum GetFullApplicationEnum()
        {
            int applicationEnum = (int)ApplicationEnum.LoginAndLogout;

            // The loop bounds are enum values, but i is used as a position in the array from
            // Enum.GetValues, which is ordered by value.
            for (int i = (int)ApplicationEnum.DailyMealBooking; i < ((int)ApplicationEnum.Karaj); i++)
            {
                var currentApp = (int)Enum.GetValues(typeof(ApplicationEnum)).GetValue(i);

                if (Enum.IsDefined(typeof(ApplicationEnum), (object)currentApp))
                {
                    // Adding works like OR only while the values are distinct single bits.
                    applicationEnum += currentApp;
                }
            }

            return (ApplicationEnum)applicationEnum;
        }

        public static ApplicationEnum GetDalnoroApplicationEnum()
        {
            return ApplicationEnum.Karaj;
        }

        public static ApplicationEnum GetWorkflowApplicationEnum()
        {
            return ApplicationEnum.KarajWorkflow;
        }

        public static ApplicationEnum AddAppToCurrentAppList(ApplicationEnum currentApplicationEnum, ApplicationEnum newApplicationEnums)
        {
            return currentApplicationEnum | newApplicationEnums;
        }

        /// <summary>
        /// Returns int rather than ApplicationEnum, so callers must cast the result back.
        /// </summary>
        public static int RemoveAppFromCurrentAppList(ApplicationEnum currentApplicationEnum, ApplicationEnum applicationEnumsForRemove)
        {
            return (int)currentApplicationEnum & ~(int)applicationEnumsForRemove;
        }

        public static bool HasAllFlags(ApplicationEnum currentApplicationEnum, ApplicationEnum flags)
        {
            // True when flags is zero, because any value masked with zero equals zero.
            return (currentApplicationEnum & flags) == flags;
        }
    }
}
