/*
 * Maps the current row of a SqlDataReader into the cache objects for a shift and for a shift part.
 * The caller owns the reader, must call Read before each call, and is responsible for closing it;
 * neither method advances or disposes it. ReadShiftCache copies scalar columns into a ShiftCache,
 * then attaches self-shift information that is either shared from a holder or built from extra
 * columns, depending on a flag. ReadShiftPartCache does the same for a smaller set of columns.
 */
using Dalnoro.Business.Shared.Cache;
using System;
using System.Data.SqlClient;

namespace Singletons
{
    internal sealed partial class CacheLoader
    {
        /// <summary>
        /// Every column named here must be present in the result set, or the indexer throws
        /// IndexOutOfRangeException. Convert.ToInt32, ToByte and ToBoolean throw
        /// InvalidCastException on DBNull.Value, so only HpShiftId and Shift_Id may be NULL.
        /// </summary>
        private static ShiftCache ReadShiftCache(SqlDataReader reader)
        {
            var ret = new ShiftCache();

            ret.AddedDay = Convert.ToInt32(reader["AddedDay"]);
            ret.AddedDay5 = Convert.ToInt32(reader["AddedDay5"]);
            ret.AddedDay5Rz = Convert.ToInt32(reader["AddedDay5Rz"]);
            ret.AddedDayRz = Convert.ToInt32(reader["AddedDayRz"]);
            // Convert.ToByte throws OverflowException for values outside 0 to 255; a stored 300,
            // for example, fails the whole row.
            ret.Shift_No = Convert.ToByte(reader["Shift_No"]);
            ret.BShift_No = Convert.ToByte(reader["BShift_No"]);
            ret.HurryTime = Convert.ToInt32(reader["HurryTime"]);
            ret.End_Time = Convert.ToInt32(reader["End_Time"]);
            ret.DelayTime = Convert.ToInt32(reader["DelayTime"]);
            ret.Start_Time = Convert.ToInt32(reader["Start_Time"]);
            ret.AfterOverTimeType = Convert.ToBoolean(reader["AfterOverTimeType"]);
            ret.BranchCode = Convert.ToInt32(reader["BranchCode"]);
            ret.End_Time5 = Convert.ToInt32(reader["End_Time5"]);
            ret.End_Time5Rz = Convert.ToInt32(reader["End_Time5Rz"]);
            ret.End_TimeRz = Convert.ToInt32(reader["End_TimeRz"]);
            ret.Kasr_Bh = Convert.ToInt32(reader["Kasr_Bh"]);
            ret.Kasr_Bh5 = Convert.ToInt32(reader["Kasr_Bh5"]);
            ret.Kasr_Bh5Rz = Convert.ToInt32(reader["Kasr_Bh5Rz"]);
            ret.Kasr_BhRz = Convert.ToInt32(reader["Kasr_BhRz"]);
            ret.Kasr_Bim = Convert.ToInt32(reader["Kasr_Bim"]);
            ret.Kasr_Bim5 = Convert.ToInt32(reader["Kasr_Bim5"]);
            ret.Kasr_Bim5Rz = Convert.ToInt32(reader["Kasr_Bim5Rz"]);
            ret.Kasr_BimRz = Convert.ToInt32(reader["Kasr_BimRz"]);
            ret.Kasr_Gh = Convert.ToInt32(reader["Kasr_Gh"]);
            ret.Kasr_Gh5 = Convert.ToInt32(reader["Kasr_Gh5"]);
            ret.Kasr_Gh5Rz = Convert.ToInt32(reader["Kasr_Gh5Rz"]);
            ret.Kasr_GhRz = Convert.ToInt32(reader["Kasr_GhRz"]);
            ret.MaxAbsS = Convert.ToInt32(reader["MaxAbsS"]);
            ret.MaxAfterOver = Convert.ToInt32(reader["MaxAfterOver"]);
            ret.MaxBainOver = Convert.ToInt32(reader["MaxBainOver"]);
            ret.MaxMorS = Convert.ToInt32(reader["MaxMorS"]);
            ret.MaxPrevOver = Convert.ToInt32(reader["MaxPrevOver"]);
            ret.MaxShiftOver = Convert.ToInt32(reader["MaxShiftOver"]);
            ret.MinAfterOver = Convert.ToInt32(reader["MinAfterOver"]);
            ret.MinBainOver = Convert.ToInt32(reader["MinBainOver"]);
            ret.MinPrevOver = Convert.ToInt32(reader["MinPrevOver"]);
            ret.Shift_Length = Convert.ToInt32(reader["Shift_Length"]);
            ret.Shift_Length5 = Convert.ToInt32(reader["Shift_Length5"]);
            ret.Shift_Length5Rz = Convert.ToInt32(reader["Shift_Length5Rz"]);
            ret.Shift_LengthRz = Convert.ToInt32(reader["Shift_LengthRz"]);
            ret.Shift_Time = Convert.ToInt32(reader["Shift_Time"]);
            ret.Shift_Time5 = Convert.ToInt32(reader["Shift_Time5"]);
            ret.Shift_Time5Rz = Convert.ToInt32(reader["Shift_Time5Rz"]);
            ret.Shift_TimeRz = Convert.ToInt32(reader["Shift_TimeRz"]);
            ret.Shift_Type = Convert.ToByte(reader["Shift_Type"]);
            ret.Start_Time5 = Convert.ToInt32(reader["Start_Time5"]);
            ret.Start_Time5Rz = Convert.ToInt32(reader["Start_Time5Rz"]);
            ret.Start_TimeRz = Convert.ToInt32(reader["Start_TimeRz"]);
            ret.SysActive = Convert.ToBoolean(reader["SysActive"]);
            // A NULL Title does not throw: DBNull converts to an empty string, not null.
            ret.Title = Convert.ToString(reader["Title"]);
            // The NULL check keeps a missing HpShiftId as null instead of failing the conversion;
            // the column is read twice, once to test and once to convert.
            ret.HpShiftId = (reader["HpShiftId"] == DBNull.Value) ? (int?)null : (Convert.ToInt32(reader["HpShiftId"]));
            // A NULL Shift_Id is replaced by StringHolder.StringValue rather than left null, so
            // consumers never see null here.
            ret.Shift_Id = (reader["Shift_Id"] == DBNull.Value) ? StringHolder.StringValue : (Convert.ToString(reader["Shift_Id"]));

            SelfShiftCacheInformation selfShift;
            // When the flag is false, every ShiftCache built here references the one object from
            // SelfShiftCacheInformationHolder.Current, so a change made through one shift is seen
            // by all of them. In that case the Term1 to Term8 and SST columns are not read and the
            // query need not return them.
            if (!SingletonHolder10413.Get())
            {
                selfShift = SelfShiftCacheInformationHolder.Current;
            }
            else
            {
                // When the flag is true, each row gets its own instance, and all nine extra
                // columns become required.
                selfShift = new SelfShiftCacheInformation();
                selfShift.Term1 = Convert.ToBoolean(reader["Term1"]);
                selfShift.Term2 = Convert.ToBoolean(reader["Term2"]);
                selfShift.Term3 = Convert.ToBoolean(reader["Term3"]);
                selfShift.Term4 = Convert.ToBoolean(reader["Term4"]);
                selfShift.Term5 = Convert.ToBoolean(reader["Term5"]);
                selfShift.Term6 = Convert.ToBoolean(reader["Term6"]);
                selfShift.Term7 = Convert.ToBoolean(reader["Term7"]);
                selfShift.Term8 = Convert.ToBoolean(reader["Term8"]);
                // SST is read with ToString, so a NULL value gives an empty string instead of an
                // exception.
                selfShift.SST = reader["SST"].ToString();
            }
            ret.SelfShiftCacheInformation = selfShift;

            // These three columns are read after the branch, so they are required whichever way
            // the flag goes.
            ret.Prev_BNOver = Convert.ToInt32(reader["Prev_BNOver"]);
            ret.Bain_BNOver = Convert.ToInt32(reader["Bain_BNOver"]);
            ret.After_BNOver = Convert.ToInt32(reader["After_BNOver"]);

            return ret;
        }

        /// <summary>
        /// All seven columns must be present and non-NULL; DayType and Shift_No go through
        /// Convert.ToByte and are therefore limited to 0 to 255.
        /// </summary>
        private static ShiftPartCacheInformation ReadShiftPartCache(SqlDataReader reader)
        {
            var ret = new ShiftPartCacheInformation();

            ret.DayType = Convert.ToByte(reader["DayType"]);
            ret.Start_Time = Convert.ToInt32(reader["Start_Time"]);
            ret.DelayTime = Convert.ToInt32(reader["DelayTime"]);
            ret.End_Time = Convert.ToInt32(reader["End_Time"]);
            ret.HurryTime = Convert.ToInt32(reader["HurryTime"]);
            ret.Id = Convert.ToInt32(reader["Id"]);
            ret.Shift_No = Convert.ToByte(reader["Shift_No"]);

            return ret;
        }
    }
}
