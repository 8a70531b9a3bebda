/*
 * Treats ApplicationEnum as a set of bit flags, with independent helpers that combine every
 * defined single-bit value, sum an enum's members, and add, remove or test flags through bitwise
 * operators; no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Resources;
using Dalnoro.SharedConcepts.Dto;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using MD.PersianDateTime;

namespace Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities
{
    public static partial class DalnoroHelper
    {

        public static ApplicationEnum GetFullApplicationEnum()
        {
            int result = 0;
            // Only bits 0 through 11 are probed, so defined values of 4096 or more and multi-bit
            // members are left out; with defined values 1, 2 and 4 the result is 7.
            for (int i = 0; i < 12; i++)
            {
                var value = (int)Math.Pow(2, i);
                if (typeof(ApplicationEnum).IsEnumDefined(value))
                    result += value;
            }
            return (ApplicationEnum)result;
        }


        public static int GetFullEnumValues<T>()
        {
            // Every declared member is summed, so multi-bit or duplicate-valued members are
            // counted again rather than OR-combined.
            return Enum.GetValues(typeof(T)).Cast<T>().Sum(s => Convert.ToInt32(s));
        }

        #region Add Application To Current Application List

        public static ApplicationEnum AddAppToCurrentAppList(ApplicationEnum currentApplicationEnum, ApplicationEnum newApplicationEnums)
        {
            return currentApplicationEnum | newApplicationEnums;
        }
        #endregion

        #region Remove Application from Current Application List
        public static int RemoveAppFromCurrentAppList(ApplicationEnum currentApplicationEnum, ApplicationEnum applicationEnumsForRemove)
        {
            // Clears the removed bits and returns an int, for example 7 & ~2 gives 5.
            return (int)currentApplicationEnum & ~(int)applicationEnumsForRemove;
        }
        #endregion

        #region Has All Flags
        public static bool HasAllFlags(ApplicationEnum currentApplicationEnum, ApplicationEnum flags)
        {
            // An empty flags value always yields true.
            return (currentApplicationEnum & flags) == flags;
        }
        #endregion

    }
}
