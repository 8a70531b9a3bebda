/*
 * Holds the SQL text that RequestBusinessObject runs against WF_Requests and its related tables.
 * Column constants are the bracketed names that the static constructor loads into
 * RequestSortExpressions. Name constants are the aliases that result columns are read back under,
 * and SelectItem constants pair the two. The select templates and the count and report queries are
 * fixed strings with {0}, {1} or {2} slots that callers fill with string.Format, while dates and
 * other values reach the SQL as named parameters. The approval, pending and move-up counts return
 * the same four columns, so the statistics methods read all of them as
 * DtoKartableManagerStatistics.
 */
namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
	using System;
	using System.Collections.Generic;
	using global::Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
	using global::Dalnoro.SharedConcepts.WorkflowDefinitions;

	public partial class RequestBusinessObject : SharedBaseBusinessObject
	{
		/// <summary>
		/// Bracketed column names as they appear in SQL. "[ezReasonId]" keeps its lower-case first
		/// letter here, while its Name and alias use "EzReasonId", so the column and the alias
		/// differ in case.
		/// </summary>
		private const string RequestIdColumn = "[RequestId]";
		/// <summary>
		/// The sort map stores only bracketed names like this one, with no ORDER BY keyword and no
		/// direction. Whatever builds a template's {0} text from a sort choice must add both. The
		/// brackets quote the name as a SQL Server identifier, so names with underscores such as
		/// Emp_No pass through as written.
		/// </summary>
		private const string EmpNoColumn = "[Emp_No]";
		private const string SubmittingDateColumn = "[SubmittingDate]";
		private const string CardNoColumn = "[Card_No]";
		private const string StartDateColumn = "[StartDate]";
		private const string EndDateColumn = "[EndDate]";
		private const string StartHourColumn = "[StartHour]";
		private const string EndHourColumn = "[EndHour]";
		/// <summary>
		/// The report queries do not return this column as stored. For rows whose ActionId is not
		/// 13, they take DATEDIFF in days plus one, treating a null EndDate as StartDate, and
		/// multiply that by the sum of dbo.Time2Min over StartHour, EndHour and Duration. A request
		/// from the 1st to the 3rd gives a factor of 3, and one with no EndDate gives 1.
		/// </summary>
		private const string DurationColumn = "[Duration]";
		private const string SubmittedByEmployeeIdColumn = "[SubmittedByEmployeeID]";
		/// <summary>
		/// The queries treat this column as having three states. Null is the state
		/// PendingApprovalCountQuery counts. Values 0 and 1 become report statuses 2 and 1, and
		/// they make the product in ApprovalCountByEmployeeQuery either 0 or the AcceptCode factor.
		/// </summary>
		private const string IsFinalApprovedColumn = "[IsFinalApproved]";
		private const string ApprovalByManagerEmpNoColumn = "[ApprovalByManagerEmp_No]";
		private const string ApprovalDateColumn = "[ApprovalDate]";
		private const string OperationsIdColumn = "[OperationsID]";
		private const string DescriptionColumn = "[Description]";
		/// <summary>
		/// The approval and pending count queries filter and group on wr.CurEmp_NO and return it
		/// under the alias Emp_No. In those statistics rows, Emp_No therefore carries this column's
		/// value, not the [Emp_No] column.
		/// </summary>
		private const string CurEmpNoColumn = "[CurEmp_NO]";
		/// <summary>
		/// This is the first of nine columns with no entry in the sort map. The others are
		/// Requested_Time, Source, Distination, DeviceWent, DeviceBack, PersianStartDate, DutyTools
		/// and DutyTamin. Every select template still reads them, but ordering by one needs its own
		/// line added in the static constructor.
		/// </summary>
		private const string ManagerIdeaColumn = "[ManagerIdea]";
		/// <summary>
		/// ApprovalCountByEmployeeQuery groups on the product of IsFinalApproved and this code, so
		/// one employee can get several rows. Approved requests with codes 0 and 7 plus one
		/// rejected request give three rows, with FinalApproved 1, 7 and 0, each with its own
		/// Count. Any undecided requests add a fourth row whose FinalApproved is null.
		/// </summary>
		private const string AcceptCodeColumn = "[AcceptCode]";
		private const string CurSectionColumn = "[CurSection]";
		/// <summary>
		/// MoveUpCountByManagerQuery does not read this column. It counts WF_MoveUp rows joined to
		/// WF_Requests on RequestId and groups them by FromManagerEmp_No.
		/// </summary>
		private const string MoveUpCntColumn = "[MoveUpCnt]";
		private const string RequestedTimeColumn = "[Requested_Time]";
		private const string IsWardenCheckColumn = "[IsWardenCheck]";
		private const string RequestStatusColumn = "[RequestStatus]";
		/// <summary>
		/// The SQL spelling is upper-case IO, as in IOTime, and OperationsID and
		/// SubmittedByEmployeeID end in upper-case ID. The constant names say Io and Id, but the
		/// Name constants and aliases keep the SQL casing, since that is what result columns come
		/// back under.
		/// </summary>
		private const string IoStatusColumn = "[IOStatus]";
		private const string SourceColumn = "[Source]";
		/// <summary>
		/// The constant, its Name, its select item and all three templates use this exact spelling.
		/// All of them have to agree with the table column.
		/// </summary>
		private const string DistinationColumn = "[Distination]";
		private const string DeviceWentColumn = "[DeviceWent]";
		private const string DeviceBackColumn = "[DeviceBack]";
		private const string LocationStatusColumn = "[LocationStatus]";
		private const string TransferCostColumn = "[TransferCost]";
		private const string IoTimeColumn = "[IOTime]";
		private const string ToleranceColumn = "[Tolerance]";
		private const string ActionIdColumn = "[ActionId]";
		private const string IsFirstTimeShiftColumn = "[IsFirstTimeShift]";
		/// <summary>
		/// No count or report query references this column; they all filter on StartDate.
		/// </summary>
		private const string PersianStartDateColumn = "[PersianStartDate]";
		private const string DutyToolsColumn = "[DutyTools]";
		private const string DutyTaminColumn = "[DutyTamin]";
		private const string TakerEmpNoColumn = "[TakerEmp_No]";
		private const string TakerIsApprovedColumn = "[TakerIsApproved]";
		private const string TakerApprovedDateColumn = "[TakerApprovedDate]";
		/// <summary>
		/// The sort map orders by this bracketed lower-case name. The report queries write
		/// wr.ezReasonId in their own text and wrap it in ISNULL, so a request with no reason is
		/// grouped and filtered as reason 0 there. An ezReasonIds list containing 0 therefore
		/// selects those requests.
		/// </summary>
		private const string EzReasonIdColumn = "[ezReasonId]";
		private const string ApplicationIdColumn = "[ApplicationId]";

		/// <summary>
		/// Unbracketed names matching the aliases in the select lists, so each value lines up with
		/// the alias a result column is read back under.
		/// </summary>
		private const string RequestIdName = "RequestId";
		/// <summary>
		/// Dapper matches result columns to members of the target type by name, so each Name must
		/// keep the exact text of its alias. The underscore in Emp_No stays, even though the
		/// constant itself is spelled EmpNo.
		/// </summary>
		private const string EmpNoName = "Emp_No";
		private const string SubmittingDateName = "SubmittingDate";
		private const string CardNoName = "Card_No";
		private const string StartDateName = "StartDate";
		private const string EndDateName = "EndDate";
		private const string StartHourName = "StartHour";
		private const string EndHourName = "EndHour";
		private const string DurationName = "Duration";
		private const string SubmittedByEmployeeIdName = "SubmittedByEmployeeID";
		private const string IsFinalApprovedName = "IsFinalApproved";
		private const string ApprovalByManagerEmpNoName = "ApprovalByManagerEmp_No";
		private const string ApprovalDateName = "ApprovalDate";
		private const string OperationsIdName = "OperationsID";
		private const string DescriptionName = "Description";
		/// <summary>
		/// Keeps the upper-case NO of the column. The count queries return this column as Emp_No
		/// instead, so their rows never carry a CurEmp_NO field.
		/// </summary>
		private const string CurEmpNoName = "CurEmp_NO";
		private const string ManagerIdeaName = "ManagerIdea";
		private const string AcceptCodeName = "AcceptCode";
		private const string CurSectionName = "CurSection";
		private const string MoveUpCntName = "MoveUpCnt";
		private const string RequestedTimeName = "Requested_Time";
		private const string IsWardenCheckName = "IsWardenCheck";
		private const string RequestStatusName = "RequestStatus";
		private const string IoStatusName = "IOStatus";
		private const string SourceName = "Source";
		private const string DistinationName = "Distination";
		private const string DeviceWentName = "DeviceWent";
		private const string DeviceBackName = "DeviceBack";
		private const string LocationStatusName = "LocationStatus";
		private const string TransferCostName = "TransferCost";
		private const string IoTimeName = "IOTime";
		private const string ToleranceName = "Tolerance";
		private const string ActionIdName = "ActionId";
		private const string IsFirstTimeShiftName = "IsFirstTimeShift";
		private const string PersianStartDateName = "PersianStartDate";
		private const string DutyToolsName = "DutyTools";
		private const string DutyTaminName = "DutyTamin";
		private const string TakerEmpNoName = "TakerEmp_No";
		private const string TakerIsApprovedName = "TakerIsApproved";
		private const string TakerApprovedDateName = "TakerApprovedDate";
		/// <summary>
		/// The only Name whose casing differs from its column. It matches the alias "EzReasonId" in
		/// the select lists rather than the column "[ezReasonId]".
		/// </summary>
		private const string EzReasonIdName = "EzReasonId";
		private const string ApplicationIdName = "ApplicationId";

		/// <summary>
		/// Each item aliases a column to its Name constant, so the result column names stay the
		/// same whatever the column's spelling in SQL.
		/// </summary>
		private const string RequestIdSelectItem = "[RequestId] AS RequestId";
		/// <summary>
		/// Items carry no comma. The templates put "\n , " in front of each item after the first,
		/// so an added column goes in as one more such line in every select list. In
		/// PagedRequestSelectTemplate's outer list it also needs the tmp. prefix.
		/// </summary>
		private const string EmpNoSelectItem = "[Emp_No] AS Emp_No";
		private const string SubmittingDateSelectItem = "[SubmittingDate] AS SubmittingDate";
		private const string CardNoSelectItem = "[Card_No] AS Card_No";
		private const string StartDateSelectItem = "[StartDate] AS StartDate";
		private const string EndDateSelectItem = "[EndDate] AS EndDate";
		private const string StartHourSelectItem = "[StartHour] AS StartHour";
		private const string EndHourSelectItem = "[EndHour] AS EndHour";
		private const string DurationSelectItem = "[Duration] AS Duration";
		private const string SubmittedByEmployeeIdSelectItem = "[SubmittedByEmployeeID] AS SubmittedByEmployeeID";
		private const string IsFinalApprovedSelectItem = "[IsFinalApproved] AS IsFinalApproved";
		private const string ApprovalByManagerEmpNoSelectItem = "[ApprovalByManagerEmp_No] AS ApprovalByManagerEmp_No";
		private const string ApprovalDateSelectItem = "[ApprovalDate] AS ApprovalDate";
		private const string OperationsIdSelectItem = "[OperationsID] AS OperationsID";
		private const string DescriptionSelectItem = "[Description] AS Description";
		private const string CurEmpNoSelectItem = "[CurEmp_NO] AS CurEmp_NO";
		private const string ManagerIdeaSelectItem = "[ManagerIdea] AS ManagerIdea";
		private const string AcceptCodeSelectItem = "[AcceptCode] AS AcceptCode";
		private const string CurSectionSelectItem = "[CurSection] AS CurSection";
		private const string MoveUpCntSelectItem = "[MoveUpCnt] AS MoveUpCnt";
		private const string RequestedTimeSelectItem = "[Requested_Time] AS Requested_Time";
		private const string IsWardenCheckSelectItem = "[IsWardenCheck] AS IsWardenCheck";
		private const string RequestStatusSelectItem = "[RequestStatus] AS RequestStatus";
		private const string IoStatusSelectItem = "[IOStatus] AS IOStatus";
		private const string SourceSelectItem = "[Source] AS Source";
		private const string DistinationSelectItem = "[Distination] AS Distination";
		private const string DeviceWentSelectItem = "[DeviceWent] AS DeviceWent";
		private const string DeviceBackSelectItem = "[DeviceBack] AS DeviceBack";
		private const string LocationStatusSelectItem = "[LocationStatus] AS LocationStatus";
		private const string TransferCostSelectItem = "[TransferCost] AS TransferCost";
		private const string IoTimeSelectItem = "[IOTime] AS IOTime";
		private const string ToleranceSelectItem = "[Tolerance] AS Tolerance";
		private const string ActionIdSelectItem = "[ActionId] AS ActionId";
		private const string IsFirstTimeShiftSelectItem = "[IsFirstTimeShift] AS IsFirstTimeShift";
		private const string PersianStartDateSelectItem = "[PersianStartDate] AS PersianStartDate";
		private const string DutyToolsSelectItem = "[DutyTools] AS DutyTools";
		private const string DutyTaminSelectItem = "[DutyTamin] AS DutyTamin";
		private const string TakerEmpNoSelectItem = "[TakerEmp_No] AS TakerEmp_No";
		private const string TakerIsApprovedSelectItem = "[TakerIsApproved] AS TakerIsApproved";
		private const string TakerApprovedDateSelectItem = "[TakerApprovedDate] AS TakerApprovedDate";
		private const string EzReasonIdSelectItem = "[ezReasonId] AS EzReasonId";
		/// <summary>
		/// This is the last item in every list, and the FROM line follows it directly. A column
		/// appended after it therefore needs the leading ", " form rather than a trailing comma
		/// here.
		/// </summary>
		private const string ApplicationIdSelectItem = "[ApplicationId] AS ApplicationId";

		/// <summary>
		/// RequestTableWithAlias is the table name and the alias joined with AS. The select
		/// templates use that same "WF_Requests AS wfr" text, so a change to one must be carried
		/// into the others.
		/// </summary>
		private const string RequestTableName = "WF_Requests";
		/// <summary>
		/// The templates declare this alias in their FROM clause but do not prefix their own
		/// columns with it. Text passed into {0} or {1} of RequestSelectTemplate, or into {0} and
		/// {1} of the paged template, may qualify columns as wfr.[Emp_No] or leave them bare. The
		/// paged {2} sits outside the derived table and can only see tmp.
		/// </summary>
		private const string RequestTableAlias = "wfr";
		/// <summary>
		/// Written out as a literal, not built from RequestTableName and RequestTableAlias. Editing
		/// either of those leaves this text and the templates unchanged.
		/// </summary>
		private const string RequestTableWithAlias = "WF_Requests AS wfr";

		/// <summary>
		/// Every item in FullRequestSelect, RequestSelectTemplate and both column lists of
		/// PagedRequestSelectTemplate has the same text as the matching SelectItem constant. A
		/// column added, renamed or dropped must be changed in all of them together, or the
		/// templates will return a different set of fields than the constants describe.
		/// </summary>
		private const string FullRequestSelect = " SELECT\t\t\n [RequestId] AS RequestId\n , [Emp_No] AS Emp_No\n , [SubmittingDate] AS SubmittingDate\n , [Card_No] AS Card_No\n , [StartDate] AS StartDate\n , [EndDate] AS EndDate\n , [StartHour] AS StartHour\n , [EndHour] AS EndHour\n , [Duration] AS Duration\n , [SubmittedByEmployeeID] AS SubmittedByEmployeeID\n , [IsFinalApproved] AS IsFinalApproved\n , [ApprovalByManagerEmp_No] AS ApprovalByManagerEmp_No\n , [ApprovalDate] AS ApprovalDate\n , [OperationsID] AS OperationsID\n , [Description] AS Description\n , [CurEmp_NO] AS CurEmp_NO\n , [ManagerIdea] AS ManagerIdea\n , [AcceptCode] AS AcceptCode\n , [CurSection] AS CurSection\n , [MoveUpCnt] AS MoveUpCnt\n , [Requested_Time] AS Requested_Time\n , [IsWardenCheck] AS IsWardenCheck\n , [RequestStatus] AS RequestStatus\n , [IOStatus] AS IOStatus\n , [Source] AS Source\n , [Distination] AS Distination\n , [DeviceWent] AS DeviceWent\n , [DeviceBack] AS DeviceBack\n , [LocationStatus] AS LocationStatus\n , [TransferCost] AS TransferCost\n , [IOTime] AS IOTime\n , [Tolerance] AS Tolerance\n , [ActionId] AS ActionId\n , [IsFirstTimeShift] AS IsFirstTimeShift\n , [PersianStartDate] AS PersianStartDate\n , [DutyTools] AS DutyTools\n , [DutyTamin] AS DutyTamin\n , [TakerEmp_No] AS TakerEmp_No\n , [TakerIsApproved] AS TakerIsApproved\n , [TakerApprovedDate] AS TakerApprovedDate\n , [ezReasonId] AS EzReasonId\n , [ApplicationId] AS ApplicationId\n\tFROM WF_Requests AS wfr";

		/// <summary>
		/// Argument {0} and argument {1} are placed one after the other, straight after the FROM
		/// clause, with no keyword between them. Whatever string.Format is given must bring its own
		/// WHERE or ORDER BY text. An empty string leaves the plain full read.
		/// </summary>
		private const string RequestSelectTemplate = " SELECT\t\t\n [RequestId] AS RequestId\n , [Emp_No] AS Emp_No\n , [SubmittingDate] AS SubmittingDate\n , [Card_No] AS Card_No\n , [StartDate] AS StartDate\n , [EndDate] AS EndDate\n , [StartHour] AS StartHour\n , [EndHour] AS EndHour\n , [Duration] AS Duration\n , [SubmittedByEmployeeID] AS SubmittedByEmployeeID\n , [IsFinalApproved] AS IsFinalApproved\n , [ApprovalByManagerEmp_No] AS ApprovalByManagerEmp_No\n , [ApprovalDate] AS ApprovalDate\n , [OperationsID] AS OperationsID\n , [Description] AS Description\n , [CurEmp_NO] AS CurEmp_NO\n , [ManagerIdea] AS ManagerIdea\n , [AcceptCode] AS AcceptCode\n , [CurSection] AS CurSection\n , [MoveUpCnt] AS MoveUpCnt\n , [Requested_Time] AS Requested_Time\n , [IsWardenCheck] AS IsWardenCheck\n , [RequestStatus] AS RequestStatus\n , [IOStatus] AS IOStatus\n , [Source] AS Source\n , [Distination] AS Distination\n , [DeviceWent] AS DeviceWent\n , [DeviceBack] AS DeviceBack\n , [LocationStatus] AS LocationStatus\n , [TransferCost] AS TransferCost\n , [IOTime] AS IOTime\n , [Tolerance] AS Tolerance\n , [ActionId] AS ActionId\n , [IsFirstTimeShift] AS IsFirstTimeShift\n , [PersianStartDate] AS PersianStartDate\n , [DutyTools] AS DutyTools\n , [DutyTamin] AS DutyTamin\n , [TakerEmp_No] AS TakerEmp_No\n , [TakerIsApproved] AS TakerIsApproved\n , [TakerApprovedDate] AS TakerApprovedDate\n , [ezReasonId] AS EzReasonId\n , [ApplicationId] AS ApplicationId\n\tFROM WF_Requests AS wfr\n  {0}\t\t\t\t\n  {1}\t\t\t\t";

		/// <summary>
		/// {0} is the OVER clause body, so it must hold an ORDER BY, which ROW_NUMBER needs. {1} is
		/// the search filter and goes inside the derived table. {2} comes after the derived table
		/// and is expected to filter on tmp.RowNumber.
		/// </summary>
		private const string PagedRequestSelectTemplate = " SELECT \t\t\n tmp.[RequestId] AS RequestId\n , tmp.[Emp_No] AS Emp_No\n , tmp.[SubmittingDate] AS SubmittingDate\n , tmp.[Card_No] AS Card_No\n , tmp.[StartDate] AS StartDate\n , tmp.[EndDate] AS EndDate\n , tmp.[StartHour] AS StartHour\n , tmp.[EndHour] AS EndHour\n , tmp.[Duration] AS Duration\n , tmp.[SubmittedByEmployeeID] AS SubmittedByEmployeeID\n , tmp.[IsFinalApproved] AS IsFinalApproved\n , tmp.[ApprovalByManagerEmp_No] AS ApprovalByManagerEmp_No\n , tmp.[ApprovalDate] AS ApprovalDate\n , tmp.[OperationsID] AS OperationsID\n , tmp.[Description] AS Description\n , tmp.[CurEmp_NO] AS CurEmp_NO\n , tmp.[ManagerIdea] AS ManagerIdea\n , tmp.[AcceptCode] AS AcceptCode\n , tmp.[CurSection] AS CurSection\n , tmp.[MoveUpCnt] AS MoveUpCnt\n , tmp.[Requested_Time] AS Requested_Time\n , tmp.[IsWardenCheck] AS IsWardenCheck\n , tmp.[RequestStatus] AS RequestStatus\n , tmp.[IOStatus] AS IOStatus\n , tmp.[Source] AS Source\n , tmp.[Distination] AS Distination\n , tmp.[DeviceWent] AS DeviceWent\n , tmp.[DeviceBack] AS DeviceBack\n , tmp.[LocationStatus] AS LocationStatus\n , tmp.[TransferCost] AS TransferCost\n , tmp.[IOTime] AS IOTime\n , tmp.[Tolerance] AS Tolerance\n , tmp.[ActionId] AS ActionId\n , tmp.[IsFirstTimeShift] AS IsFirstTimeShift\n , tmp.[PersianStartDate] AS PersianStartDate\n , tmp.[DutyTools] AS DutyTools\n , tmp.[DutyTamin] AS DutyTamin\n , tmp.[TakerEmp_No] AS TakerEmp_No\n , tmp.[TakerIsApproved] AS TakerIsApproved\n , tmp.[TakerApprovedDate] AS TakerApprovedDate\n , tmp.[ezReasonId] AS EzReasonId\n , tmp.[ApplicationId] AS ApplicationId\n  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({0}) AS  RowNumber  \n , [RequestId] AS RequestId\n , [Emp_No] AS Emp_No\n , [SubmittingDate] AS SubmittingDate\n , [Card_No] AS Card_No\n , [StartDate] AS StartDate\n , [EndDate] AS EndDate\n , [StartHour] AS StartHour\n , [EndHour] AS EndHour\n , [Duration] AS Duration\n , [SubmittedByEmployeeID] AS SubmittedByEmployeeID\n , [IsFinalApproved] AS IsFinalApproved\n , [ApprovalByManagerEmp_No] AS ApprovalByManagerEmp_No\n , [ApprovalDate] AS ApprovalDate\n , [OperationsID] AS OperationsID\n , [Description] AS Description\n , [CurEmp_NO] AS CurEmp_NO\n , [ManagerIdea] AS ManagerIdea\n , [AcceptCode] AS AcceptCode\n , [CurSection] AS CurSection\n , [MoveUpCnt] AS MoveUpCnt\n , [Requested_Time] AS Requested_Time\n , [IsWardenCheck] AS IsWardenCheck\n , [RequestStatus] AS RequestStatus\n , [IOStatus] AS IOStatus\n , [Source] AS Source\n , [Distination] AS Distination\n , [DeviceWent] AS DeviceWent\n , [DeviceBack] AS DeviceBack\n , [LocationStatus] AS LocationStatus\n , [TransferCost] AS TransferCost\n , [IOTime] AS IOTime\n , [Tolerance] AS Tolerance\n , [ActionId] AS ActionId\n , [IsFirstTimeShift] AS IsFirstTimeShift\n , [PersianStartDate] AS PersianStartDate\n , [DutyTools] AS DutyTools\n , [DutyTamin] AS DutyTamin\n , [TakerEmp_No] AS TakerEmp_No\n , [TakerIsApproved] AS TakerIsApproved\n , [TakerApprovedDate] AS TakerApprovedDate\n , [ezReasonId] AS EzReasonId\n , [ApplicationId] AS ApplicationId\n\t\t\tFROM WF_Requests AS wfr\n \t\t\t{1}\t-- Search\t\t\t\n \t\t) tmp\t\t\t\t\t\t\n  {2}\t-- Paging\t\t\t\t\t";

		/// <summary>
		/// The formula folds AcceptCode into the approval flag. With AcceptCode 0, 21, 23 or 24 the
		/// factor is 1, so IsFinalApproved passes through as 0 or 1. Any other AcceptCode is
		/// multiplied in, so approved with AcceptCode 7 gives 7 and rejected gives 0. A null
		/// IsFinalApproved gives null.
		/// </summary>
		private const string ApprovalCountByEmployeeQuery = "\n   SELECT  wr.CurEmp_NO AS Emp_No\t\t\t\t\t\t\t\t\t\t\n   \t, wr.IsFinalApproved* CASE WHEN wr.AcceptCode IN (0,21,23,24) THEN 1 ELSE wr.AcceptCode END FinalApproved \n   \t, COUNT(DISTINCT wr.RequestId) AS [Count]\t\t\t\t\t\t\t\t\t\t\t\n  \t, COUNT(wr2.Id) AS CountReview\t\t\t\t\t\t\t\t\t\n   FROM WF_Requests AS wr\t\t\t\t\t\t\t\t\t\t\t\t\n   \tLEFT OUTER JOIN WF_Reviews AS wr2 ON wr2.RequestId = wr.RequestId \n   WHERE   wr.StartDate BETWEEN @StartDate AND @EndDate\t\t\t\t\n   \tAND wr.CurEmp_NO IN({0})\t\t\t\t\t\t\t\t\t\t\n   GROUP BY wr.CurEmp_NO\t\t\t\t\t\t\t\t\t\t\t\t\n  \t, wr.IsFinalApproved* CASE WHEN wr.AcceptCode IN (0,21,23,24) THEN 1 ELSE wr.AcceptCode END\t";

		private const string PendingApprovalCountQuery = "\n   SELECT\t\t\t\t\t\t\t\t\t\t\t\t\t\n   \twr.CurEmp_NO\t\t\tAS Emp_No\t\t\t\t\t\n   \t, 0\t\t\t\t\t\tAS FinalApproved\t\t\t\n  \t, COUNT(DISTINCT wr.RequestId)\tAS [Count]\t\t\t\t\t\n  \t, COUNT(wr2.Id)\t\t\tAS CountReview\t\t\t\t\n   FROM WF_Requests AS wr\t\t\t\t\t\t\t\t\t\n   \tLEFT OUTER JOIN WF_Reviews AS wr2 ON wr2.RequestId = wr.RequestId \n   WHERE wr.IsFinalApproved IS NULL\t\t\t\t\t\t\n   \tAND wr.StartDate > @PeriodStartDate\t\t\t\t\t\n   \tAND wr.StartDate BETWEEN @StartDate AND @EndDate\t\n   \tAND wr.CurEmp_NO IN ({0})\t\t\t\t\t\t\t\n   GROUP BY wr.CurEmp_NO\t\t\t\t\t\t\t\t\t";

		/// <summary>
		/// This has the same four output columns as the two count queries above, with 0 for
		/// FinalApproved and CountReview. The results can then be read into one shape. Each move-up
		/// row counts once for the manager it came from.
		/// </summary>
		private const string MoveUpCountByManagerQuery = " SELECT wmu.FromManagerEmp_No AS Emp_No\t\t\t\t\t\n   \t, 0 AS FinalApproved\t\t\t\t\t\t\t\t\n   \t, COUNT(1)  AS[Count]\t\t\t\t\t\t\t\t\n   \t, 0 AS CountReview\t\t\t\t\t\t\t\t\t\n   FROM WF_MoveUp AS wmu\t\t\t\t\t\t\t\t\t\n   JOIN WF_Requests AS wr ON wr.RequestId = wmu.RequestId\t\n   \tWHERE   wr.StartDate BETWEEN @StartDate AND @EndDate\n   \tAND wmu.FromManagerEmp_No IN ({0})\t\t\t\t\t\n   GROUP BY wmu.FromManagerEmp_No\t\t\t\t\t\t\t";

		/// <summary>
		/// Only ActionId 5 rows are taken. The outer query groups by section and reason, and a null
		/// ezReasonId is counted as reason 0.
		/// </summary>
		private const string SectionDurationReportQuery = "\t\t\t\t SELECT\tdt.Sec_No\t\t\t\t\t\t\t\t\t\t\t\n  ,       dt.SectionTitle\t\t\t\t\t\t\t\t\t\t\n  ,       dt.ezReasonId\t\tAS \t[EzReasonId]\t\t\t\t\n  ,       COUNT(1)\t\t\tAS\t[Count]\t\t\t\t\t\t\n  ,       SUM(dt.Duration)\tAS\t[Duration]\t\t\t\t\t\n   FROM   (\t\t\t\t\t\t\t\t\t\t\t\t\t\n             SELECT e.Sec_No,\t\t\t\t\t\t\t\t\t\n                    s.Title    SectionTitle,\t\t\t\t\t\n                    ISNULL(wr.ezReasonId,0) ezReasonId,\t\t\n                    wr.StartDate,\t\t\t\t\t\t\t\t\n                    CASE\t\t\t\t\t\t\t\t\t\t\n                         WHEN wr.IsFinalApproved = 0 THEN 2\t\n                         WHEN wr.IsFinalApproved = 1 THEN 1\t\n                          WHEN wr.StartDate < @PeriodStartDate THEN 3 \n                         WHEN wr.IsFinalApproved IS NULL THEN 0 \n                         ELSE 3\t\t\t\t\t\t\t\t\n                    END               RequestStatus,\t\t\t\n                    CASE\t\t\t\t\t\t\t\t\t\t\n                         WHEN wr.ActionId = 13 THEN dbo.Time2Min(wr.Duration) \n                         ELSE (\t\t\t\t\t\t\t\t\n                                  DATEDIFF(DAY, wr.StartDate, ISNULL(wr.EndDate, wr.StartDate)) + 1 \n                              ) * (\t\t\t\t\t\t\t\n                                  dbo.Time2Min(wr.StartHour) + dbo.Time2Min(wr.EndHour) + dbo.Time2Min(wr.Duration) \n                              )\t\t\t\t\t\t\t\t\n                    END               Duration\t\t\t\t\n             FROM   WF_Requests    AS wr\t\t\t\t\t\t\n                    JOIN Employee  AS e\t\t\t\t\t\t\n                         ON  e.Emp_No = wr.Emp_No\t\t\t\t\n                    JOIN Sections  AS s\t\t\t\t\t\t\n                         ON  s.Sec_No = e.Sec_No\t\t\t\t\n             WHERE  wr.ActionId IN (5)\t\t\t\t\t\t\n         )         dt\t\t\t\t\t\t\t\t\t\t\t\n   WHERE\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n  \tdt.StartDate BETWEEN @StartDate AND @EndDate\t\t\t\n  \t{0}\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n     GROUP BY\t\t\t\t\t\t\t\t\t\t\t\t\t\n            dt.Sec_No,\t\t\t\t\t\t\t\t\t\t\n            dt.SectionTitle,\t\t\t\t\t\t\t\t\t\n            dt.ezReasonId\t\t\t\t\t\t\t\t\t\t\n     ORDER BY\t\t\t\t\t\t\t\t\t\t\t\t\t\n            dt.Sec_No\t\t\t\t\t\t\t\t\t\t\t";

		/// <summary>
		/// The derived table is the same as in the duration report, apart from the section number
		/// being taken from Sections. Here the grouping is by the computed RequestStatus instead of
		/// the reason. A change to the status or duration rules must be made in both queries.
		/// </summary>
		private const string SectionStatusReportQuery = "SELECT\t\t\t\t\tdt.Sec_No\t\t\t\t\t\t\t\t\t\t\t\n  \t\t, dt.SectionTitle\t\t\t\t\t\t\t\t\t\n  \t\t, dt.RequestStatus\t\t\t\t\t\t\t\t\t\n  \t\t, COUNT(1)\t\t\tAS\t[Count]\t\t\t\t\t\t\n  \t\t, SUM(dt.duration)  AS\t[Duration]\t\t\t\t\t\n   FROM   (\t\t\t\t\t\t\t\t\t\t\t\t\t\n             SELECT s.Sec_No,\t\t\t\t\t\t\t\t\t\n                    s.Title           SectionTitle,\t\t\t\n                    ISNULL(wr.ezReasonId,0) ezReasonId,\t\t\n                    wr.StartDate,\t\t\t\t\t\t\t\t\n                    CASE\t\t\t\t\t\t\t\t\t\t\n                         WHEN wr.IsFinalApproved = 0 THEN 2\t\n                         WHEN wr.IsFinalApproved = 1 THEN 1\t\n                         WHEN wr.StartDate < @PeriodStartDate THEN 3 \n                         WHEN wr.IsFinalApproved IS NULL THEN 0 \n\n                         ELSE 3\t\t\t\t\t\t\t\t\n                    END               RequestStatus,\t\t\t\n                    CASE\t\t\t\t\t\t\t\t\t\t\n                         WHEN wr.ActionId = 13 THEN dbo.Time2Min(wr.Duration) \n\n                         ELSE (\t\t\t\t\t\t\t\t\n                                  DATEDIFF(DAY, wr.StartDate, ISNULL(wr.EndDate, wr.StartDate)) + 1 \n\n                              ) *(\t\t\t\t\t\t\t\n                                  dbo.Time2Min(wr.StartHour) + dbo.Time2Min(wr.EndHour) + dbo.Time2Min(wr.Duration) \n\n                              )\t\t\t\t\t\t\t\t\n                    END               duration\t\t\t\t\n             FROM   WF_Requests    AS wr\t\t\t\t\t\t\n                    JOIN Employee  AS e\t\t\t\t\t\t\n                         ON  e.Emp_No = wr.Emp_No\t\t\t\t\n                    JOIN Sections  AS s\t\t\t\t\t\t\n                         ON  s.Sec_No = e.Sec_No\t\t\t\t\n             WHERE  wr.ActionId IN (5)\t\t\t\t\t\t\n         )                    dt\t\t\t\t\t\t\t\t\n   WHERE\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n  \tdt.StartDate BETWEEN @StartDate AND @EndDate\t\t\t\n  \t{0}\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n   GROUP BY\t\t\t\t\t\t\t\t\t\t\t\t\t\n         dt.Sec_No,\t\t\t\t\t\t\t\t\t\t\t\n         dt.SectionTitle,\t\t\t\t\t\t\t\t\t\t\n         dt.RequestStatus\t\t\t\t\t\t\t\t\t\t\n   ORDER BY\t\t\t\t\t\t\t\t\t\t\t\t\t\n         dt.Sec_No\t\t\t\t\t\t\t\t\t\t\t";

		private const string CardTypeCountQuery = " SELECT\t\t\t\twr.Emp_No\t\t\t\t\t\t\t\t\t\t\t\t\n  \t\t\t, wc.WF_CardType\t\t\t\t\t\t\t\t\t\t\n  \t\t\t, COUNT(1)     AS\t[Count]\t\t\t\t\t\t\t\t\n   FROM   WF_Requests AS wr\t\t\t\t\t\t\t\t\t\t\t\n   \t\t\tLEFT OUTER JOIN WF_Cards AS wc ON  wc.Card_No = wr.Card_No AND wc.BranchCode = @BranchCode \n   WHERE wr.StartDate BETWEEN @StartDate AND @EndDate\t\t\t\t\t\n  \t\tAND wr.Emp_NO IN ({0})\t\t\t\t\t\t\t\t\t\t\n   GROUP BY\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n  \t\twc.WF_CardType,\t\t\t\t\t\t\t\t\t\t\t\t\n  \t\twr.Emp_No\t\t\t\t\t\t\t\t\t\t\t\t\t";

		/// <summary>
		/// This maps each sort option to its ORDER BY text, which goes into the {0} argument of the
		/// request templates.
		/// </summary>
		private static readonly Dictionary<RequestSortEnumeration, string> RequestSortExpressions;
	}
}
