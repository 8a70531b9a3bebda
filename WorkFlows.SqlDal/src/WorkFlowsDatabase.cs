/*
 * Serves as the entry point of the data layer: one object hands out lazily built DAL objects, each
 * constructed with this object as its owner, and holds one optional SqlTransaction. A shared
 * static Instance exists beside the public constructor, so separate instances with their own DAL
 * objects and transaction can also be made. A transaction starts with BeginTransaction, which
 * opens its own connection, and must end with CommitTransaction or RollBackTransaction. Dispose
 * throws if a transaction is still open at that point.
 */
using System; 
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using WorkFlows.SqlDal.Self;

namespace WorkFlows.SqlDal
{ 
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over this class's members instead of into them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
	public class WorkFlowsDatabase : IDisposable
	{
        #region Constructor

        /// <summary>
        /// A single shared object, created when the type is first used; every caller going through
        /// Instance sees the same DAL objects and the same Transaction.
        /// </summary>
        public static WorkFlowsDatabase Instance = new WorkFlowsDatabase();
        /// <summary>
        /// The constructor does nothing, so a new instance starts with no DAL objects and no
        /// transaction and shares nothing with Instance.
        /// </summary>
        public WorkFlowsDatabase()
        {
        }

		#endregion



        #region Properties

        private BaseDAL _baseDAL;
        public BaseDAL BaseDAL
        {
            get
            {
                // Each accessor creates its DAL object on the first read and returns that same
                // object afterwards. No lock surrounds the null check and the assignment.
                return this._baseDAL ?? (this._baseDAL = new BaseDAL(this));
            }
        }

        /// <summary>
        /// _cards backs the Cards accessor further down; where a backing field is declared has no
        /// effect.
        /// </summary>
        private Cards _cards;
        private WFCardType _WFCardType;
        public WFCardType WFCardType
        {
            get
            {
                return this._WFCardType ?? (this._WFCardType = new WFCardType(this));
            }
        }

        private WFEmpRoleAction _WFEmpRoleAction;
        public WFEmpRoleAction WFEmpRoleAction
        {
            get
            {
                return this._WFEmpRoleAction ?? (this._WFEmpRoleAction = new WFEmpRoleAction(this));
            }
        }

        private WFEmpRoleSection _WFEmpRoleSection;
        public WFEmpRoleSection WFEmpRoleSection
        {
            get
            {
                return this._WFEmpRoleSection ?? (this._WFEmpRoleSection = new WFEmpRoleSection(this));
            }
        }

        private WFEmpRoleEmployee _WFEmpRoleEmployee;
        public WFEmpRoleEmployee WFEmpRoleEmployee
        {
            get
            {
                return this._WFEmpRoleEmployee ?? (this._WFEmpRoleEmployee = new WFEmpRoleEmployee(this));
            }
        }

        private WFEmployeeRole _wfemployeeRole;
        public WFEmployeeRole WFEmployeeRole
        {
            get
            {
                return this._wfemployeeRole ?? (this._wfemployeeRole = new WFEmployeeRole(this));
            }
        }

        private Condition _condition;
        public Condition Condition
        {
            get
            {
                return this._condition ?? (this._condition = new Condition(this));
            }
        }
        private WFUserSections _wfUserSections;
        public WFUserSections WFUserSections
        {
            get
            {
                return this._wfUserSections ?? (this._wfUserSections = new WFUserSections(this));
            }
        }

        private DatabaseInfo _DatabaseInfo;
        public DatabaseInfo DatabaseInfo
        {
            get
            {
                return this._DatabaseInfo ?? (this._DatabaseInfo = new DatabaseInfo(this));
            }
        }
        private WFPrintSeting _wfPrintSeting;
        /// <summary>
        /// The property name differs from the type: WFPrintSeting is reached as PrintSeting.
        /// </summary>
        public WFPrintSeting PrintSeting
        {
            get
            {
                return this._wfPrintSeting ?? (this._wfPrintSeting = new WFPrintSeting(this));
            }
        }

        private News _news;
        public News News
        {
            get
            {
                return this._news ?? (this._news = new News(this));
            }
        }
        private VehicleType _vehicleType;
        public VehicleType VehicleType
        {
            get
            {
                return this._vehicleType ?? (this._vehicleType = new VehicleType(this));
            }
        }
        private EzReason _ezReason;
        public EzReason EzReason
        {
            get
            {
                return this._ezReason ?? (this._ezReason = new EzReason(this));
            }
        }

        private Quotation _quotation;

        public Quotation Quotation
        {
            get
            {
                return this._quotation ?? (this._quotation = new Quotation(this));
            }
        }

        private RequestParallelApproval _requestParallelApproval;
        public RequestParallelApproval RequestParallelApproval
        {
            get
            {
                return this._requestParallelApproval ?? (this._requestParallelApproval = new RequestParallelApproval(this));
            }
        }

