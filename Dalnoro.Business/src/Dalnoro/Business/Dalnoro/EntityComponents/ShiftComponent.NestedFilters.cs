/*
 * Holds small predicate classes that test shift rest parts, overtime entries, yearly parameter
 * files and shift cache entries against a stored reference or year. Each class passes the
 * candidate and its own stored field to a Singletons selector and compares the two results. The
 * count variants turn that equality into 1 or 0 and compare it with an integer read from embedded
 * data at a fixed offset.
 */
using System.ComponentModel.DataAnnotations;
using System.Transactions;
using System.Xml.Serialization;
using System.ServiceModel;

using LinqKit;

using Model = Dalnoro.Data;
using Dalnoro.Business.Shared;
using Dalnoro.Business.Shared.Cache;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {
        private sealed partial class RestPartFilter
        {
            internal bool Matches(Model.ShiftRestPart item)
            {
                return Singletons.SlotHolder0923.Selector(item) == Singletons.SlotHolder0923.Selector(Reference);
            }
        }

        private sealed class RestPartCountFilter
        {
            public Model.ShiftRestPart RestPart;

            internal bool CountsMatch(Model.ShiftRestPart item)
            {
                // For example, equal selector values give 1, so this returns true only when the
                // embedded integer is also 1.
                return (Singletons.SlotHolder0923.Selector(item) == Singletons.SlotHolder0923.Selector(RestPart) ? 1 : 0) == Singletons.EmbeddedDataReader.ReadInt32(113592);
            }
        }

        private sealed class OverTimeFilter2
        {
            public Model.ShiftOverTime OverTime;

            internal bool Matches(Model.ShiftOverTime item)
            {
                return Singletons.InstanceHolder1404.Selector(item) == Singletons.InstanceHolder1404.Selector(OverTime);
            }
        }

        private sealed class OverTimeCountFilter
        {
            public Model.ShiftOverTime OverTime;

            internal bool CountsMatch(Model.ShiftOverTime item)
            {
                return (Singletons.InstanceHolder1404.Selector(item) == Singletons.InstanceHolder1404.Selector(OverTime) ? 1 : 0) == Singletons.EmbeddedDataReader.ReadInt32(113596);
            }
        }

        private sealed class ParamYearFilter
        {
            /// <summary>
            /// Both methods compare the selector result with Year directly, so Year must be set
            /// before either is called.
            /// </summary>
            public int Year;

            internal bool MatchesParamFile(Model.ParamFileYearly item)
            {
                return Singletons.InstanceHolder02921.Selector(item) == Year;
            }

            internal bool MatchesShiftCache(ShiftCache item)
            {
                return Singletons.Slot149.Selector(item) == Year;
            }
        }
    }
}
