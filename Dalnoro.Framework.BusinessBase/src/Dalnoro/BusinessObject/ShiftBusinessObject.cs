/*
 * Builds T-SQL command text for a shift and its part, rest-part and overtime child rows, and runs
 * two stored procedures that check whether a shift can be deleted and renumber it. The Get…Command
 * methods only format text: every value goes through ToSqlValue and is dropped into a fixed
 * template with string.Format, and the caller must execute the returned string. Inserts and
 * updates write the parent Shifts row first and then append child commands, so one string carries
 * the whole change. CanDeleteShift and ChangeShiftNumber open their own SqlConnection from the
 * Entity Framework context's connection string and call procedures through Dapper.
 */
using ServiceShared.EntityFrameworkBase;
using System.Data.Entity;
using Dalnoro.Data;
using System;
using System.Text;
using Dapper;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Dalnoro.Common;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// Shift rows are keyed by an int shift number. Child rows here are written with the parent's
    /// Shift_No rather than any number stored on the child.
    /// </summary>
    public class ShiftBusinessObject : BaseBusinessObject<Shift, int>
    {
        /// <summary>
        /// The context is passed to the base class, and the two stored-procedure methods later read
        /// its connection string through Context.
        /// </summary>
        public ShiftBusinessObject(DbContext context) : base(context) { }

        /// <summary>
        /// Reports Shift_No as the key column to the base class. The same column is the WHERE key
        /// in the update and delete templates below.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "Shift_No"; }
        }

        #region Manual Procedures

        /// <summary>
        /// Returns one string holding the Shifts insert followed by one insert per child row. The
        /// child inserts carry no Id, so the child keys must come from the database side.
        /// </summary>
        public string GetInsertCommandForShift(Shift shiftForInsert)
        {
            var sbuilder = new StringBuilder();
            // The template has 52 placeholders, {0} to {51}, and Shift_No is passed twice: first
            // for Shift_No and again last for BShift_No. For a shift numbered 12, both {0} and
            // {51} become the ToSqlValue form of 12. Adding or moving a column means keeping this
            // argument order and the template's column list in step, or values land in the wrong
            // columns. A placeholder with no matching argument throws FormatException.
            sbuilder.AppendFormat(INSERT_INTO_SHIFTS_COMMAND_TEXT, shiftForInsert.Shift_No.ToSqlValue(),
                shiftForInsert.Title.ToSqlValue(),
                shiftForInsert.Shift_Id.ToSqlValue(),
                shiftForInsert.HpShiftId.ToSqlValue(),
                shiftForInsert.Shift_Type.ToSqlValue(),
                shiftForInsert.DelayTime.ToSqlValue(),
                shiftForInsert.HurryTime.ToSqlValue(),
                shiftForInsert.MaxShiftOver.ToSqlValue(),
                shiftForInsert.MaxAbsS.ToSqlValue(),
                shiftForInsert.MaxMorS.ToSqlValue(),
                shiftForInsert.Start_Time.ToSqlValue(),
                shiftForInsert.Start_Time5.ToSqlValue(),
                shiftForInsert.Start_TimeRz.ToSqlValue(),
                shiftForInsert.Start_Time5Rz.ToSqlValue(),
                shiftForInsert.End_Time.ToSqlValue(),
                shiftForInsert.End_Time5.ToSqlValue(),
                shiftForInsert.End_TimeRz.ToSqlValue(),
                shiftForInsert.End_Time5Rz.ToSqlValue(),
                shiftForInsert.AddedDay.ToSqlValue(),
                shiftForInsert.AddedDay5.ToSqlValue(),
                shiftForInsert.AddedDayRz.ToSqlValue(),
                shiftForInsert.AddedDay5Rz.ToSqlValue(),
                shiftForInsert.Shift_Time.ToSqlValue(),
                shiftForInsert.Shift_Time5.ToSqlValue(),
                shiftForInsert.Shift_TimeRz.ToSqlValue(),
                shiftForInsert.Shift_Time5Rz.ToSqlValue(),
                shiftForInsert.Shift_Length.ToSqlValue(),
                shiftForInsert.Shift_Length5.ToSqlValue(),
                shiftForInsert.Shift_LengthRz.ToSqlValue(),
                shiftForInsert.Shift_Length5Rz.ToSqlValue(),
                shiftForInsert.Kasr_Gh.ToSqlValue(),
                shiftForInsert.Kasr_Gh5.ToSqlValue(),
                shiftForInsert.Kasr_GhRz.ToSqlValue(),
                shiftForInsert.Kasr_Gh5Rz.ToSqlValue(),
                shiftForInsert.Kasr_Bh.ToSqlValue(),
                shiftForInsert.Kasr_Bh5.ToSqlValue(),
                shiftForInsert.Kasr_BhRz.ToSqlValue(),
                shiftForInsert.Kasr_Bh5Rz.ToSqlValue(),
                shiftForInsert.Kasr_Bim.ToSqlValue(),
                shiftForInsert.Kasr_Bim5.ToSqlValue(),
                shiftForInsert.Kasr_BimRz.ToSqlValue(),
                shiftForInsert.Kasr_Bim5Rz.ToSqlValue(),
                shiftForInsert.MaxPrevOver.ToSqlValue(),
                shiftForInsert.MaxBainOver.ToSqlValue(),
                shiftForInsert.MaxAfterOver.ToSqlValue(),
                shiftForInsert.MinPrevOver.ToSqlValue(),
                shiftForInsert.MinBainOver.ToSqlValue(),
                shiftForInsert.MinAfterOver.ToSqlValue(),
                shiftForInsert.BranchCode.ToSqlValue(),
                shiftForInsert.SysActive.ToSqlValue(),
                shiftForInsert.AfterOverTimeType.ToSqlValue(),
                shiftForInsert.Shift_No.ToSqlValue()
                );

            // Each child loop runs only when the helper check passes for that collection, so a
            // shift with no parts yields just the Shifts insert.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(shiftForInsert.ShiftParts))
            {
                foreach (var sPart in shiftForInsert.ShiftParts)
                {
                    // The part's Shift_No is taken from shiftForInsert, not from sPart, so every
                    // part is tied to the shift being inserted whatever its own field holds.
                    sbuilder.AppendFormat(INSERT_INTO_SHIFTPERTS_COMMAND_TEXT, shiftForInsert.Shift_No.ToSqlValue(),
                        sPart.DayType.ToSqlValue(),
                        sPart.Start_Time.ToSqlValue(),
                        sPart.End_Time.ToSqlValue(),
                        sPart.DelayTime.ToSqlValue(),
                        sPart.HurryTime.ToSqlValue());
                }
            }

            // Rest parts follow the same pattern with four values, day type plus start and end,
            // and no delay or hurry times.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(shiftForInsert.ShiftRestParts))
            {
                foreach (var rPart in shiftForInsert.ShiftRestParts)
                {
                    sbuilder.AppendFormat(INSERT_INTO_SHIFT_REST_PERTS_COMMAND_TEXT, shiftForInsert.Shift_No.ToSqlValue(),
                        rPart.DayType.ToSqlValue(),
                        rPart.Start_Time.ToSqlValue(),
                        rPart.End_Time.ToSqlValue());
                }
            }

            // Overtime rows are appended after parts and rest parts. The child commands come after
            // the parent insert so their Shift_No refers to a row written earlier in the same
            // text.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(shiftForInsert.ShiftOverTimes))
            {
                foreach (var overTime in shiftForInsert.ShiftOverTimes)
                {
                    // The six arguments match the template's column order: Shift_No, StartTime,
                    // AddedDay, EndTime, EndAddedDay, Mojaz.
                    sbuilder.AppendFormat(INSERT_INTO_SHIFTOVERTIME_COMMAND_TEXT,
                                shiftForInsert.Shift_No.ToSqlValue(),
                                overTime.StartTime.ToSqlValue(),
                                overTime.AddedDay.ToSqlValue(),
                                overTime.EndTime.ToSqlValue(),
                                overTime.EndAddedDay.ToSqlValue(),
                                overTime.Mojaz.ToSqlValue());
                }
            }

            // Nothing is executed here; the string is returned for the caller to run.
            return sbuilder.ToString();
        }


        /// <summary>
        /// The caller sorts child rows into inserted, edited and deleted lists, and this method
        /// turns each list into matching commands. Any list may be passed as it is; the loops only
        /// run when the helper check passes for that list.
        /// </summary>
        public string GetUpdateCommandForShiftDalnoroInfo(Shift shiftForUpdate,
                                                    List<ShiftPart> insertedShiftPart,
                                                    List<ShiftPart> editededShiftPart,
                                                    List<ShiftPart> deletedShiftPart,
                                                    List<ShiftRestPart> insertedShiftRestPart,
                                                    List<ShiftRestPart> editedShiftRestPart,
                                                    List<ShiftRestPart> deletedShiftRestPart,
                                                    List<ShiftOverTime> insertedShiftOverTime,
                                                    List<ShiftOverTime> editedShiftOverTime,
                                                    List<ShiftOverTime> deletedShiftOverTime)
        {
            var sbuilder = new StringBuilder();
            // The update template has 51 placeholders. Shift_No is the last argument and fills
            // only the WHERE clause, so the shift number itself is never changed here;
            // ChangeShiftNumber handles renumbering. The remaining arguments follow the insert's
            // order minus the leading Shift_No.
            sbuilder.AppendFormat(UPDATE_SHIFTS_COMMAND_TEXT,
                shiftForUpdate.Title.ToSqlValue(),
                shiftForUpdate.Shift_Id.ToSqlValue(),
                shiftForUpdate.HpShiftId.ToSqlValue(),
                shiftForUpdate.Shift_Type.ToSqlValue(),
                shiftForUpdate.DelayTime.ToSqlValue(),
                shiftForUpdate.HurryTime.ToSqlValue(),
                shiftForUpdate.MaxShiftOver.ToSqlValue(),
                shiftForUpdate.MaxAbsS.ToSqlValue(),
                shiftForUpdate.MaxMorS.ToSqlValue(),
                shiftForUpdate.Start_Time.ToSqlValue(),
                shiftForUpdate.Start_Time5.ToSqlValue(),
                shiftForUpdate.Start_TimeRz.ToSqlValue(),
                shiftForUpdate.Start_Time5Rz.ToSqlValue(),
                shiftForUpdate.End_Time.ToSqlValue(),
                shiftForUpdate.End_Time5.ToSqlValue(),
                shiftForUpdate.End_TimeRz.ToSqlValue(),
                shiftForUpdate.End_Time5Rz.ToSqlValue(),
                shiftForUpdate.AddedDay.ToSqlValue(),
                shiftForUpdate.AddedDay5.ToSqlValue(),
                shiftForUpdate.AddedDayRz.ToSqlValue(),
                shiftForUpdate.AddedDay5Rz.ToSqlValue(),
                shiftForUpdate.Shift_Time.ToSqlValue(),
                shiftForUpdate.Shift_Time5.ToSqlValue(),
                shiftForUpdate.Shift_TimeRz.ToSqlValue(),
                shiftForUpdate.Shift_Time5Rz.ToSqlValue(),
                shiftForUpdate.Shift_Length.ToSqlValue(),
                shiftForUpdate.Shift_Length5.ToSqlValue(),
                shiftForUpdate.Shift_LengthRz.ToSqlValue(),
                shiftForUpdate.Shift_Length5Rz.ToSqlValue(),
                shiftForUpdate.Kasr_Gh.ToSqlValue(),
                shiftForUpdate.Kasr_Gh5.ToSqlValue(),
                shiftForUpdate.Kasr_GhRz.ToSqlValue(),
                shiftForUpdate.Kasr_Gh5Rz.ToSqlValue(),
                shiftForUpdate.Kasr_Bh.ToSqlValue(),
                shiftForUpdate.Kasr_Bh5.ToSqlValue(),
                shiftForUpdate.Kasr_BhRz.ToSqlValue(),
                shiftForUpdate.Kasr_Bh5Rz.ToSqlValue(),
                shiftForUpdate.Kasr_Bim.ToSqlValue(),
                shiftForUpdate.Kasr_Bim5.ToSqlValue(),
                shiftForUpdate.Kasr_BimRz.ToSqlValue(),
                shiftForUpdate.Kasr_Bim5Rz.ToSqlValue(),
                shiftForUpdate.MaxPrevOver.ToSqlValue(),
                shiftForUpdate.MaxBainOver.ToSqlValue(),
                shiftForUpdate.MaxAfterOver.ToSqlValue(),
                shiftForUpdate.MinPrevOver.ToSqlValue(),
                shiftForUpdate.MinBainOver.ToSqlValue(),
                shiftForUpdate.MinAfterOver.ToSqlValue(),
                shiftForUpdate.BranchCode.ToSqlValue(),
                shiftForUpdate.SysActive.ToSqlValue(),
                shiftForUpdate.AfterOverTimeType.ToSqlValue(),
                shiftForUpdate.Shift_No.ToSqlValue()
                );

            // Commands are appended in a fixed order: parent update, then child inserts, then
            // child edits, then child deletes. Rows are matched by Id, so an edit or delete only
            // affects rows that already exist when its command runs.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(insertedShiftPart))
            {
                foreach (var shiftPart in insertedShiftPart)
                {
                    sbuilder.AppendFormat(INSERT_INTO_SHIFTPERTS_COMMAND_TEXT,
                        shiftForUpdate.Shift_No.ToSqlValue(),
                        shiftPart.DayType.ToSqlValue(),
                        shiftPart.Start_Time.ToSqlValue(),
                        shiftPart.End_Time.ToSqlValue(),
                        shiftPart.DelayTime.ToSqlValue(),
                        shiftPart.HurryTime.ToSqlValue());
                }
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(insertedShiftRestPart))
            {
                foreach (var shiftRestPart in insertedShiftRestPart)
                {
                    sbuilder.AppendFormat(INSERT_INTO_SHIFT_REST_PERTS_COMMAND_TEXT,
                        shiftForUpdate.Shift_No.ToSqlValue(),
                        shiftRestPart.DayType.ToSqlValue(),
                        shiftRestPart.Start_Time.ToSqlValue(),
                        shiftRestPart.End_Time.ToSqlValue());
                }
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(insertedShiftOverTime))
            {
                foreach (var shiftOverTime in insertedShiftOverTime)
                {
                    sbuilder.AppendFormat(INSERT_INTO_SHIFTOVERTIME_COMMAND_TEXT,
                        shiftForUpdate.Shift_No.ToSqlValue(),
                        shiftOverTime.StartTime.ToSqlValue(),
                        shiftOverTime.AddedDay.ToSqlValue(),
                        shiftOverTime.EndTime.ToSqlValue(),
                        shiftOverTime.EndAddedDay.ToSqlValue(),
                        shiftOverTime.Mojaz.ToSqlValue());
                }
            }

            // Edited children are matched by their own Id, and Shift_No is rewritten from the
            // parent. A part that held another shift's number would be moved to this shift.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(editededShiftPart))
            {
                foreach (var shiftPart in editededShiftPart)
                {
                    // Seven arguments: the six column values, then the part's Id at {6} for the
                    // WHERE clause. The Id must be the row's existing key, or the update matches
                    // nothing.
                    sbuilder.AppendFormat(UPDATE_SHIFTPARTS_COMMAND_TEXT,
                        shiftForUpdate.Shift_No.ToSqlValue(),
                        shiftPart.DayType.ToSqlValue(),
                        shiftPart.Start_Time.ToSqlValue(),
                        shiftPart.End_Time.ToSqlValue(),
                        shiftPart.DelayTime.ToSqlValue(),
                        shiftPart.HurryTime.ToSqlValue(),
                        shiftPart.Id.ToSqlValue());
                }
            }
            
            if (CollectionHelper.IsCollectionNotNullOrEmpty(editedShiftRestPart))
            {
                foreach (var shiftRestPart in editedShiftRestPart)
                {
                    sbuilder.AppendFormat(UPDATE_SHIFT_REST_PARTS_COMMAND_TEXT,
                        shiftForUpdate.Shift_No.ToSqlValue(),
                        shiftRestPart.DayType.ToSqlValue(),
                        shiftRestPart.Start_Time.ToSqlValue(),
                        shiftRestPart.End_Time.ToSqlValue(),
                        shiftRestPart.Id.ToSqlValue());
                }
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(editedShiftOverTime))
            {
                foreach (var shiftOverTime in editedShiftOverTime)
                {
                    sbuilder.AppendFormat(UPDATE_SHIFT_OVERTIMES_COMMAND_TEXT,
                        shiftForUpdate.Shift_No.ToSqlValue(),
                        shiftOverTime.StartTime.ToSqlValue(),
                        shiftOverTime.AddedDay.ToSqlValue(),
                        shiftOverTime.EndTime.ToSqlValue(),
                        shiftOverTime.EndAddedDay.ToSqlValue(),
                        shiftOverTime.Mojaz.ToSqlValue(),
                        shiftOverTime.Id.ToSqlValue());
                }
            }

            // Deletes use only each child's Id; the parent shift number plays no part, so any row
            // with that Id in the table is removed.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(deletedShiftPart))
            {
                foreach (var shiftPart in deletedShiftPart)
                {
                    // string.Format followed by Append gives the same text as AppendFormat with
                    // these arguments.
                    sbuilder.Append(string.Format(DELETE_SHIFTPARTS_COMMAND_TEXT, shiftPart.Id.ToSqlValue()));
                }
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(deletedShiftRestPart))
            {
                foreach (var shiftRestPart in deletedShiftRestPart)
                {
                    sbuilder.Append(string.Format(DELETE_SHIFT_REST_PARTS_COMMAND_TEXT, shiftRestPart.Id.ToSqlValue()));
                }
            }

            if (CollectionHelper.IsCollectionNotNullOrEmpty(deletedShiftOverTime))
            {
                foreach (var shiftOverTime in deletedShiftOverTime)
                {
                    sbuilder.Append(string.Format(DELETE_SHIFT_OVERTIMES_COMMAND_TEXT, shiftOverTime.Id.ToSqlValue()));
                }
            }
            // The string may hold just the parent update when every child list was null or empty.
            return sbuilder.ToString();
        }
        
        /// <summary>
        /// Produces a delete of the Shifts row only. No child-table delete is part of this text, so
        /// child rows are left to whatever the caller or the database does.
        /// </summary>
        public string GetDeleteCommandForShift(int shiftNumber)
        {
            return string.Format(DELETE_SHIFTS_COMMAND_TEXT, shiftNumber.ToSqlValue());
        }

        /// <summary>
        /// Runs the can-delete procedure for one shift number and maps its first result row to
        /// ShiftCanDeleteResult. Dapper's QueryFirst throws if the procedure returns no rows.
        /// </summary>
        public global::Dalnoro.Framework.BusinessBase.Dalnoro.Dto.ShiftCanDeleteResult CanDeleteShift(int shiftNo)
        {
            // A separate SqlConnection is built from the context's connection string. It is opened
            // by Dapper for the call and disposed when the using block ends, apart from the EF
            // context's own connection.
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The anonymous object's property names become the procedure's parameter names, so
                // renaming a property changes which parameter it binds to. The five string values
                // are fixed for shifts and match those in ChangeShiftNumber.
                return connection.QueryFirst<global::Dalnoro.Framework.BusinessBase.Dalnoro.Dto.ShiftCanDeleteResult>(CAN_DELETE_PROCEDURE_NAME,
                    new
                    {
                        Id = shiftNo,
                        FacilityPrefix = "Sh",
                        FacilityTable = "D",
                        DependencyTable = "D",
                        PrimaryColumn = "Sh",
                        DependencyColumn = "Sh"
                    },
                    commandType: CommandType.StoredProcedure);
            }
        }


        /// <summary>
        /// Asks the change-number procedure to move a shift from oldShiftNo to newShiftNo. Nothing
        /// is returned and the result of Execute is discarded; any error comes back as an
        /// exception.
        /// </summary>
        public void ChangeShiftNumber(int oldShiftNo, int newShiftNo, bool deactiveShift)
        {
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // deactiveShift is sent as the parameter named Type. The other fixed strings are
                // the same as in CanDeleteShift, so both calls describe the shift table to the
                // procedures in the same way.
                connection.Execute(CHANGE_NUMBER_PROCEDURE_NAME,
                    new
                    {
                        Id = oldShiftNo,
                        NewId = newShiftNo,
                        Type = deactiveShift,
                        FacilityPrefix = "Sh",
                        FacilityTable = "D",
                        DependencyTable = "D",
                        PrimaryColumn = "Sh",
                        DependencyColumn = "Sh"
                    },
                    commandType: CommandType.StoredProcedure);
            }
        }

        #endregion

        #region Commands
        /// <summary>
        /// Column list and VALUES list pair by position. Shift_No at {0} and BShift_No at {51} both
        /// receive the shift number in GetInsertCommandForShift. Placeholders hold no quotes, so
        /// any quoting of text or dates must come from ToSqlValue.
        /// </summary>
        private const string INSERT_INTO_SHIFTS_COMMAND_TEXT =
			@"INSERT INTO Shifts			
