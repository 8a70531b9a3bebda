/*
 * Static helpers treat ApplicationEnum as a bit set. GetFullApplicationEnum adds up the values of
 * a range of members. AddAppToCurrentAppList, RemoveAppFromCurrentAppList and HasAllFlags combine,
 * clear and test bits with bitwise operators. The other two methods return fixed members.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;

namespace Dalnoro.Business.Shared.Logic
{
    public static class ApplicationEnumHelpers
    {
        public static ApplicationEnum GetFullApplicationEnum()
        {
            // Starts from LoginAndLogout's value and then adds, using plain addition rather than
            // OR, the value of each member in the range tested below.
            int applicationEnum = (int)ApplicationEnum.LoginAndLogout;

            // Every member whose value lies from DailyMealBooking up to, but not including,
            // Karaj is combined.
            foreach (int currentApp in Enum.GetValues(typeof(ApplicationEnum)))
            {
                if (currentApp >= (int)ApplicationEnum.DailyMealBooking && currentApp < (int)ApplicationEnum.Karaj)
                {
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

        public static int RemoveAppFromCurrentAppList(ApplicationEnum currentApplicationEnum, ApplicationEnum applicationEnumsForRemove)
        {
            // Clears the given bits, for example current 7 and remove 2 give 7 & ~2 = 5. The
            // result comes back as int, not as the enum.
            return (int)currentApplicationEnum & ~(int)applicationEnumsForRemove;
        }

        public static bool HasAllFlags(ApplicationEnum currentApplicationEnum, ApplicationEnum flags)
        {
            // True only when every bit of flags is set in the current value; a zero flags value
            // always gives true, since x & 0 == 0.
            return (currentApplicationEnum & flags) == flags;
        }
    }
}
