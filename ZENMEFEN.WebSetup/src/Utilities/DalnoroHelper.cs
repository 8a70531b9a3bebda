using System.Collections.Generic;
using System.ServiceProcess;
using ZENMEFEN.WebSetup.Definitions;

namespace ZENMEFEN.WebSetup.Utilities
{
    public static class DalnoroHelper
    {
        /// <summary>
        /// Add Appdilcation To Current Appdilcation List
        /// </summary>
        public static ObriliaApplicationEnumeration AddAppToCurrentAppList(ObriliaApplicationEnumeration currentApplicationEnum, ObriliaApplicationEnumeration newApplicationEnums)
        {
            return currentApplicationEnum | newApplicationEnums;
        }

        /// <summary>
        /// Remove Appdilcation from Current Appdilcation List
        /// </summary>
        public static int RemoveAppFromCurrentAppList(ObriliaApplicationEnumeration currentApplicationEnum, ObriliaApplicationEnumeration applicationEnumsForRemove)
        {
            return (int)currentApplicationEnum & ~(int)applicationEnumsForRemove;
        }

        /// <summary>
        /// Check if Enum has all parameter
        /// </summary>
        public static bool HasAllFlags(this ObriliaApplicationEnumeration currentApplicationEnum, ObriliaApplicationEnumeration flags)
        {
            return (currentApplicationEnum & flags) == flags;
        }

    }
}
