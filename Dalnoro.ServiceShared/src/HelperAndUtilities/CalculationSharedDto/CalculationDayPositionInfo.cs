/*
 * Describes a day by an integer index and a place relative to an interval, and gives that pair
 * value equality and an ordering over the before, in and after places handled here. Equals, the
 * hash and the == operator all compare both fields. Ordering compares the place first, ranking
 * InBeforeIntervalData highest, then InIntervalData, then InAfterIntervalData, and compares the
 * index only when both places match. The relational operators return false when either operand is
 * null, while >= and <= still hold for two nulls through ==.
 */
using System;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationDayPositionInfo
    {
        #region Auto Properties

        private Int32 _dayIndex;
        private CalculationDayPlaceEnumeration _dayPlace;

        /// <summary>
        /// A new instance has index -1 in the InAfterIntervalData place, so it orders below every
        /// InAfterIntervalData position whose index is 0 or more.
        /// </summary>
        public CalculationDayPositionInfo()
        {
            _dayIndex = -1;
            _dayPlace=CalculationDayPlaceEnumeration.InAfterIntervalData;
        }

        public Int32 DayIndex
        {
            get { return _dayIndex; }
            set { _dayIndex = value; }
        }

        public CalculationDayPlaceEnumeration DayPlaceEnumeration
        {
            get { return _dayPlace; }
            set { _dayPlace = value; }
        }

        #endregion

        #region Methods Of 'Object' Class

        /// <summary>
        /// Mixes the index, scaled by 397, with the place's numeric value; for example index 2
        /// contributes 794 before the XOR. Both setters change this value, so an instance must not
        /// be mutated while it is a key in a hashed collection.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return (_dayIndex*397) ^ (short) _dayPlace;
        }

        /// <summary>
        /// Requires the exact same runtime type, so a derived instance never equals a base instance
        /// here, then defers to the field comparison below.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            if (obj==null)
                return false;
            if ((object)this==obj)
                return true;
            if (obj.GetType()!=this.GetType())
                return false;
            return Equals((CalculationDayPositionInfo) obj);
        }

        protected Boolean Equals(CalculationDayPositionInfo p)
        {
            if(_dayIndex==p._dayIndex)
                return _dayPlace==p._dayPlace;
            return false;
        }
        #endregion

        #region Methods Of 'Operator

        public static Boolean operator ==(CalculationDayPositionInfo a, CalculationDayPositionInfo b)
        {
            // Casts to object so these reference checks do not re-enter this operator; two nulls
            // or one shared instance are equal, and a single null is not.
            if ((object)a==(object)b)
                return true;
            if ((object)a == null || (object)b == null)
                return false;
            if (a._dayIndex == b._dayIndex)
                return a._dayPlace == b._dayPlace;
            return false;

        }

        public static Boolean operator !=(CalculationDayPositionInfo a, CalculationDayPositionInfo b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Ranks place before index: an InBeforeIntervalData position is greater than any
        /// InIntervalData or InAfterIntervalData one, and InIntervalData is greater than
        /// InAfterIntervalData, so (0, InIntervalData) &gt; (9, InAfterIntervalData).
        /// </summary>
        public static Boolean operator >(CalculationDayPositionInfo a, CalculationDayPositionInfo b)
        {
            Boolean result=false;
            // These null checks use the overloaded != and ==, which compare references first, so a
            // null operand leaves the result false instead of throwing.
            if(a!=null && b!=null)
            {
                switch (a._dayPlace)
                {
                    case CalculationDayPlaceEnumeration.InAfterIntervalData:
                        // An InAfterIntervalData position is greater only than another
                        // InAfterIntervalData position with a smaller index.
                        if(b._dayPlace==CalculationDayPlaceEnumeration.InAfterIntervalData && a._dayIndex>b._dayIndex)
                            result = true;
                        break;
                    case CalculationDayPlaceEnumeration.InIntervalData:
                        switch (b._dayPlace)
                        {
                            case CalculationDayPlaceEnumeration.InAfterIntervalData:
                                result = true;
                                break;
                            case CalculationDayPlaceEnumeration.InIntervalData:
                                if(a._dayIndex>b._dayIndex)
                                result = true;
                                break;
                        }
                        break;
                    case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                        switch (b._dayPlace)
                        {
                            case CalculationDayPlaceEnumeration.InAfterIntervalData:
                                result = true;
                                break;
                            case CalculationDayPlaceEnumeration.InIntervalData:
                                result = true;
                                break;
                            case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                                if(a._dayIndex>b._dayIndex)
                                result = true;
                                break;
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Mirrors &gt; with operands swapped: (9, InAfterIntervalData) &lt; (0, InIntervalData),
        /// and an InBeforeIntervalData position is less only than another InBeforeIntervalData
        /// position with a larger index.
        /// </summary>
        public static Boolean operator <(CalculationDayPositionInfo a, CalculationDayPositionInfo b)
        {
            Boolean result = false;
            if (a!=null && b!=null)
            {
                switch (a._dayPlace)
                {
                    case CalculationDayPlaceEnumeration.InAfterIntervalData:
                        switch (b._dayPlace)
                        {
                            case CalculationDayPlaceEnumeration.InAfterIntervalData:
                                if (a._dayIndex < b._dayIndex)
                                    result = true;
                                break;
                            case CalculationDayPlaceEnumeration.InIntervalData:
                                result = true;
                                break;
                            case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                                result = true;
                                break;
                        }
                        break;
                    case CalculationDayPlaceEnumeration.InIntervalData:
                        switch (b._dayPlace)
                        {
                            case CalculationDayPlaceEnumeration.InAfterIntervalData:
                                // InIntervalData is never less than InAfterIntervalData, so the
                                // result stays false.
                                break;
                            case CalculationDayPlaceEnumeration.InIntervalData:
                                if (a._dayIndex < b._dayIndex)
                                    result = true;
                                break;
                            case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                                result = true;
                                break;
                        }
                        break;
                    case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                        switch (b._dayPlace)
                        {
                            case CalculationDayPlaceEnumeration.InAfterIntervalData:
                                result = false;
                                break;
                            case CalculationDayPlaceEnumeration.InIntervalData:
                                result = false;
                                break;
                            case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                                if (a._dayIndex < b._dayIndex)
                                    result = true;
                                break;
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Built from == and &gt;, so two nulls compare true while one null gives false; for
        /// example (4, InIntervalData) &gt;= (4, InIntervalData) holds through ==.
        /// </summary>
        public static Boolean operator >=(CalculationDayPositionInfo a, CalculationDayPositionInfo b)
        {
            return (a == b || a > b);
        }
        /// <summary>
        /// Same composition with &lt;, so (2, InBeforeIntervalData) &lt;= (5, InBeforeIntervalData)
        /// holds through the index comparison.
        /// </summary>
        public static Boolean operator <=(CalculationDayPositionInfo a, CalculationDayPositionInfo b)
        {
            return (a == b || a < b);
        }
        #endregion
    }
}