        private ParallelApprove _parallelApprove;
        public ParallelApprove ParallelApprove
        {
            get
            {
                return this._parallelApprove ?? (this._parallelApprove = new ParallelApprove(this));
            }
        }

        private ManagerReplace _managerReplace;
        public ManagerReplace ManagerReplace
        {
            get
            {
                return this._managerReplace ?? (this._managerReplace = new ManagerReplace(this));
            }
        }

        private LogMorMam _logMorMam;
        public LogMorMam LogMorMam
        {
            get
            {
                return this._logMorMam ?? (this._logMorMam = new LogMorMam(this));
            }
        }
        private Log _log;
        public Log Log
        {
            get
            {
                return this._log ?? (this._log = new Log(this));
            }
        }
        private Help _help;
        public Help Help
        {
            get
            {
                return this._help ?? (this._help = new Help(this));
            }
        }

        private LimitedManager _limitedManager;

        public LimitedManager LimitedManager
        {
            get
            {
                return this._limitedManager ?? (this._limitedManager = new LimitedManager(this));
            }
        }

        private Conferment _conferment;

        public Conferment Conferment
        {
            get
            {
                return this._conferment ?? (this._conferment = new Conferment(this));
            }
        }


        private ActionSection _actionSection;

        public ActionSection ActionSection
        {
            get
            {
                return this._actionSection ?? (this._actionSection = new ActionSection(this));
            }
        }


        private Reports _report;
        /// <summary>
        /// Reports is exposed under the singular name Report.
        /// </summary>
        public Reports Report
        {
            get
            {
                return this._report ?? (this._report = new Reports(this));
            }
        }
        /// <summary>
        /// Backed by _wfEmpNotAccessCards, which is declared after the properties region.
        /// </summary>
        public WFEmpNotAccessCards WFEmpNotAccessCards
        {
            get
            {
                return this._wfEmpNotAccessCards ?? (this._wfEmpNotAccessCards = new WFEmpNotAccessCards(this));
            }
        }

        private Action _action;
        public Action Action
        {
            get
            {
                return this._action ?? (this._action = new Action(this));
            }
        }

        public Cards Cards
        {
            get
            {
                return this._cards ?? (this._cards = new Cards(this));
            }
        }

        private DataFile _dataFile;
        public DataFile DataFile
        {
            get
            {
                return this._dataFile ?? (this._dataFile = new DataFile(this));
            }
        }

        private EmpGrps _empGrps;
        public EmpGrps EmpGrps
        {
            get
            {
                return this._empGrps ?? (this._empGrps = new EmpGrps(this));
            }
        }

        private Employee _employee;
        public Employee Employee
        {
            get
            {
                return this._employee ?? (this._employee = new Employee(this));
            }
        }

        private EmployeeManagers _employeeManagers;
        public EmployeeManagers EmployeeManagers
        {
            get
            {
                return this._employeeManagers ?? (this._employeeManagers = new EmployeeManagers(this));
            }
        }

        private EmpTypes _empTypes;
        public EmpTypes EmpTypes
        {
            get
            {
                return this._empTypes ?? (this._empTypes = new EmpTypes(this));
            }
        }

        private Groups _groups;
        public Groups Groups
        {
            get
            {
                return this._groups ?? (this._groups = new Groups(this));
            }
        }

        private MorMam _morMam;
        public MorMam MorMam
        {
            get
            {
                return this._morMam ?? (this._morMam = new MorMam(this));
            }
        }

        private OperationTypes _operationTypes;
        public OperationTypes OperationTypes
        {
            get
            {
                return this._operationTypes ?? (this._operationTypes = new OperationTypes(this));
            }
        }

        private Overs _overs;
        public Overs Overs
        {
            get
            {
                return this._overs ?? (this._overs = new Overs(this));
            }
        }

        private ParamFile _parmfile;
        /// <summary>
        /// ParamFile is exposed as Parmfile, with that spelling.
        /// </summary>
        public ParamFile Parmfile
        {
            get
            {
                return this._parmfile ?? (this._parmfile = new ParamFile(this));
            }
        }

        private Requests _requests;
        public Requests Requests
        {
            get
            {
                return this._requests ?? (this._requests = new Requests(this));
            }
        }

        private Reviews _reviews;
        public Reviews Reviews
        {
            get
            {
                return this._reviews ?? (this._reviews = new Reviews(this));
            }
        }

        private Sections _sections;
        public Sections Sections
        {
            get
            {
                return this._sections ?? (this._sections = new Sections(this));
            }
        }

        private Shifts _shifts;
        public Shifts Shifts
        {
            get
            {
                return this._shifts ?? (this._shifts = new Shifts(this));
            }
        }

        private Substitute _substitute;
        public Substitute Substitute
        {
            get
            {
                return this._substitute ?? (this._substitute = new Substitute(this));
            }
        }

        private Users _users;
        public Users Users
        {
            get
            {
                return this._users ?? (this._users = new Users(this));
            }
        }


        private MorTime _morTime;
        public MorTime MorTime
        {
            get
            {
                return this._morTime ?? (this._morTime = new MorTime(this));
            }
        }

