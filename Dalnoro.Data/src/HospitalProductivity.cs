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
	/// Entity type for biding HospitalProductivity data to view and table
	/// </summary>
	[MetadataType(typeof(HospitalProductivityMetadata))]
	public class HospitalProductivity : EntityBaseType
	{
		#region Fields
		/// <summary>
		/// field maping to Id column in HospitalProductivity Table
		/// </summary>
		int _Id;
		/// <summary>
		/// field maping to Grade column in HospitalProductivity Table
		/// </summary>
		string _Grade;
		/// <summary>
		/// field maping to GTime column in HospitalProductivity Table
		/// </summary>
		int _GTime;
		/// <summary>
		/// field maping to DefaultGTime column in HospitalProductivity Table
		/// </summary>
		int _DefaultGTime;
		/// <summary>
		/// field maping to vwEmployees column in HospitalProductivity Table
		/// </summary>
		List<ViewEmployee> _vwEmployees;
		/// <summary>
		/// field maping to Employees column in HospitalProductivity Table
		/// </summary>
		List<Employee> _Employees;
		/// <summary>
		/// Represent table name of the entity.
		/// </summary>
		public const string TableName = "HospitalProductivity";
		/// <summary>
		/// StandardTime representation of GTime
		/// </summary>
		int? _GTimeStandardTime = null;
		/// <summary>
		/// StandardTime representation of DefaultGTime
		/// </summary>
		int? _DefaultGTimeStandardTime = null;
		#endregion
		#region Ctor
		/// <summary>
		/// Initialize new instance of HospitalProductivity
		/// </summary>
		 public HospitalProductivity()
		{
			// Both navigation lists start empty rather than null, so callers can enumerate or add
			// without a null check unless a setter replaces them with null.
			vwEmployees = new List<ViewEmployee>();
			Employees = new List<Employee>();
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
		/// the corresponding column with name Grade 
		/// </summary>
		public string Grade
		{
			get { return _Grade; }
			set { _Grade = value; }
		}
		
		/// <summary>
		/// the corresponding column with name GTime 
		/// </summary>
		public int GTime
		{
			get { return _GTime; }
			set { _GTime = value; }
		}
		
		/// <summary>
		/// the corresponding column with name DefaultGTime 
		/// </summary>
		public int DefaultGTime
		{
			get { return _DefaultGTime; }
			set { _DefaultGTime = value; }
		}
		
		/// <summary>
		/// Navigation to  vwEmployees table.
		/// </summary>
		public virtual List<ViewEmployee> vwEmployees
		{
			get { return _vwEmployees; }
			set { _vwEmployees = value; }
		}
		
		/// <summary>
		/// Navigation to  Employees table.
		/// </summary>
		public virtual List<Employee> Employees
		{
			get { return _Employees; }
			set { _Employees = value; }
		}
		#endregion
		#region StandardTime props
		
		public int GTimeStandardTime
		{
			get 
			{
				// The converted value is cached on first read and reused after that. A later
				// change to GTime does not refresh it, so a caller that edits GTime after this
				// getter has run still sees the old converted value.
				_GTimeStandardTime  = _GTimeStandardTime.IsNull() ? _GTime.ToTime() : _GTimeStandardTime;
				// The cache was filled just above, so reading Value here relies on ToTime
				// returning a value for an int.
				return _GTimeStandardTime.Value;}
			// Setting this stores the value directly and overrides the conversion. Until the
			// setter is called again, GTime no longer feeds this property.
			set { _GTimeStandardTime = value; }
		}
		
		public int DefaultGTimeStandardTime
		{
			get 
			{
				// This works the same way as GTimeStandardTime: it is converted once from
				// DefaultGTime, and later edits to DefaultGTime are not picked up.
				_DefaultGTimeStandardTime  = _DefaultGTimeStandardTime.IsNull() ? _DefaultGTime.ToTime() : _DefaultGTimeStandardTime;
				return _DefaultGTimeStandardTime.Value;}
			// An explicit value assigned here replaces the cached conversion for the life of this
			// instance.
			set { _DefaultGTimeStandardTime = value; }
		}
		#endregion
    }
}