(					
	 Shift_No			
	, Title				
	, Shift_Id			
	, HpShiftId			
	, Shift_Type		
	, DelayTime			
	, HurryTime			
	, MaxShiftOver		
	, MaxAbsS			
	, MaxMorS			
	, Start_Time		
	, Start_Time5		
	, Start_TimeRz		
	, Start_Time5Rz		
	, End_Time			
	, End_Time5			
	, End_TimeRz		
	, End_Time5Rz		
	, AddedDay			
	, AddedDay5			
	, AddedDayRz		
	, AddedDay5Rz		
	, Shift_Time		
	, Shift_Time5		
	, Shift_TimeRz		
	, Shift_Time5Rz		
	, Shift_Length		
	, Shift_Length5		
	, Shift_LengthRz	
	, Shift_Length5Rz	
	, Kasr_Gh			
	, Kasr_Gh5			
	, Kasr_GhRz			
	, Kasr_Gh5Rz		
	, Kasr_Bh			
	, Kasr_Bh5			
	, Kasr_BhRz			
	, Kasr_Bh5Rz		
	, Kasr_Bim			
	, Kasr_Bim5			
	, Kasr_BimRz		
	, Kasr_Bim5Rz		
	, MaxPrevOver		
	, MaxBainOver		
	, MaxAfterOver		
	, MinPrevOver		
	, MinBainOver		
	, MinAfterOver		
	, BranchCode		
	, SysActive			
	, AfterOverTimeType	
	, BShift_No         
)						
VALUES				
(					
	 {0}				
	, {1}				
	, {2}				
	, {3}				
	, {4}				
	, {5}				
	, {6}				
	, {7}				
	, {8}				
	, {9}				
	, {10}				
	, {11}				
	, {12}				
	, {13}				
	, {14}				
	, {15}				
	, {16}				
	, {17}				
	, {18}				
	, {19}				
	, {20}				
	, {21}				
	, {22}				
	, {23}				
	, {24}				
	, {25}				
	, {26}				
	, {27}				
	, {28}				
	, {29}				
	, {30}				
	, {31}				
	, {32}				
	, {33}				
	, {34}				
	, {35}				
	, {36}				
	, {37}				
	, {38}				
	, {39}				
	, {40}				
	, {41}				
	, {42}				
	, {43}				
	, {44}				
	, {45}				
	, {46}				
	, {47}				
	, {48}				
	, {49}				
	, {50}				
	, {51}				
)					";

        /// <summary>
        /// Six values in the order Shift_No, DayType, Start_Time, End_Time, DelayTime, HurryTime.
        /// The Id column is not listed, so its value is not set by this text.
        /// </summary>
        private const string INSERT_INTO_SHIFTPERTS_COMMAND_TEXT =
			@"INSERT INTO ShiftParts	
