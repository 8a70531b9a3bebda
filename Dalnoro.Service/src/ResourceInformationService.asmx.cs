/*
 * Serves shift-number lookups for the resource information service. Each call opens its own
 * DalnoroEntities context, wraps it in a UtilityComponent built with GetSharedParameters(), and
 * passes the "Shifts" and "Shift_No" names to that component.
 */
namespace Dalnoro.Service
{
    #region Namespace

    using global::AutoMapper;
    using Business.Dalnoro.EntityComponents;
    using Common.Predicate;
    using Data;
    using global::ServiceShared.WcfCustomization;
    using MD.PersianDateTime;
    using SharedConcepts.Dto;
    using SharedConcepts.DalnoroDefinitions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    #endregion

    public partial class ResourceInformationService : IResourceInformationService
    {

        #region [- Shift -]

        /// <summary>
        /// گرفتن شماره شیفت بعدی
        /// </summary>
        /// <returns>شماره شیفت بعدی</returns>
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public short ShiftGetNextShiftNumber()
        {
            using (var context = new DalnoroEntities())
            {
                // The component is given the context created just above, and the nested usings
                // dispose the component before that context.
                using (var cmp = new UtilityComponent(context, GetSharedParameters()))
                {
                    // The short type argument makes the returned value match this method's return
                    // type.
                    return cmp.GetNextId<short>("Shifts", "Shift_No");
                }
            }
        }

        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public bool ShiftCheckIdExistent(short id)
        {
            using (var context = new DalnoroEntities())
            {
                using (var cmp = new UtilityComponent(context, GetSharedParameters()))
                {
                    // Uses the same names as ShiftGetNextShiftNumber, so both methods act on the
                    // same values, with id passed as short.
                    return cmp.CheckIdExistent<short>("Shifts", "Shift_No", id);
                }
            }
        }

        #endregion [- Shift -]

        #region [- TimeSheet -]

        #endregion [- TimeSheet -]

        #region [- Calendar -]

        #endregion [- Calendar -]
    }
}
