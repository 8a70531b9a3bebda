using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Linq.Expressions;

using Dalnoro.Common;
using ServiceShared;
using Dalnoro.Data.Metadata;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using Dapper;
namespace Dalnoro.Data
{
	/// <summary>
	/// Entity type for biding HpShift data to view and table
	/// </summary>
	public class HpShift : EntityBaseType
	{
		#region Fields
		/// <summary>
		/// field maping to Id column in HpShift Table
		/// </summary>
		int _Id;
		/// <summary>
		/// field maping to ShiftId column in HpShift Table
		/// </summary>
		string _ShiftId;
		/// <summary>
		/// field maping to StartTime column in HpShift Table
		/// </summary>
		int _StartTime;
		/// <summary>
		/// field maping to EndTime column in HpShift Table
		/// </summary>
		int _EndTime;
		/// <summary>
		/// field maping to AddedDay column in HpShift Table
		/// </summary>
		int _AddedDay;
		/// <summary>
		/// field maping to ShiftTime column in HpShift Table
		/// </summary>
		int _ShiftTime;
		/// <summary>
		/// field maping to PTime column in HpShift Table
		/// </summary>
		int _PTime;
		/// <summary>
		/// field maping to GSTime column in HpShift Table
		/// </summary>
		int? _GSTime;
		/// <summary>
		/// field maping to GETime column in HpShift Table
		/// </summary>
		int? _GETime;
		/// <summary>
		/// field maping to Shift_Type column in HpShift Table
		/// </summary>
		byte _Shift_Type;
		/// <summary>
		/// field maping to Shifts column in HpShift Table
		/// </summary>
		List<Shift> _Shifts;
		/// <summary>
		/// Represent table name of the entity.
		/// </summary>
		public const string TableName = "HpShift";
		/// <summary>
		/// StandardTime representation of StartTime
		/// </summary>
		int? _StartTimeStandardTime = null;
		/// <summary>
		/// StandardTime representation of EndTime
		/// </summary>
		int? _EndTimeStandardTime = null;
		/// <summary>
		/// StandardTime representation of ShiftTime
		/// </summary>
		int? _ShiftTimeStandardTime = null;
		/// <summary>
		/// StandardTime representation of PTime
		/// </summary>
		int? _PTimeStandardTime = null;
		/// <summary>
		/// StandardTime representation of GSTime
		/// </summary>
		int? _GSTimeStandardTime = null;
		/// <summary>
		/// StandardTime representation of GETime
		/// </summary>
		int? _GETimeStandardTime = null;
		#endregion
		#region Ctor
		/// <summary>
		/// Initialize new instance of HpShift
		/// </summary>
		 public HpShift()
		{
			// Shifts starts as an empty list, so callers can enumerate or add without a null check
			// unless the setter assigns null.
			Shifts = new List<Shift>();
		}
		#endregion
		#region Mapping props
		
		/// <summary>
		/// the corresponding column with name ID 
		/// </summary>
		public int Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		
		/// <summary>
		/// the corresponding column with name ShiftId 
		/// </summary>
		public string ShiftId
		{
			get { return _ShiftId; }
			set { _ShiftId = value; }
		}
		
		/// <summary>
		/// the corresponding column with name StartTime 
		/// </summary>
		public int StartTime
		{
			get { return _StartTime; }
			set { _StartTime = value; }
		}
		
		/// <summary>
		/// the corresponding column with name EndTime 
		/// </summary>
		public int EndTime
		{
			get { return _EndTime; }
			set { _EndTime = value; }
		}
		
		/// <summary>
		/// the corresponding column with name AddedDay 
		/// </summary>
		public int AddedDay
		{
			get { return _AddedDay; }
			set { _AddedDay = value; }
		}
		
		/// <summary>
		/// the corresponding column with name ShiftTime 
		/// </summary>
		public int ShiftTime
		{
			get { return _ShiftTime; }
			set { _ShiftTime = value; }
		}
		
