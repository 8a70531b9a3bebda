/*
 * Identifies a day by its place relative to a calculation interval (before, inside or after) plus
 * an index within that place, and gives it value equality and an ordering. Equality and the hash
 * both use the two properties together, so two separate instances with the same place and index
 * count as equal and hash alike. The ordering ranks the place first: every before-interval day
 * sits below every in-interval day, and those sit below every after-interval day. DayIndex is
 * compared only when both sides share a place. The ordering operators return false whenever either
 * side is null, while == treats two nulls as equal.
 */
using System;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class NewCalculationDayPositionInfo
    {
        #region Constructor
        /// <summary>
        /// Defaults to index zero inside the interval, which the DayIndex comment reads as the
        /// current day.
        /// </summary>
        public NewCalculationDayPositionInfo()
        {
            DayIndex = (0);
            DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
        }
        #endregion


        #region Properties
        /// <summary>
        /// ammount=0  mean current day, amount>0  mean after current day, amount<0  mean before pre day
        /// </summary>
        public int DayIndex { get; set; }

        /// <summary>
        /// day may be one of (prev, next, current) source on the view
        /// </summary>
        public CalculationDayPlaceEnumeration DayPlaceEnumeration { get; set; }
        #endregion



        #region Equals
        public override int GetHashCode()
        {
            // Built from the same two values that Equals compares, so equal instances always hash
            // alike; for example DayIndex 2 gives 46, which is then XORed with the place's numeric
            // value cast to Int16. The result is recomputed on each call from the settable
            // properties.
            return DayIndex*23 ^ (Int16)DayPlaceEnumeration;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Requires an exact runtime type match, so an instance of a derived type never equals
            // a base instance even when the values match.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((NewCalculationDayPositionInfo)obj);
        }

        /// <summary>
        /// Assumes p is not null; the object overload only reaches this point after its null and
        /// type checks.
        /// </summary>
        protected bool Equals(NewCalculationDayPositionInfo p)
        {
            if (DayIndex == p.DayIndex)
            {
                return DayPlaceEnumeration == p.DayPlaceEnumeration;
            }

            return false;
        }


        public static bool operator ==(NewCalculationDayPositionInfo a, NewCalculationDayPositionInfo b)
        {
            // Catches the same instance and also two nulls, so null == null is true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // Casting to object keeps this check from calling this operator again; exactly one
            // null side gives false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            if (a.DayIndex == b.DayIndex)
            {
                return a.DayPlaceEnumeration == b.DayPlaceEnumeration;
            }

            return false;
        }

        public static bool operator !=(NewCalculationDayPositionInfo a, NewCalculationDayPositionInfo b)
        {
            return (!(a == b));
        }



        /// <summary>
        /// True only when a ranks strictly after b: a later place wins outright, and the same place
        /// falls back to DayIndex. Example: a inside the interval at index 0 against b before it at
        /// index 5 gives true, because the place decides first; a and b both inside at index 3
        /// gives false.
        /// </summary>
        public static bool operator >(NewCalculationDayPositionInfo a, NewCalculationDayPositionInfo b)
        {
            var comprationResult = false;

            if (((object)a != null) && ((object)b != null))
            {
                switch (a.DayPlaceEnumeration)
                {
                    // A before-interval day can only exceed another before-interval day, and only
                    // by having a larger index.
                    case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                        if (b.DayPlaceEnumeration == CalculationDayPlaceEnumeration.InBeforeIntervalData
                            && a.DayIndex > b.DayIndex)
                        {
                            comprationResult = true;
                        }

                        break;

                    // An in-interval day beats any before-interval day; against another
                    // in-interval day only the index decides, and against an after-interval day it
                    // stays false.
                    case CalculationDayPlaceEnumeration.InIntervalData:
                        switch (b.DayPlaceEnumeration)
                        {
                            case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                                comprationResult = true;
                                break;

                            case CalculationDayPlaceEnumeration.InIntervalData:
                                if (a.DayIndex > b.DayIndex)
                                {
                                    comprationResult = true;
                                }

                                break;
                        }

                        break;

                    // An after-interval day exceeds every day in the two earlier places, whatever
                    // the indexes.
                    case CalculationDayPlaceEnumeration.InAfterIntervalData:

                        switch (b.DayPlaceEnumeration)
                        {
                            case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                                comprationResult = true;
                                break;

                            case CalculationDayPlaceEnumeration.InIntervalData:
                                comprationResult = true;
                                break;

                            case CalculationDayPlaceEnumeration.InAfterIntervalData:

                                if (a.DayIndex > b.DayIndex)
                                {
                                    comprationResult = true;
                                }

                                break;
                        }


                        break;
                }


            }

            return comprationResult;
        }

        /// <summary>
        /// Mirrors &gt;: true only when a ranks strictly before b, and false for a null side or for
        /// equal positions.
        /// </summary>
        public static bool operator <(NewCalculationDayPositionInfo a, NewCalculationDayPositionInfo b)
        {
            var comprationResult = false;

            if (((object)a != null) && ((object)b != null))
            {
                switch (a.DayPlaceEnumeration)
                {
                    // A before-interval day is below every day in a later place regardless of
                    // index, and below a same-place day only with a smaller index.
                    case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                        switch (b.DayPlaceEnumeration)
                        {
                            case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                                if (a.DayIndex < b.DayIndex)
                                {
                                    comprationResult = true;
                                }
                                break;

                            case CalculationDayPlaceEnumeration.InIntervalData:
                                comprationResult = true;
                                break;

                            case CalculationDayPlaceEnumeration.InAfterIntervalData:
                                comprationResult = true;
                                break;
                        }
                        break;

                    case CalculationDayPlaceEnumeration.InIntervalData:
                        switch (b.DayPlaceEnumeration)
                        {
                            case CalculationDayPlaceEnumeration.InIntervalData:
                                if (a.DayIndex < b.DayIndex)
                                {
                                    comprationResult = true;
                                }

                                break;

                            case CalculationDayPlaceEnumeration.InAfterIntervalData:
                                comprationResult = true;
                                break;
                        }
                        break;

                    // An after-interval day is never below a day in an earlier place, so only the
                    // same-place index check remains.
                    case CalculationDayPlaceEnumeration.InAfterIntervalData:

                        if (b.DayPlaceEnumeration == CalculationDayPlaceEnumeration.InAfterIntervalData) // mean next vs next
                        {
                            if (a.DayIndex < b.DayIndex)
                            {
                                comprationResult = true;
                            }
                        }

                        break;
                }
            }

            return comprationResult;
        }

        /// <summary>
        /// Combines == and &gt;, so two nulls give true but a single null side gives false.
        /// </summary>
        public static bool operator >=(NewCalculationDayPositionInfo a, NewCalculationDayPositionInfo b)
        {
            return (a == b) || (a > b);
        }

        /// <summary>
        /// Same pattern as &gt;=: two nulls give true, and equal place and index give true through
        /// == before &lt; is tried.
        /// </summary>
        public static bool operator <=(NewCalculationDayPositionInfo a, NewCalculationDayPositionInfo b)
        {
            return (a == b) || (a < b);
        }
        #endregion
    }
}