(					
	 Shift_No			
	, DayType			
	, Start_Time		
	, End_Time			
	, DelayTime			
	, HurryTime			
)					
VALUES				
(					
	 {0}				
	, {1}				
	, {2}				
	, {3}				
	, {4}				
	, {5}				
)";

        /// <summary>
        /// Used by both the insert and update builders with the same six-argument order. Id is left
        /// out as in the other child inserts.
        /// </summary>
        private const string INSERT_INTO_SHIFTOVERTIME_COMMAND_TEXT =
@"INSERT INTO ShiftOverTimes	
(						
	Shift_No				
	, StartTime				
	, AddedDay				
	, EndTime				
	, EndAddedDay			
	, Mojaz					
)						
VALUES					
(						
	 {0}					
	, {1}					
	, {2}					
	, {3}					
	, {4}					
	, {5}					
)";

        /// <summary>
        /// Four placeholders; callers pass the parent's Shift_No, then the rest part's day type,
        /// start and end.
        /// </summary>
        private const string INSERT_INTO_SHIFT_REST_PERTS_COMMAND_TEXT =
			@"INSERT INTO ShiftRestParts	
(						
	Shift_No				
	, DayType				
	, Start_Time			
	, End_Time				
)						
VALUES					
(						
	 {0}					
	, {1}					
	, {2}					
	, {3}					
)";

        /// <summary>
        /// Every column except Shift_No is set from {0} to {49}, and {50} selects the row. The
        /// shift number stays out of the SET list, so this command cannot renumber a shift.
        /// </summary>
        private const string UPDATE_SHIFTS_COMMAND_TEXT =
		@"UPDATE Shifts						
 SET								
		Title = {0}					
		, Shift_Id = {1}			
		, HpShiftId = {2}			
		, Shift_Type = {3}			
		, DelayTime = {4}			
		, HurryTime = {5}			
		, MaxShiftOver = {6}		
		, MaxAbsS = {7}				
		, MaxMorS = {8}				
		, Start_Time = {9}			
		, Start_Time5 = {10}		
		, Start_TimeRz = {11}		
		, Start_Time5Rz = {12}		
		, End_Time = {13}			
		, End_Time5 = {14}			
		, End_TimeRz = {15}			
		, End_Time5Rz = {16}		
		, AddedDay = {17}			
		, AddedDay5 = {18}			
		, AddedDayRz = {19}			
		, AddedDay5Rz = {20}		
		, Shift_Time = {21}			
		, Shift_Time5 = {22}		
		, Shift_TimeRz = {23}		
		, Shift_Time5Rz = {24}		
		, Shift_Length = {25}		
		, Shift_Length5 = {26}		
		, Shift_LengthRz = {27}		
		, Shift_Length5Rz = {28}	
		, Kasr_Gh ={29}				
		, Kasr_Gh5 = {30}			
		, Kasr_GhRz = {31}			
		, Kasr_Gh5Rz = {32}			
		, Kasr_Bh = {33}			
		, Kasr_Bh5 = {34}			
		, Kasr_BhRz = {35}			
		, Kasr_Bh5Rz = {36}			
		, Kasr_Bim = {37}			
		, Kasr_Bim5 = {38}			
		, Kasr_BimRz = {39}			
		, Kasr_Bim5Rz = {40}		
		, MaxPrevOver = {41}		
		, MaxBainOver = {42}		
		, MaxAfterOver = {43}		
		, MinPrevOver = {44}		
		, MinBainOver = {45}		
		, MinAfterOver = {46}		
		, BranchCode = {47}			
		, SysActive = {48}			
		, AfterOverTimeType = {49}	
 WHERE Shift_No = {50}			
