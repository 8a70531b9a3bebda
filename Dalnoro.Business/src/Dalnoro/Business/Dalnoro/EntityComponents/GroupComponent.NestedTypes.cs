/*
 * Nested helpers for GroupComponent: a comparer that checks whether a shift format's Persian date
 * matches its stored Date, and two classes that each wrap one mutable int.
 */
using System;
using System.ServiceModel;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.CustomRoutine;
using MD.PersianDateTime;
using System.Linq.Expressions;
using System.ServiceModel.Channels;
using System.Diagnostics.Contracts;
using Dalnoro.ServiceShared;
using Singletons;
using Dalnoro.ExternalResouces;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class GroupComponent : BaseComponent
    {
        private sealed partial class PersianDateComparer
        {
            internal bool Matches(GrpShiftStandardFormat format)
            {
                // The result goes into a local because GetDateValue takes a ref argument, which
                // must be a variable, not a method result.
                PersianDateTime shiftDate = Holder0915.GetShiftDate(format);
                return InstanceHolder07712.AreEqual(InstanceHolder343.GetDateValue(ref shiftDate), InstanceHolder343.GetDateValue(ref Date));
            }
        }

        private sealed class CountState
        {
            /// <summary>
            /// Being a class field, every holder of the same instance sees each change.
            /// </summary>
            public int Count;
        }

        private sealed class CurrentUserGroupNumberFilter
        {
            public int Index;
        }
    }
}
