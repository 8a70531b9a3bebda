/*
 * Holds small predicate objects for the data-file component. Each one keeps a captured value in a
 * public field that its method reads on every call. Its method compares the argument with a value
 * taken from that field through a static Invoke accessor. Most of them turn the equality into 1 or
 * 0 and compare that with the Int32 returned by EmbeddedDataReader.ReadInt32. That returned value
 * therefore decides whether the predicate selects matches or non-matches.
 */
using System.Collections.Generic;
using System.Data.Entity;
using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Singletons;
// ReSharper disable RedundantCast
// ReSharper disable CollectionNeverQueried.Local
// ReSharper disable RedundantAssignment
// ReSharper disable once CheckNamespace

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDataFileComponent : Shared.Components.NewBaseComponent
    {
        private sealed partial class DataFileCardFilterOne
        {
            internal bool MatchesCardNumber(CardNumberEnumeration cardNumber)
            {
                // The equality becomes 1 or 0 before the second comparison. If the read value is
                // 1, the method is true when cardNumber equals the file's card number. If it is 0,
                // the method is true when they differ. For any other value the method is always
                // false.
                return (cardNumber == SingletonHolder07623.Invoke(DataFile) ? 1 : 0) == EmbeddedDataReader.ReadInt32(111868);
            }
        }

        private sealed class CardNumberRangeContext
        {
            public NewDataFile DataFile;

            internal bool MatchesCardNumber(CardNumberEnumeration cardNumber)
            {
                // This follows the same pattern as the other card filters, but its read value
                // comes from argument 111872, so its match sense can differ from theirs.
                return (cardNumber == SingletonHolder07623.Invoke(DataFile) ? 1 : 0) == EmbeddedDataReader.ReadInt32(111872);
            }
        }

        private sealed class CardNumberFormatContext
        {
            public NewDataFile DataFile;

            internal bool MatchesCardNumber(CardNumberEnumeration cardNumber)
            {
                return (cardNumber == SingletonHolder07623.Invoke(DataFile) ? 1 : 0) == EmbeddedDataReader.ReadInt32(111876);
            }
        }

        private sealed class AttendanceCardFilterOne
        {
            public NewAttendanceInformation AttendanceInfo;

            internal bool MatchesCardNumber(CardNumberEnumeration cardNumber)
            {
                // The card number to compare comes from the attendance record instead of a data
                // file.
                return (cardNumber == InstanceHolder01328.Invoke(AttendanceInfo) ? 1 : 0) == EmbeddedDataReader.ReadInt32(111880);
            }
        }

        private sealed class AttendanceCardFilterTwo
        {
            public NewAttendanceInformation AttendanceInfo;

            internal bool MatchesCardNumber(CardNumberEnumeration cardNumber)
            {
                return (cardNumber == InstanceHolder01328.Invoke(AttendanceInfo) ? 1 : 0) == EmbeddedDataReader.ReadInt32(111884);
            }
        }

        private sealed class AttendanceListContainsFilter
        {
            public List<NewAttendanceInformation> AttendanceList;

            internal bool ListContains(NewAttendanceInformation attendance)
            {
                // This tests list membership through InstanceHolder01715 rather than comparing a
                // card number. The same 1/0 comparison lets the read value choose between items in
                // the list and items not in it.
                return (InstanceHolder01715.Invoke(AttendanceList, attendance) ? 1 : 0) == EmbeddedDataReader.ReadInt32(111888);
            }
        }

        private sealed class DataFileAttendanceComparer
        {
            public NewAttendanceInformation Attendance;

            internal bool MatchesAttendance(NewDataFile dataFile)
            {
                // One value from the data file is compared directly with one from the attendance
                // record, with no EmbeddedDataReader step, so this is a plain equality test.
                return Marker0392.Invoke(dataFile) == InstanceHolder10311.Invoke(Attendance);
            }
        }

        private sealed class DataFileAttendanceStatusMatch
        {
            public NewAttendanceInformation Attendance;

            internal bool MatchesAttendanceStatus(NewDataFile dataFile)
            {
                // Three pairs are checked in order. The first two only gate the third, and when
                // both gates pass, the third comparison alone gives the result.
                if (DataFileFirstKeyAccessor.Invoke(dataFile) == AttendanceFirstKeyAccessor.Invoke(Attendance))
                {
                    if (InstanceHolder0319.Invoke(dataFile) == InstanceHolder08426.Invoke(Attendance))
                    {
                        return HollowForge2.Invoke(dataFile) == SingletonHolder08326.Invoke(Attendance);
                    }
                }
                // When either gate fails, the read value decides the result: any nonzero Int32
                // gives true and zero gives false.
                return EmbeddedDataReader.ReadInt32(111892) != 0;
            }
        }

        private sealed class DataFileAttendanceMatch
        {
            public NewAttendanceInformation Attendance;

            internal bool MatchesAttendance(NewDataFile dataFile)
            {
                // This is the same comparison as DataFileAttendanceComparer, but it lives in a
                // separate class with its own captured field.
                return Marker0392.Invoke(dataFile) == InstanceHolder10311.Invoke(Attendance);
            }
        }

        private sealed class DataFileStatusMatch
        {
            public NewDataFileAndStatus Status;

            internal bool MatchesStatus(NewDataFile dataFile)
            {
                // The data file's value is compared with one read from a NewDataFileAndStatus
                // entry rather than from an attendance record.
                return Marker0392.Invoke(dataFile) == StaticHolder0683.Invoke(Status);
            }
        }

        private sealed class CardNumberPairFilter
        {
            public CardNumberEnumeration FirstCardNumber;
            public CardNumberEnumeration SecondCardNumber;

            /// <summary>
            /// Each method compares against one stored card number and uses its own read value.
            /// IsFirstCardNumber and IsFirstCardNumberAgain test the same field but return opposite
            /// results if their read values differ.
            /// </summary>
            internal bool IsFirstCardNumber(CardNumberEnumeration cardNumber)
            {
                return (cardNumber == FirstCardNumber ? 1 : 0) == EmbeddedDataReader.ReadInt32(111896);
            }

            internal bool IsSecondCardNumber(CardNumberEnumeration cardNumber)
            {
                return (cardNumber == SecondCardNumber ? 1 : 0) == EmbeddedDataReader.ReadInt32(111900);
            }

            internal bool IsFirstCardNumberAgain(CardNumberEnumeration cardNumber)
            {
                return (cardNumber == FirstCardNumber ? 1 : 0) == EmbeddedDataReader.ReadInt32(111904);
            }
        }

        /// <summary>
        /// The backing type is short, and every listed value lies between 1400 and 1700, well
        /// inside its range of -32768 to 32767.
        /// </summary>
        private enum DeviceTypes : short
        {
            Pw1400 = 1400,
            Pw1410 = 1410,
            Pw1500 = 1500,
            Pw1510 = 1510,
            Pw1520 = 1520,
            Pw1600 = 1600,
            Pw1700 = 1700
        }
    }
}
