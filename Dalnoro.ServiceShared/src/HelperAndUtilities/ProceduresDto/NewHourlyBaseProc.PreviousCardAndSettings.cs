/*
 * Exposes fields of an employee's work item as flat, protected properties for the hourly routine.
 * The C_ status pair reads the item's CurrentDataFile, and most other P_ properties read its
 * DataFile. Those record-backed getters return 0, false or null when their record is missing, and
 * their setters then discard the value, so callers need no null checks. The day indexes and
 * P_DataFileIndex read the item directly. The schedule properties pass straight through to
 * WorkSchedule.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {
		/// <summary>
		/// A missing CurrentDataFile reads as (CardNumberEnumeration)0, so a caller cannot tell it
		/// apart from a stored status of 0.
		/// </summary>
		protected CardNumberEnumeration C_StatusEnum
		{
			get
			{
				return (employeeWorkData.Item.CurrentDataFile == null) ? (CardNumberEnumeration)0 : employeeWorkData.Item.CurrentDataFile.status;
			}
			set
			{
				if (employeeWorkData.Item.CurrentDataFile != null)
				{
					employeeWorkData.Item.CurrentDataFile.status = value;
				}
			}
		}

		/// <summary>
		/// Same status field as C_StatusEnum, seen as a short. Setting 3 stores
		/// (CardNumberEnumeration)3 by a plain cast, whether or not the enumeration names that
		/// value.
		/// </summary>
		protected short C_Status
		{
			get
			{
				return (employeeWorkData.Item.CurrentDataFile == null) ? ((short)0) : ((short)employeeWorkData.Item.CurrentDataFile.status);
			}
			set
			{
				if (employeeWorkData.Item.CurrentDataFile != null)
				{
					employeeWorkData.Item.CurrentDataFile.status = (CardNumberEnumeration)value;
				}
			}
		}

		/// <summary>
		/// A null dataFileIndex reads as 0.
		/// </summary>
		protected int P_DataFileIndex
		{
			get
			{
				int? num = employeeWorkData.Item.dataFileIndex;
				return num.GetValueOrDefault();
			}
			set
			{
				int? num = employeeWorkData.Item.dataFileIndex;
				// The value is written only when an index already exists. While dataFileIndex is
				// null, assignments are dropped and the getter keeps returning 0.
				if (num.HasValue)
				{
					employeeWorkData.Item.dataFileIndex = value;
				}
			}
		}

		protected int P_Date
		{
			get
			{
				return (employeeWorkData.Item.DataFile == null) ? 0 : employeeWorkData.Item.DataFile.Date;
			}
			set
			{
				if (employeeWorkData.Item.DataFile != null)
				{
					employeeWorkData.Item.DataFile.Date = value;
				}
			}
		}

		protected short P_Time
		{
			get
			{
				return (employeeWorkData.Item.DataFile == null) ? ((short)0) : employeeWorkData.Item.DataFile.Time;
			}
			set
			{
				if (employeeWorkData.Item.DataFile != null)
				{
					employeeWorkData.Item.DataFile.Time = value;
				}
			}
		}

		protected short P_TimeP
		{
			get
			{
				return (employeeWorkData.Item.DataFile == null) ? ((short)0) : employeeWorkData.Item.DataFile.TimeP;
			}
			set
			{
				if (employeeWorkData.Item.DataFile != null)
				{
					employeeWorkData.Item.DataFile.TimeP = value;
				}
			}
		}

		protected short P_TimePOrginal
		{
			get
			{
				return (employeeWorkData.Item.DataFile == null) ? ((short)0) : employeeWorkData.Item.DataFile.TimePOrginal;
			}
			set
			{
				if (employeeWorkData.Item.DataFile != null)
				{
					employeeWorkData.Item.DataFile.TimePOrginal = value;
				}
			}
		}

		protected short P_Duration
		{
			get
			{
				return (employeeWorkData.Item.DataFile == null) ? ((short)0) : employeeWorkData.Item.DataFile.Duration;
			}
			set
			{
				if (employeeWorkData.Item.DataFile != null)
				{
					employeeWorkData.Item.DataFile.Duration = value;
				}
			}
		}

		/// <summary>
		/// Unlike P_Duration, a missing DataFile reads as null here rather than 0, because the
		/// field is itself nullable.
		/// </summary>
		protected short? P_DurationP
		{
			get
			{
				short? num = default(short?);
				if (employeeWorkData.Item.DataFile == null)
				{
					return num;
				}
				else
				{
					return employeeWorkData.Item.DataFile.DurationP;
				}
			}
			set
			{
				if (employeeWorkData.Item.DataFile != null)
				{
					employeeWorkData.Item.DataFile.DurationP = value;
				}
			}
		}

		protected bool P_Modify
		{
			get
			{
				return (employeeWorkData.Item.DataFile != null) ? employeeWorkData.Item.DataFile.Modify : false;
			}
			set
			{
				if (employeeWorkData.Item.DataFile != null)
				{
					employeeWorkData.Item.DataFile.Modify = value;
				}
			}
		}

		protected bool P_PrevDay
		{
			get
			{
				return (employeeWorkData.Item.DataFile != null) ? employeeWorkData.Item.DataFile.PrevDay : false;
			}
			set
			{
				if (employeeWorkData.Item.DataFile != null)
				{
					employeeWorkData.Item.DataFile.PrevDay = value;
				}
			}
		}

		/// <summary>
		/// P_StatusEnum and P_Status share DataFile.status, so a write through either one is seen
		/// by both.
		/// </summary>
		protected CardNumberEnumeration P_StatusEnum
		{
			get
			{
				return (employeeWorkData.Item.DataFile == null) ? ((CardNumberEnumeration)0) : employeeWorkData.Item.DataFile.status;
			}
			set
			{
				if (employeeWorkData.Item.DataFile != null)
				{
					employeeWorkData.Item.DataFile.status = value;
				}
			}
		}

		protected short P_Status
		{
			get
			{
				// For example, a stored status whose underlying value is 2 reads as (short)2, and
				// a missing DataFile reads as 0.
				return (employeeWorkData.Item.DataFile == null) ? ((short)0) : ((short)employeeWorkData.Item.DataFile.status);
			}
			set
			{
				if (employeeWorkData.Item.DataFile != null)
				{
					employeeWorkData.Item.DataFile.status = (CardNumberEnumeration)value;
				}
			}
		}

		/// <summary>
		/// The getter turns a null DayIndex into 0. The setter always writes, so after P_DayIndex =
		/// 5 the getter returns 5.
		/// </summary>
		protected int P_DayIndex
		{
			get
			{
				int? dayIndex = employeeWorkData.Item.DayIndex;
				return dayIndex.GetValueOrDefault();
			}
			set
			{
				employeeWorkData.Item.DayIndex = value;
			}
		}

		/// <summary>
		/// Reads and writes the item's CurrentDayIndex rather than DayIndex, with the same
		/// null-to-0 rule on reads.
		/// </summary>
		protected int C_DayIndex
		{
			get
			{
				int? dayIndex = employeeWorkData.Item.CurrentDayIndex;
				return dayIndex.GetValueOrDefault();
			}
			set
			{
				employeeWorkData.Item.CurrentDayIndex = value;
			}
		}

		/// <summary>
		/// The schedule properties have no null guard, so WorkSchedule must be set before any of
		/// them is read or written.
		/// </summary>
		protected int Morning_S
		{
			get
			{
				return employeeWorkData.WorkSchedule.Morning_S;
			}
			set
			{
				employeeWorkData.WorkSchedule.Morning_S = value;
			}
		}

		protected int Afternon_S
		{
			get
			{
				return employeeWorkData.WorkSchedule.Afternon_S;
			}
			set
			{
				employeeWorkData.WorkSchedule.Afternon_S = value;
			}
		}

		protected int Night_S
		{
			get
			{
				return employeeWorkData.WorkSchedule.Night_S;
			}
			set
			{
				employeeWorkData.WorkSchedule.Night_S = value;
			}
		}

		protected bool Dec_Mor
		{
			get
			{
				return employeeWorkData.WorkSchedule.Dec_Mor;
			}
			set
			{
				employeeWorkData.WorkSchedule.Dec_Mor = value;
			}
		}

		/// <summary>
		/// Writes go straight into WorkSchedule, so any other code holding the same schedule sees
		/// the change.
		/// </summary>
		protected bool AutoCardex
		{
			get
			{
				return employeeWorkData.WorkSchedule.AutoCardex;
			}
			set
			{
				employeeWorkData.WorkSchedule.AutoCardex = value;
			}
		}
    }
}
