/*
 * Converts three kinds of source lists (group caches, handwork records and employee types) into
 * lists of calculation info objects, and declares two small mutable record types for the same
 * partial class. The three mapping methods follow one pattern. Each obtains an output list,
 * returns it untouched for a null or empty input, and otherwise walks the input's struct
 * enumerator. For each element it creates one info object, copies values across through paired
 * getter and setter holder calls, and passes the info with the output list to a final holder call.
 * The methods do not call one another, so they need no particular order.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Singletons
{
    internal sealed partial class PayrollCalculator
    {
        /// <summary>
        /// Builds one NewCalculationGroupDayRelatedInfo per GroupCache in the input. Each source
        /// value is read by one holder call on source and given with info to another holder call.
        /// Many of those values first pass through InstanceHolder11714.Invoke, while the rest go
        /// straight across. For example, a list of three caches yields three info objects, handed
        /// to Sentinel0663 in the list's own order.
        /// </summary>
        private static System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationGroupDayRelatedInfo> MapGroupDayInfos(System.Collections.Generic.List<Dalnoro.Business.Shared.Cache.GroupCache> groupCaches)
        {
            // The output list is obtained before the null check, so callers get back whatever this
            // Invoke returns even when groupCaches is null.
            System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationGroupDayRelatedInfo> result = InstanceHolder1368.Invoke();
            // A null input skips all mapping rather than throwing; only the list from the line
            // above is returned.
            if (groupCaches != null)
            {
                // Given the null check above, an empty list also skips the loop and the
                // try/finally, so an empty input returns the same result as a null one.
                if (System.Linq.Enumerable.Any<Dalnoro.Business.Shared.Cache.GroupCache>((System.Collections.Generic.IEnumerable<Dalnoro.Business.Shared.Cache.GroupCache>)groupCaches))
                {
                    // List<T>.Enumerator is a struct, and the loop below passes it by ref to
                    // advance and read it. A copy passed by value would never move this variable
                    // forward.
                    System.Collections.Generic.List<Dalnoro.Business.Shared.Cache.GroupCache>.Enumerator enumerator = InstanceHolder0666.Call(groupCaches);
                    try
                    {
                        // Each holder call here receives the same enumerator variable by ref,
                        // which keeps the advance and the read of the current element in step.
                        while (StaticHolder1323.Invoke(ref enumerator))
                        {
                            // source is the element at the enumerator's current position and is
                            // only read from within this iteration.
                            Dalnoro.Business.Shared.Cache.GroupCache source = SingletonHolder02621.Invoke(ref enumerator);
                            // target is another reference to the same list as result, so whatever
                            // Sentinel0663 does with target is visible in the returned list.
                            System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationGroupDayRelatedInfo> target = result;
                            // A new info object is created per element, so no values carry over
                            // from one cache to the next.
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationGroupDayRelatedInfo info = InstanceHolder0896.Invoke();
                            SlotHolder148.Call(info, InstanceHolder14026.Call(source));
                            SingletonHolder982.Call(info, SingletonHolder0335.Call(source));
                            // This is the first of the values routed through
                            // InstanceHolder11714.Invoke before being set. The same wrapping
                            // recurs on many later lines, while others, such as the
                            // next-but-three, pass the getter's result directly.
                            Sentinel0336.Call(info, InstanceHolder11714.Invoke(InstanceHolder0742.Call(source)));
                            SingletonHolder05910.Call(info, InstanceHolder11714.Invoke(SingletonHolder0064.Call(source)));
                            Sentinel0532.Call(info, InstanceHolder11714.Invoke(InstanceHolder12319.Call(source)));
                            GroupDaySetter06.Call(info, InstanceHolder11714.Invoke(GroupDayGetter06.Call(source)));
                            GroupDaySetter07.Call(info, SingletonHolder06725.Call(source));
                            InstanceHolder0976.Call(info, InstanceHolder11714.Invoke(Slot0482.Call(source)));
                            Sentinel1315.Call(info, SingletonHolder04528.Call(source));
                            SingletonHolder0555.Call(info, SingletonHolder04316.Call(source));
                            ThetaSlot.Call(info, SingletonHolder14614.Call(source));
                            SingletonSlot014.Call(info, StaticHolder0163.Call(source));
                            InstanceHolder11718.Call(info, InstanceHolder954.Call(source));
                            InstanceHolder0283.Call(info, EmberTablet.Call(source));
                            Marker0593.Call(info, StaticHolder107.Call(source));
                            SingletonHolder03025.Call(info, Holder0785.Call(source));
                            SingletonHolder0784.Call(info, SingletonHolder09716.Call(source));
                            SelfInstanceHolder093.Call(info, InstanceHolder11714.Invoke(SelfInstanceHolder029.Call(source)));
                            Holder1335.Call(info, InstanceHolder11714.Invoke(SingletonMarker070.Call(source)));
                            FlintRail.Call(info, InstanceHolder11714.Invoke(GroupDayGetter20.Call(source)));
                            InstanceHolder04414.Call(info, InstanceHolder11714.Invoke(Marker0093.Call(source)));
                            InstanceHolder746.Call(info, InstanceHolder11714.Invoke(SharedHolder1282.Call(source)));
                            GroupDaySetter23.Call(info, InstanceHolder11714.Invoke(SingletonHolder09218.Call(source)));
                            AcaciaHolder.Call(info, SingletonHolderOneHundredThirtyThree.Call(source));
                            InstanceHolder08519.Call(info, InstanceHolder11714.Invoke(SingletonHolder08615.Call(source)));
                            InstanceHolder1314.Call(info, InstanceHolder11714.Invoke(InstanceHolder13025.Call(source)));
                            Slot028.Call(info, InstanceHolder11714.Invoke(InstanceHolder0407.Call(source)));
                            SingletonHolder04324.Call(info, SingletonSlot008.Call(source));
                            // The info is handed over only after all of its setters have run, so a
                            // holder call that throws mid-element leaves that element unadded.
                            Sentinel0663.Call(target, info);
                        }
                    }
                    finally
                    {
                        // The finally block disposes the enumerator even when a getter or setter
                        // call throws partway through the list.
                        enumerator.Dispose();
                    }
                }
            }
            // The same list object created at the top is returned on every path.
            return result;
        }

        /// <summary>
        /// Maps each NewHandwork to a NewCalculationHandworkInfo in the same way as the group
        /// mapping. Here, though, no value goes through an intermediate conversion call; only four
        /// values are narrowed by casts.
        /// </summary>
        private static System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationHandworkInfo> MapHandworkInfos(System.Collections.Generic.List<Dalnoro.ServiceShared.Dto.Dalnoro.NewHandwork> handworks)
        {
            System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationHandworkInfo> result = SingletonHolder07223.Invoke();
            if (handworks != null)
            {
                if (System.Linq.Enumerable.Any<Dalnoro.ServiceShared.Dto.Dalnoro.NewHandwork>((System.Collections.Generic.IEnumerable<Dalnoro.ServiceShared.Dto.Dalnoro.NewHandwork>)handworks))
                {
                    // As in the group mapping, the struct enumerator is held in a local and passed
                    // by ref so each call advances the same instance.
                    System.Collections.Generic.List<Dalnoro.ServiceShared.Dto.Dalnoro.NewHandwork>.Enumerator enumerator = InstanceHolder03516.Call(handworks);
                    try
                    {
                        while (InstanceHolder05528.Invoke(ref enumerator))
                        {
                            Dalnoro.ServiceShared.Dto.Dalnoro.NewHandwork source = InstanceHolder00512.Invoke(ref enumerator);
                            // target aliases result, so the holder call at the end of the loop
                            // adds to the list this method returns.
                            System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationHandworkInfo> target = result;
                            // A fresh info object per handwork keeps each element's values
                            // separate.
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationHandworkInfo info = SingletonHolder1223.Invoke();
                            SlotHolder017.Call(info, SelfHolder127.Call(source));
                            ServiceHolder034.Call(info, NasturtiumHolder.Call(source));
                            StaticHolder0272.Call(info, InstanceHolder07619.Call(source));
                            HandworkSetter04.Call(info, Sentinel1336.Call(source));
                            Sentinel1118.Call(info, SingletonHolder06830.Call(source));
                            SingletonHolder1514.Call(info, SingletonHolder13117.Call(source));
                            JadeLedger2.Call(info, SingletonHolder02.Call(source));
                            SlotHolder1182.Call(info, SingletonHolder542.Call(source));
                            Holder1435.Call(info, IonNode.Call(source));
                            SingletonHolder12532.Call(info, InstanceHolder172.Call(source));
                            SelfInstanceHolder085.Call(info, SingletonMarker031.Call(source));
                            Holder0633.Call(info, InstanceHolder0306.Call(source));
                            InstanceHolder463.Call(info, SingletonHolder07617.Call(source));
                            Sentinel1218.Call(info, StaticHolder0912.Call(source));
                            SingletonHolder03627.Call(info, SingletonHolder04916.Call(source));
                            SingletonHolder04622.Call(info, InstanceHolder00222.Call(source));
                            InstanceHolder14422.Call(info, InstanceHolder01315.Call(source));
                            SingletonHolder01511.Call(info, SingletonHolder04418.Call(source));
                            // This and the next three lines cast the getter's result to byte
                            // before setting it. The setter therefore receives a narrowed value,
                            // and a source value outside 0 to 255 would not arrive unchanged.
                            SingletonHolder05411.Call(info, (byte)InstanceHolder332.Call(source));
                            SentinelType063.Call(info, (byte)InstanceHolder04027.Call(source));
                            KelpieHolder.Call(info, (byte)InstanceHolder02727.Call(source));
                            HandworkSetter22.Call(info, (byte)SingletonHolder09426.Call(source));
                            SingletonHolder12119.Call(info, Slot084.Call(source));
                            InstanceHolder10735.Call(info, InstanceHolder10128.Call(source));
                            Holder0625.Call(info, StateMarker003.Call(source));
                            SingletonHolder01226.Call(info, ServiceHolder113.Call(source));
                            SingletonHolder1444.Call(info, SingletonHolder08911.Call(source));
                            UskHolder.Call(info, InstanceHolder01015.Call(source));
                            InstanceHolder04026.Call(info, Sentinel0054.Call(source));
                            HandworkSetter30.Call(info, Slot104.Call(source));
                            SingletonHolder14324.Call(info, ClientProfile.Call(source));
                            StateMarker117.Call(info, InstanceHolder00928.Call(source));
                            SentinelType108.Call(info, SingletonHolder11314.Call(source));
                            InstanceHolder14524.Call(info, InstanceHolder14124.Call(source));
                            SingletonHolderOneHundredTwenty.Call(info, InstanceHolder12433.Call(source));
                            InstanceHolder09129.Call(info, Sentinel0232.Call(source));
                            Marker0983.Call(info, Holder0172.Call(source));
                            SingletonHolder14532.Call(info, SelfInstanceHolder067.Call(source));
                            StaticHolder0513.Call(info, InstanceHolder11620.Call(source));
                            SingletonHolder08313.Call(info, HandworkGetter40.Call(source));
                            InstanceHolder0273.Call(info, SingletonHolder02626.Call(source));
                            Sentinel1179.Call(info, SlotHolder0452.Call(source));
                            InstanceHolder04410.Call(info, Fennel.Call(source));
                            TokenHarbor.Call(info, InstanceHolder0537.Call(source));
                            BriskKiln.Call(info, InstanceHolder13936.Call(source));
                            InstanceHolder14211.Call(info, SharedHolder862.Call(source));
                            HandworkSetter47.Call(info, InstanceHolder041.Call(source));
                            Singleton1152.Call(info, SingletonHolder05729.Call(source));
                            // This holder call runs last in the iteration, after every setter, and
                            // receives the aliased output list with the completed info.
                            SingletonHolder0128.Call(target, info);
                        }
                    }
                    finally
                    {
                        // The enumerator is disposed here whether the loop finishes or a mapping
                        // call throws.
                        enumerator.Dispose();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Maps each NewEmpType to a NewCalculationEmpType by copying three values through getter
        /// and setter holder pairs. It uses the same null, empty, enumeration and disposal handling
        /// as the two methods above.
        /// </summary>
        private static System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmpType> MapEmpTypeInfos(System.Collections.Generic.List<Dalnoro.ServiceShared.Dto.Shared.NewEmpType> empTypes)
        {
            // For a null or empty empTypes, this list is returned as obtained.
            System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmpType> result = SingletonHolder01129.Invoke();
            if (empTypes != null)
            {
                if (System.Linq.Enumerable.Any<Dalnoro.ServiceShared.Dto.Shared.NewEmpType>((System.Collections.Generic.IEnumerable<Dalnoro.ServiceShared.Dto.Shared.NewEmpType>)empTypes))
                {
                    System.Collections.Generic.List<Dalnoro.ServiceShared.Dto.Shared.NewEmpType>.Enumerator enumerator = InstanceHolder1114.Call(empTypes);
                    try
                    {
                        while (InstanceHolder09610.Invoke(ref enumerator))
                        {
                            Dalnoro.ServiceShared.Dto.Shared.NewEmpType source = SingletonHolder0636.Invoke(ref enumerator);
                            System.Collections.Generic.List<Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmpType> target = result;
                            // Each employee type gets its own new info object before its three
                            // values are copied in.
                            Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.NewCalculationEmpType info = Holder1204.Invoke();
                            Sentinel1204.Call(info, SingletonHolder06310.Call(source));
                            InletHolder2.Call(info, InstanceHolder02814.Call(source));
                            StaticHolder048.Call(info, InstanceHolder14131.Call(source));
                            // This call receives the output list and the filled info, in input
                            // order, once per element.
                            InstanceHolder139.Call(target, info);
                        }
                    }
                    finally
                    {
                        // The finally block disposes the enumerator on both normal and exceptional
                        // exit.
                        enumerator.Dispose();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This is a mutable pair of a group number and an optional day value. Both fields start at
        /// their defaults (0 and null) until set.
        /// </summary>
        private sealed class CacheEntry
        {
            private short groupNumber;
            /// <summary>
            /// A null here means no day value has been set, which the nullable type keeps distinct
            /// from a set value of 0.
            /// </summary>
            private System.Nullable<short> dayAssignedValue;

            public CacheEntry()
            {
            }

            public short GroupNumber
            {
                get { return groupNumber; }
                set { groupNumber = value; }
            }

            public System.Nullable<short> DayAssignedValue
            {
                get { return dayAssignedValue; }
                set { dayAssignedValue = value; }
            }
        }

        /// <summary>
        /// This is a mutable bag of five per-employee-day values with plain get and set accessors.
        /// The accessors have no validation, so any int, including negatives, is stored as given.
        /// </summary>
        private sealed class EmployeeDayRecord
        {
            private int gTime;
            /// <summary>
            /// The nullable type lets an absent id stay null instead of defaulting to 0, unlike the
            /// other int fields, which read 0 until assigned.
            /// </summary>
            private System.Nullable<int> hospitalProductivityId;
            private int monthOfKhedmat;
            private int hardWorkPercent;
            /// <summary>
            /// Like the other non-nullable fields, this reads 0 until assigned, so a stored 0
            /// cannot be told apart from one never set.
            /// </summary>
            private int unusualTurnShiftTime;

            public EmployeeDayRecord()
            {
            }

            public int GTime
            {
                get { return gTime; }
                set { gTime = value; }
            }

            public System.Nullable<int> HospitalProductivityId
            {
                get { return hospitalProductivityId; }
                set { hospitalProductivityId = value; }
            }

            public int MonthOfKhedmat
            {
                get { return monthOfKhedmat; }
                set { monthOfKhedmat = value; }
            }

            public int HardWorkPercent
            {
                get { return hardWorkPercent; }
                set { hardWorkPercent = value; }
            }

            public int UnusualTurnShiftTime
            {
                get { return unusualTurnShiftTime; }
                set { unusualTurnShiftTime = value; }
            }
        }
    }
}