        /// <summary>
        /// Backed by _moveUp, which is declared next to Dispose.
        /// </summary>
        public MoveUp MoveUp
        {
            get
            {
                return this._moveUp ?? (this._moveUp = new MoveUp(this));
            }
        }


        public bool ThrowException { get; set; }

        /// <summary>
        /// Holds the open transaction, or null. Commit and rollback dispose the connection of
        /// whatever transaction is set here.
        /// </summary>
        public SqlTransaction Transaction { get; set; }
        /// <summary>
        /// Opens a new SqlConnection and starts a transaction on it. The connection is not kept in
        /// a field; it is reached later through Transaction.Connection and stays open until
        /// CommitTransaction or RollBackTransaction disposes it. If Open throws, Transaction keeps
        /// its previous value.
        /// </summary>
        public void BeginTransaction(string connectionString)
        {
            var con = new SqlConnection(connectionString);
            con.Open();
            Transaction = con.BeginTransaction();
        }

        /// <summary>
        /// Uses the same connection string that the ConnectionString property reads.
        /// </summary>
        public void BeginTransaction()
        {
            this.BeginTransaction(SqlHelper.ConStr.ConnectionString);
        }

        /// <summary>
        /// Requires an open Transaction; with null, the first line throws NullReferenceException.
        /// The connection is read before Commit because a committed SqlTransaction reports a null
        /// Connection. Transaction is cleared so IsInTransaction turns false, and the connection is
        /// disposed last.
        /// </summary>
        public void CommitTransaction()
        {
            var con = this.Transaction.Connection;
            this.Transaction.Commit();
            this.Transaction.Dispose(); this.Transaction = null;
            con.Dispose();
        }
        /// <summary>
        /// Mirrors CommitTransaction with Rollback in place of Commit: the same precondition, the
        /// connection saved first, Transaction cleared, then the connection disposed.
        /// </summary>
        public void RollBackTransaction()
        {
            var con = this.Transaction.Connection;
            this.Transaction.Rollback();
            this.Transaction.Dispose(); this.Transaction = null;
            con.Dispose();
        }

        /// <summary>
        /// Reads and writes through the static SqlHelper.ConStr rather than through state of this
        /// instance.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return SqlHelper.ConStr.ConnectionString;
            }
            set
            {
                SqlHelper.ConStr.ConnectionString = value;
            }
        }

        /// <summary>
        /// True from a successful BeginTransaction until CommitTransaction, RollBackTransaction or
        /// Dispose clears Transaction.
        /// </summary>
        public bool IsInTransaction
        {
            get { return Transaction != null; }
        }

        #endregion Properties

        private WFEmpNotAccessCards _wfEmpNotAccessCards;

        private MoveUp _moveUp;
        /// <summary>
        /// Does nothing when no transaction is open. Otherwise it disposes the transaction, which
        /// for SqlTransaction rolls back uncommitted work, clears Transaction and throws. A using
        /// block around this object therefore fails if a transaction was never committed or rolled
        /// back.
        /// </summary>
        public void Dispose()
        {
            if (Transaction != null)
            {

                Transaction.Dispose();
                Transaction = null;
                throw new Exception("یک ترنزکشن باز میباشد ، لطفا وضعیت آن را مشخص نمایید");
            }


        }

        private Notification _Notification;
        public Notification Notification
        {
            get
            {
                return this._Notification ?? (this._Notification = new Notification(this));
            }
        }

        private Chart _Chart;
        public Chart Chart
        {
            get
            {
                return this._Chart ?? (this._Chart = new Chart(this));
            }
        }

        private RequestState _requestState;
        public RequestState RequestState
        {
            get
            {
                // From here on the accessors drop the this. prefix but follow the same create-once
                // pattern.
                return _requestState ?? (_requestState = new RequestState(this));
            }
        }

        private Calendar _calendar;
        public Calendar Calendar
        {
            get
            {
                return _calendar ?? (_calendar = new Calendar(this));
            }
        }

        private Terms _terms;

        public Terms Terms
        {
            get { return _terms ?? (_terms = new Terms(this)); }
        }

        private RequestVisitorSelf _requestVisitorSelf;

        public RequestVisitorSelf RequestVisitorSelf
        {
            get { return _requestVisitorSelf ?? (_requestVisitorSelf = new RequestVisitorSelf(this)); }
        }

        private VisitCards _visitCards;

        public VisitCards VisitCards
        {
            get { return _visitCards ?? (_visitCards = new VisitCards(this)); }
        }

        private Restaurants _restaurants;

        public Restaurants Resturants
        {
            // The property is spelled Resturants, while its type and field are Restaurants.
            get { return _restaurants ?? (_restaurants = new Restaurants(this)); }
        }

        private MealOrder _mealOrder;

        public MealOrder MealOrder
        {
            get { return _mealOrder ?? (_mealOrder = new MealOrder(this)); }
        }
    }
}