";

        /// <summary>
        /// Shift_No is in the SET list, so the part is also re-pointed to the parent given by the
        /// caller. The WHERE uses the part's Id at {6}.
        /// </summary>
        private const string UPDATE_SHIFTPARTS_COMMAND_TEXT =
	@"	UPDATE ShiftParts			
		SET						
			Shift_No = {0}		
			, DayType = {1}		
			, Start_Time = {2}	
			, End_Time = {3}	
			, DelayTime = {4}	
			, HurryTime = {5}	
	WHERE Id = {6}				
";

        /// <summary>
        /// Same layout as the overtime insert, plus Id at {6} in the WHERE clause.
        /// </summary>
        private const string UPDATE_SHIFT_OVERTIMES_COMMAND_TEXT =
@"	UPDATE ShiftOverTimes		
		SET						
			Shift_No = {0}		
			, StartTime = {1}	
			, AddedDay = {2}	
			, EndTime = {3}		
			, EndAddedDay = {4}	
			, Mojaz = {5}		
	WHERE Id = {6}				
";

        /// <summary>
        /// Four set values and the rest part's Id at {4}; the builder passes five arguments in that
        /// order.
        /// </summary>
        private const string UPDATE_SHIFT_REST_PARTS_COMMAND_TEXT =
			@"	UPDATE ShiftRestParts		
		SET						
			 Shift_No = {0}		
			, DayType = {1}		
			, Start_Time = {2}	
			, End_Time = {3}	
	WHERE Id = {4}				
