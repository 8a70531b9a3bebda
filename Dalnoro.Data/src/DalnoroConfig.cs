using System.ComponentModel.DataAnnotations;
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
	/// Entity type for biding DalnoroConfig data to view and table
	/// </summary>
	public class DalnoroConfig : EntityBaseType
	{
		#region Fields
		/// <summary>
		/// field maping to Id column in DalnoroConfig Table
		/// </summary>
		int _Id;
		/// <summary>
		/// field maping to CalculationItemPerPage column in DalnoroConfig Table
		/// </summary>
		int _CalculationItemPerPage;
		/// <summary>
		/// field maping to CalculationBeforeShiftTelorance column in DalnoroConfig Table
		/// </summary>
		int _CalculationBeforeShiftTelorance;
		/// <summary>
		/// field maping to TimeoutForDeviceConnect column in DalnoroConfig Table
		/// </summary>
		int _TimeoutForDeviceConnect;
		/// <summary>
		/// field maping to IsAutoCollectActive column in DalnoroConfig Table
		/// </summary>
		bool _IsAutoCollectActive;
		/// <summary>
		/// field maping to SaveRealTimeData column in DalnoroConfig Table
		/// </summary>
		bool _SaveRealTimeData;
		/// <summary>
		/// field maping to MonitoringUrl column in DalnoroConfig Table
		/// </summary>
		string _MonitoringUrl;
		/// <summary>
		/// field maping to VirdiPort column in DalnoroConfig Table
		/// </summary>
		int _VirdiPort;
		/// <summary>
		/// field maping to DalnoroViewDuration column in DalnoroConfig Table
		/// </summary>
		short _DalnoroViewDuration;
		/// <summary>
		/// field maping to DalnoroViewPrevMonth column in DalnoroConfig Table
		/// </summary>
		short _DalnoroViewPrevMonth;
		/// <summary>
		/// field maping to SuPort column in DalnoroConfig Table
		/// </summary>
		int _SuPort;
		/// <summary>
		/// field maping to ZkPort column in DalnoroConfig Table
		/// </summary>
		int _ZkPort;
		/// <summary>
		/// field maping to PwPort column in DalnoroConfig Table
		/// </summary>
		int _PwPort;
		/// <summary>
		/// field maping to SecPay column in DalnoroConfig Table
		/// </summary>
		bool _SecPay;
		/// <summary>
		/// field maping to APKV column in DalnoroConfig Table
		/// </summary>
		int? _APKV;
		/// <summary>
		/// field maping to APKL column in DalnoroConfig Table
		/// </summary>
		string _APKL;
		/// <summary>
		/// field maping to TAWebService column in DalnoroConfig Table
		/// </summary>
		string _TAWebService;
		/// <summary>
		/// field maping to AWSP column in DalnoroConfig Table
		/// </summary>
		string _AWSP;
		/// <summary>
		/// field maping to InsDailyWork column in DalnoroConfig Table
		/// </summary>
		bool _InsDailyWork;
		/// <summary>
		/// field maping to CU column in DalnoroConfig Table
		/// </summary>
		string _CU;
		/// <summary>
		/// field maping to CT column in DalnoroConfig Table
		/// </summary>
		short? _CT;
		/// <summary>
		/// field maping to DalnoroUrl column in DalnoroConfig Table
		/// </summary>
		string _DalnoroUrl;
		/// <summary>
		/// field maping to SelfUrl column in DalnoroConfig Table
		/// </summary>
		string _SelfUrl;
		/// <summary>
		/// field maping to LDalnoroUrl column in DalnoroConfig Table
		/// </summary>
		string _LDalnoroUrl;
		/// <summary>
		/// field maping to LSelfUrl column in DalnoroConfig Table
		/// </summary>
		string _LSelfUrl;
		/// <summary>
		/// Represent table name of the entity.
		/// </summary>
		public const string TableName = "DalnoroConfig";
		#endregion
		#region Ctor
		/// <summary>
		/// Initialize new instance of DalnoroConfig
		/// </summary>
		 public DalnoroConfig()
		{
		}
		#endregion
		#region Mapping props
		
		/// <summary>
		/// the corresponding column with name ID 
		/// </summary>
		public int Id
		{
			// Properties here are plain pass-through accessors. Nothing in this type checks
			// ranges, so a zero, negative or out-of-range port or count is stored as given.
			get { return _Id; }
			set { _Id = value; }
		}
		
		/// <summary>
		/// the corresponding column with name CalculationItemPerPage 
		/// </summary>
		public int CalculationItemPerPage
		{
			// This is an int read as given. A zero or negative value is not rejected here.
			get { return _CalculationItemPerPage; }
			set { _CalculationItemPerPage = value; }
		}
		
		/// <summary>
		/// the corresponding column with name CalculationBeforeShiftTelorance 
		/// </summary>
		public int CalculationBeforeShiftTelorance
		{
			// The class applies no limit to this tolerance value, so any int is kept.
			get { return _CalculationBeforeShiftTelorance; }
			set { _CalculationBeforeShiftTelorance = value; }
		}
		
		/// <summary>
		/// the corresponding column with name TimeoutForDeviceConnect 
		/// </summary>
		public int TimeoutForDeviceConnect
		{
			// Zero or negative values pass through unchanged, and this type does not define the
			// unit.
			get { return _TimeoutForDeviceConnect; }
			set { _TimeoutForDeviceConnect = value; }
		}
		
		/// <summary>
		/// the corresponding column with name IsAutoCollectActive 
		/// </summary>
		public bool IsAutoCollectActive
		{
			get { return _IsAutoCollectActive; }
			set { _IsAutoCollectActive = value; }
		}
		
		/// <summary>
		/// the corresponding column with name SaveRealTimeData 
		/// </summary>
		public bool SaveRealTimeData
		{
			get { return _SaveRealTimeData; }
			set { _SaveRealTimeData = value; }
		}
		
		/// <summary>
		/// the corresponding column with name MonitoringUrl 
		/// </summary>
		public string MonitoringUrl
		{
			// Strings in this type are stored as given. Null, empty or badly formed addresses are
			// not checked here.
			get { return _MonitoringUrl; }
			set { _MonitoringUrl = value; }
		}
		
		/// <summary>
		/// the corresponding column with name VirdiPort 
		/// </summary>
		public int VirdiPort
		{
			// Like the other port fields, this is an int with no 0 to 65535 check, so values
			// outside the port range are accepted here.
			get { return _VirdiPort; }
			set { _VirdiPort = value; }
		}
		
		/// <summary>
		/// the corresponding column with name DalnoroViewDuration 
		/// </summary>
		public short DalnoroViewDuration
		{
			// This is a short, so values are limited to -32768 to 32767, and the column must fit
			// that type.
			get { return _DalnoroViewDuration; }
			set { _DalnoroViewDuration = value; }
		}
		
		/// <summary>
		/// the corresponding column with name DalnoroViewPrevMonth 
		/// </summary>
		public short DalnoroViewPrevMonth
		{
			// This is stored as a short with no lower bound enforced, so a negative value is kept.
			get { return _DalnoroViewPrevMonth; }
			set { _DalnoroViewPrevMonth = value; }
		}
		
		/// <summary>
		/// the corresponding column with name SuPort 
		/// </summary>
		public int SuPort
		{
			// No port range check is applied to this int here.
			get { return _SuPort; }
			set { _SuPort = value; }
		}
		
		/// <summary>
		/// the corresponding column with name ZkPort 
		/// </summary>
		public int ZkPort
		{
			// This int has no range check for ports.
			get { return _ZkPort; }
			set { _ZkPort = value; }
		}
		
		/// <summary>
		/// the corresponding column with name PwPort 
		/// </summary>
		public int PwPort
		{
			// This int has no range check for ports.
			get { return _PwPort; }
			set { _PwPort = value; }
		}
		
		/// <summary>
		/// the corresponding column with name SecPay 
		/// </summary>
		public bool SecPay
		{
			get { return _SecPay; }
			set { _SecPay = value; }
		}
		
		/// <summary>
		/// the corresponding column with name APKV 
		/// </summary>
		public int? APKV
		{
			// This is nullable, so a database NULL maps to null rather than zero, and readers must
			// handle the null case.
			get { return _APKV; }
			set { _APKV = value; }
		}
		
		/// <summary>
		/// the corresponding column with name APKL 
		/// </summary>
		public string APKL
		{
			get { return _APKL; }
			set { _APKL = value; }
		}
		
		/// <summary>
		/// the corresponding column with name TAWebService 
		/// </summary>
		public string TAWebService
		{
			get { return _TAWebService; }
			set { _TAWebService = value; }
		}
		
		/// <summary>
		/// the corresponding column with name AWSP 
		/// </summary>
		public string AWSP
		{
			get { return _AWSP; }
			set { _AWSP = value; }
		}
		
		/// <summary>
		/// the corresponding column with name InsDailyWork 
		/// </summary>
		public bool InsDailyWork
		{
			get { return _InsDailyWork; }
			set { _InsDailyWork = value; }
		}
		
		/// <summary>
		/// the corresponding column with name CU 
		/// </summary>
		public string CU
		{
			get { return _CU; }
			set { _CU = value; }
		}
		
		/// <summary>
		/// the corresponding column with name CT 
		/// </summary>
		public short? CT
		{
			// This is a nullable short. A database NULL stays null and is not turned into zero.
			get { return _CT; }
			set { _CT = value; }
		}
		
		/// <summary>
		/// the corresponding column with name DalnoroUrl 
		/// </summary>
		public string DalnoroUrl
		{
			// No URL format check is done here, and null is allowed.
			get { return _DalnoroUrl; }
			set { _DalnoroUrl = value; }
		}
		
		/// <summary>
		/// the corresponding column with name SelfUrl 
		/// </summary>
		public string SelfUrl
		{
			get { return _SelfUrl; }
			set { _SelfUrl = value; }
		}
		
		/// <summary>
		/// the corresponding column with name LDalnoroUrl 
		/// </summary>
		public string LDalnoroUrl
		{
			get { return _LDalnoroUrl; }
			set { _LDalnoroUrl = value; }
		}
		
		/// <summary>
		/// the corresponding column with name LSelfUrl 
		/// </summary>
		public string LSelfUrl
		{
			get { return _LSelfUrl; }
			set { _LSelfUrl = value; }
		}
		#endregion
    }
}