		/// <summary>
		/// the corresponding column with name PTime 
		/// </summary>
		public int PTime
		{
			get { return _PTime; }
			set { _PTime = value; }
		}
		
		/// <summary>
		/// the corresponding column with name GSTime 
		/// </summary>
		public int? GSTime
		{
			get { return _GSTime; }
			set { _GSTime = value; }
		}
		
		/// <summary>
		/// the corresponding column with name GETime 
		/// </summary>
		public int? GETime
		{
			get { return _GETime; }
			set { _GETime = value; }
		}
		
		/// <summary>
		/// the corresponding column with name Shift_Type 
		/// </summary>
		public byte Shift_Type
		{
			get { return _Shift_Type; }
			set { _Shift_Type = value; }
		}
		
		/// <summary>
		/// Navigation to  Shifts table.
		/// </summary>
		public virtual List<Shift> Shifts
		{
			get { return _Shifts; }
			set { _Shifts = value; }
		}
		#endregion
		#region StandardTime props
		
		public int StartTimeStandardTime
		{
			get 
			{
				// The conversion of StartTime is cached on first read. Changing StartTime
				// afterwards leaves this value stale until the setter is used.
				_StartTimeStandardTime  = _StartTimeStandardTime.IsNull() ? _StartTime.ToTime() : _StartTimeStandardTime;
				// This relies on ToTime producing a non-null result for an int, because the cache
				// was filled on the line above.
				return _StartTimeStandardTime.Value;}
			// Assigning here bypasses the conversion and pins the value regardless of StartTime.
			set { _StartTimeStandardTime = value; }
		}
		
		public int EndTimeStandardTime
		{
			get 
			{
				// The conversion of EndTime is cached the same way, so edits to EndTime after the
				// first read are not reflected.
				_EndTimeStandardTime  = _EndTimeStandardTime.IsNull() ? _EndTime.ToTime() : _EndTimeStandardTime;
				return _EndTimeStandardTime.Value;}
			set { _EndTimeStandardTime = value; }
		}
		
		public int ShiftTimeStandardTime
		{
			get 
			{
				// The conversion of ShiftTime is cached on first read. Later edits to ShiftTime
				// leave it stale.
				_ShiftTimeStandardTime  = _ShiftTimeStandardTime.IsNull() ? _ShiftTime.ToTime() : _ShiftTimeStandardTime;
				return _ShiftTimeStandardTime.Value;}
			set { _ShiftTimeStandardTime = value; }
		}
		
		public int PTimeStandardTime
		{
			get 
			{
				// The conversion of PTime is cached on first read. Later edits to PTime leave it
				// stale.
				_PTimeStandardTime  = _PTimeStandardTime.IsNull() ? _PTime.ToTime() : _PTimeStandardTime;
				return _PTimeStandardTime.Value;}
			set { _PTimeStandardTime = value; }
		}
		
		public int? GSTimeStandardTime
		{
			get 
			{
				// GSTime is nullable, so the cached result can itself be null. While it stays
				// null, the check repeats and the conversion runs again on every read, which also
				// picks up later edits to GSTime.
				_GSTimeStandardTime  = _GSTimeStandardTime.IsNull() ? _GSTime.ToTime() : _GSTimeStandardTime;
				// This returns the nullable value without unwrapping it, so a null GSTime can
				// surface here as null.
				return _GSTimeStandardTime;}
			// If this is set to null, the next read recomputes the value from GSTime.
			set { _GSTimeStandardTime = value; }
		}
		
		public int? GETimeStandardTime
		{
			get 
			{
				// This works like GSTimeStandardTime. A null result is not cached, so the
				// conversion reruns on each read until it yields a value.
				_GETimeStandardTime  = _GETimeStandardTime.IsNull() ? _GETime.ToTime() : _GETimeStandardTime;
				// This returns the nullable value as it is, so callers must handle null.
				return _GETimeStandardTime;}
			// Assigning null here clears the cache, and the next read reconverts GETime.
			set { _GETimeStandardTime = value; }
		}
		#endregion
    }
}