";

        /// <summary>
        /// All three child delete templates take a single Id placeholder and remove at most the row
        /// with that key.
        /// </summary>
        private const string DELETE_SHIFTPARTS_COMMAND_TEXT =
@"	DELETE FROM ShiftParts		
	WHERE Id = {0}				
";

        private const string DELETE_SHIFT_REST_PARTS_COMMAND_TEXT =
			@"	DELETE FROM ShiftRestParts	
	WHERE Id = {0}				
";

        private const string DELETE_SHIFT_OVERTIMES_COMMAND_TEXT =
			@"	DELETE FROM ShiftOverTimes		
	WHERE Id = {0}				
";

        /// <summary>
        /// Procedure names passed to Dapper with CommandType.StoredProcedure, so they must match
        /// procedures in the database reached by the context's connection string.
        /// </summary>
        private const string CAN_DELETE_PROCEDURE_NAME = "dalnoro_shf_CanDelete";

        private const string CHANGE_NUMBER_PROCEDURE_NAME = "dalnoro_shf_ChangeNumber";

        /// <summary>
        /// A single statement keyed by Shift_No with one placeholder, filled by
        /// GetDeleteCommandForShift.
        /// </summary>
        private const string DELETE_SHIFTS_COMMAND_TEXT = @"DELETE FROM Shifts WHERE Shift_No = {0}";
        #endregion

    }

}
