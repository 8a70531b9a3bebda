/*
 * Holds the settings, service proxies and helpers that the reports share. The constructor copies
 * its arguments into static properties, so every instance reads the settings of the most recent
 * construction, and CurrentUserInfo must be set before BranchList, ParamFile or GetGlobalParameter
 * are read. The service proxies and the param file are cached per instance and created on first
 * read, and ParamFile reaches its data through Client. The helpers map group-by and order-by
 * choices onto column names, sort arrays and SortCondition chains, and CreateGroupCell adds the
 * group column that FillEmployeeData later writes into each row.
 */
using Dalnoro.Common;
using Dalnoro.Common.ExtentionsAndUtilities;
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.ServiceProxy.KarkardServiceReference;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WcfCustomization;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using WF = Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace Dalnoro.Report
{
    public partial class BaseService
    {
        #region Ctor

        /// <summary>
        /// Copies each argument into a static property, so building any BaseService replaces the
        /// settings seen by every other report. HeaderGroupIsTop is not among them and keeps its
        /// last value.
        /// </summary>
        public BaseService(DtoUser currentUser, bool usePrinter, bool printReportHeaderTitleOnlyOnce, bool showTitleInFirstPage, string footerSummary, string dataBoundGroupFooterSummaryTitle, bool printReportColumnTitleInAllPage, bool printReportGroupHeaderInAllPage, string groupFooterSummaryTitle)
        {
            CurrentUserInfo = currentUser;
            UsePrinter = usePrinter;
            // The flag is inverted here: passing printReportHeaderTitleOnlyOnce = true stores
            // false, and passing false stores true.
            PrintReportHeaderTitleInAllPage = printReportHeaderTitleOnlyOnce == true ? false : true;
            ShowTitleInFirstPage = showTitleInFirstPage;
            FooterSummary = footerSummary;
            DataBoundGroupFooterSummaryTitle = dataBoundGroupFooterSummaryTitle;
            GroupFooterSummaryTitle = groupFooterSummaryTitle;
            PrintReportColumnTitleInAllPage = printReportColumnTitleInAllPage;
            PrintReportGroupHeaderInAllPage = printReportGroupHeaderInAllPage;
        }

        #endregion Ctor

        #region Fields

        /// <summary>
        /// Static backing field of CurrentCultureInfo, so one culture applies to every instance.
        /// </summary>
        private static CultureInfo cultureInfo;

        #region Properties

        /// <summary>
        /// Static and shared by all instances. BranchList and GetGlobalParameter read its members
        /// without a null check, so it must be assigned before either is used.
        /// </summary>
        public static DtoUser CurrentUserInfo { get; set; }

        /// <summary>
        /// Culture of the report strings; null uses the thread's UI culture.
        /// </summary>
        public static CultureInfo CurrentCultureInfo
        {
            get { return cultureInfo; }
            set { cultureInfo = value; }
        }

        public static bool UsePrinter { get; set; }

        public static bool PrintReportHeaderTitleInAllPage { get; set; }

        public static bool ShowTitleInFirstPage { get; set; }

        /// <summary>
        /// Not set by the constructor; callers assign it directly.
        /// </summary>
        public static bool HeaderGroupIsTop { get; set; }

        public static string DataBoundGroupFooterSummaryTitle { get; set; }

        public static string GroupFooterSummaryTitle { get; set; }

        public static string FooterSummary { get; set; }

        public static bool PrintReportColumnTitleInAllPage { get; set; }

        public static bool PrintReportGroupHeaderInAllPage { get; set; }


        /// <summary>
        /// GetGlobalParameter overwrites this and ApplicationSerialNumber on every call.
        /// </summary>
        public static ApplicationEnum Application { get; set; }

        public static int? ApplicationSerialNumber { get; set; }

        /// <summary>
        /// Defaults to 100 until a caller assigns another value.
        /// </summary>
        public static int MaxRenderPageSize { get; set; } = 100;

        #endregion Properties

        #region Services

        /// <summary>
        /// Builds a new one-element list on each read. The super admin gets the branch code 0, and
        /// any other user gets its own BranchCode.
        /// </summary>
        public static List<int> BranchList
        {
            get
            {
                // The super admin is told apart from other users only by this == comparison with
                // DtoUser.SuperAdminUser.
                if (CurrentUserInfo == DtoUser.SuperAdminUser)
                    return new List<int>() { 0 };
                return new List<int>() { CurrentUserInfo.BranchCode };
            }
        }
        /// <summary>
        /// Builds the parameters that identify the caller to the services: the Reporting
        /// application type, the user's CloudId and the current IP address. User identity is filled
        /// only for ordinary users.
        /// </summary>
        private static ServiceGlobalParameter GetGlobalParameter()
        {
            ServiceGlobalParameter serviceGlobalParameter = new ServiceGlobalParameter()
            {
                ApplicationType = ApplicationEnum.Reporting,
                CloudId = CurrentUserInfo.CloudId,
                ClientIp = NetworkHelper.GetCurrentIpAddress()
            };

            // The super admin is sent with a null UserSerial and an empty Username in place of its
            // own id and name.
            if (CurrentUserInfo == DtoUser.SuperAdminUser)
            {
                serviceGlobalParameter.UserSerial = null;
                serviceGlobalParameter.Username = string.Empty;
            }
            else
            {
                serviceGlobalParameter.UserSerial = BaseService.CurrentUserInfo.UserId;
                serviceGlobalParameter.Username = BaseService.CurrentUserInfo.Username;
            }

            // Side effect on shared state: each call sets the static Application to Smart and
            // ApplicationSerialNumber to 0, even though the returned parameter says Reporting.
            Application = ApplicationEnum.Smart;
            ApplicationSerialNumber = 0;

            return serviceGlobalParameter;
        }

        #region Karkard
        /// <summary>
        /// Null until KarkardService is first read. Each instance has its own proxy.
        /// </summary>
        private KarkardServiceClient clientKarkard;

        /// <summary>
        /// The karkard service proxy of this report, made on first use from the endpoint in the
        /// configuration.
        /// </summary>
        public KarkardServiceClient KarkardService
        {
            get { return clientKarkard ?? (clientKarkard = new KarkardServiceClient()); }
        }

        /// <summary>
        /// Cache for ParamFile. It is filled once per instance and never refreshed.
        /// </summary>
        private DtoParamFile paramFile;

        public DtoParamFile ParamFile
        {
          // The first read calls the resource information service with BranchList and the Persian
          // year and month of that moment. Later reads return the cached value even after the
          // month has changed.
          get { return paramFile ?? (paramFile = Client.ParamFileForYearAndMonthWithNearestReplace(BranchList, PersianDateTime.Now.Year, PersianDateTime.Now.Month)); }
        }

        /// <summary>
        /// Reading this loads ParamFile if it is not yet cached, so the first access makes a
        /// service call.
        /// </summary>
        public DateTime WFPeriodStartDate
        {
            get
            {
                return ParamFile.WF_StartDate;
            }
        }
        #endregion Karkard

        #region ResourceInformation
        /// <summary>
        /// Null until Client is first read. It is shared by ParamFile and any report that reads
        /// through Client.
        /// </summary>
        private ResourceInformationServiceClient clientProxyResourceInfo;

        /// <summary>
        /// The resource information service proxy the reports read their data through, made on
        /// first use from the endpoint in the configuration.
        /// </summary>
        public ResourceInformationServiceClient Client
        {
            get { return clientProxyResourceInfo ?? (clientProxyResourceInfo = new ResourceInformationServiceClient()); }
        }
        #endregion ResourceInformation

        #region WorkFlow
        private WorkFlowServiceClient clientWorkFlow;

        /// <summary>
        /// The workflow service proxy of this report, made on first use from the endpoint in the
        /// configuration.
        /// </summary>
        public WorkFlowServiceClient WFService
        {
            get { return clientWorkFlow ?? (clientWorkFlow = new WorkFlowServiceClient()); }
        }
        #endregion WorkFlow

        #endregion  Services

        #region Background Worker

        /// <summary>
        /// Static, so every report sees the same worker and any assignment replaces it for all of
        /// them.
        /// </summary>
        public static BackgroundWorker BackgroundWorkerMain { get; set; }

        #endregion Background Worker

        #endregion Fields

        /// <summary>
        /// Returns a two-element array: the direction first, then the column. For example,
        /// NameFamily with isAscending false gives {"DESC", "NameFamily"}.
        /// </summary>
        public string[] CreateSort(ReportsOrderByItemEnum reportsOrderByItem, bool isAscending)
        {
            // Items without a case below, such as EmpType or Grade, return this empty array.
            string[] sort = new string[] { };
            switch (reportsOrderByItem)
            {
                case ReportsOrderByItemEnum.Employee:
                    sort = new string[] { isAscending ? "ASC" : "DESC", "Emp_No" };
                    break;
                case ReportsOrderByItemEnum.NameFamily:
                    sort = new string[] { isAscending ? "ASC" : "DESC", "NameFamily" };
                    break;
                case ReportsOrderByItemEnum.FamilyName:
                    sort = new string[] { isAscending ? "ASC" : "DESC", "FamilyName" };
                    break;
                case ReportsOrderByItemEnum.RemainTime:
                    sort = new string[] { isAscending ? "ASC" : "DESC", "RemainCardexValue" };
                    break;
            }
            return sort;
        }

        /// <summary>
        /// Adds the grouping that FillEmployeeData fills: a hidden group cell over its column
        /// (NameFamily, EmpTypeTitle, GradeTitle, GroupTitle, PositionTitle or SectionTitle), and that
        /// column to dt when it is missing. Other items add nothing; callers mark those cells
        /// themselves.
        /// </summary>
        public static void CreateGroupCell(ref List<ReportCell> cells, ref DataTable dt, ReportsGroupByItemEnum reportsGroupByItem, bool pageBreakAfterPerInfo,
            Stimulsoft.Report.Components.StiGroupSortDirection sortDirection = Stimulsoft.Report.Components.StiGroupSortDirection.Ascending,
            Stimulsoft.Base.Drawing.StiTextHorAlignment textHorAlignment = Stimulsoft.Base.Drawing.StiTextHorAlignment.Right)
        {
            string column;
            switch (reportsGroupByItem)
            {
                case ReportsGroupByItemEnum.Employee:
                    column = "NameFamily";
                    break;
                case ReportsGroupByItemEnum.EmpType:
                    column = "EmpTypeTitle";
                    break;
                case ReportsGroupByItemEnum.Grade:
                    column = "GradeTitle";
                    break;
                case ReportsGroupByItemEnum.Group:
                    column = "GroupTitle";
                    break;
                case ReportsGroupByItemEnum.Position:
                    column = "PositionTitle";
                    break;
                case ReportsGroupByItemEnum.Section:
                    column = "SectionTitle";
                    break;
                // Unmapped items return before dt or cells are touched.
                default:
                    return;
            }

            // The column is added only when it is missing, so a column the caller has already
            // typed is kept. A column added through Add(string) holds strings.
            if (!dt.Columns.Contains(column))
                dt.Columns.Add(column);

            // The cell is hidden and marked as a group, so the report groups by this column
            // without printing it as an ordinary value.
            cells.Add(new ReportCell
            {
                DataBoundName = column,
                IsGroupByEntity = true,
                NotShowInReport = true,
                PageBreakAfterPerInfo = pageBreakAfterPerInfo,
                GroupSortDirection = sortDirection,
                GroupHorAlignment = textHorAlignment
            });
        }

        /// <summary>
        /// The NameFamily text of a report row: the employee's name, after the row's first error
        /// message and " - " when there is one.
        /// </summary>
        public static string FillEmployeeNameFamily(DtoEmployeeSummaryInformation dtoEs, DtoCalculationErrorsAndFlags errorsAndFlags)
        {
            return FillEmployeeNameFamily(dtoEs, errorsAndFlags.GetFirstErrorMessage);
        }

        /// <summary>
        /// Trim throws on a null message, so callers pass an empty string when there is no error.
        /// </summary>
        public static string FillEmployeeNameFamily(DtoEmployeeSummaryInformation dtoEs, string firstErrorMessage)
        {
            // Example: "  Late " with NameFamily "A B" gives "Late - A B"; an empty or blank
            // message gives "A B".
            firstErrorMessage = firstErrorMessage.Trim();
            if (firstErrorMessage.IsNotNullOrEmpty())
                firstErrorMessage = firstErrorMessage + " - ";
            return firstErrorMessage + dtoEs.NameFamily;
        }

        /// <summary>
        /// Adds a value cell for each card whose number is a CardNumberEnumeration, bound to the
        /// CardNumber column of that card and titled with the card's title, and adds the card to
        /// selectedCards.
        /// </summary>
        public static void GetSelectedCells(List<DtoBranchCard> cards, ref List<ReportCell> reportCells, ref List<CardNumberEnumeration> selectedCards)
        {
            // Each card is checked on its own, so the order of the cells follows the order of
            // cards.
            foreach (DtoBranchCard card in cards)
            {
                // Card numbers that are not defined in CardNumberEnumeration are skipped, and they
                // get neither a cell nor an entry in selectedCards.
                if (!Enum.IsDefined(typeof(CardNumberEnumeration), card.Card_No))
                    continue;

                var cardNumber = (CardNumberEnumeration)card.Card_No;
                // Duplicates are kept out of selectedCards, but the cell below is still added for
                // every card, so two cards with the same number give two cells.
                if (!selectedCards.Contains(cardNumber))
                    selectedCards.Add(cardNumber);
                // A card with Card_No 5, if that value is defined, binds to the column
                // "CardNumber5".
                reportCells.Add(new ReportCell { Title = card.Title, DataBoundName = "CardNumber" + card.Card_No });
            }
        }

        /// <summary>
        /// The rows of a report as a table (see ReportTableExtensions.ToDataTable).
        /// </summary>
        public static DataTable ToDataTable<T>(IEnumerable<T> list)
        {
            return list.ToDataTable();
        }

        /// <summary>
        /// FillEmployeeData with the first calculation error of the row as its message.
        /// </summary>
        public static bool FillEmployeeData(DataRow dr, ReportsGroupByItemEnum reportsGroupByItem, DtoEmployeeSummaryInformation dtoEs, DtoCalculationErrorsAndFlags errorsAndFlags)
        {
            return FillEmployeeData(dr, reportsGroupByItem, dtoEs, errorsAndFlags.GetFirstErrorMessage);
        }

        /// <summary>
        /// Writes the message into Description and the group text into the column of the chosen
        /// group. It returns true when the trimmed message is non-empty, so callers can tell rows
        /// that carry an error.
        /// </summary>
        public static bool FillEmployeeData(DataRow dr, ReportsGroupByItemEnum reportsGroupByItem, DtoEmployeeSummaryInformation dtoEs, string firstErrorMessage)
        {
            firstErrorMessage = firstErrorMessage.Trim();
            if (firstErrorMessage.IsNotNullOrEmpty())
                firstErrorMessage = firstErrorMessage + " - ";

            // Assigning to a column the table lacks throws. Swallowing the exception lets tables
            // without a Description column still be filled.
            try
            {
                dr["Description"] = firstErrorMessage;
            }
            catch { }
            // These assignments are not guarded, so the group column must already exist in the
            // row's table; CreateGroupCell adds it. Other group items write nothing here.
            switch (reportsGroupByItem)
            {
                case ReportsGroupByItemEnum.Employee:
                    // Example with an empty message, Emp_No 12, NameFamily "A B", NationalId "123"
                    // and SectionTitle "S": the text is "(12)A B (123) - S". Without a national id
                    // it is "(12)A B - S".
                    dr["NameFamily"] = firstErrorMessage + string.Format("({0})", dtoEs.Emp_No) + dtoEs.NameFamily + (dtoEs.NationalId.IsNullOrEmpty() ? " - " : " (" + dtoEs.NationalId + ") - ") + dtoEs.SectionTitle;
                    break;
                case ReportsGroupByItemEnum.EmpType:
                    dr["EmpTypeTitle"] = firstErrorMessage + dtoEs.EmpTypeTitle;
                    break;
                case ReportsGroupByItemEnum.Grade:
                    dr["GradeTitle"] = firstErrorMessage + dtoEs.GradeTitle;
                    break;
                case ReportsGroupByItemEnum.Group:
                    dr["GroupTitle"] = firstErrorMessage + dtoEs.GroupTitle;
                    break;
                case ReportsGroupByItemEnum.Position:
                    dr["PositionTitle"] = firstErrorMessage + dtoEs.PositionTitle;
                    break;
                case ReportsGroupByItemEnum.Section:
                    // The section title is preceded by the message and a fixed label.
                    dr["SectionTitle"] = firstErrorMessage + " بخش : " + dtoEs.SectionTitle;
                    break;
            }


            // Uses the message after " - " has been appended, which does not change whether it is
            // empty.
            return firstErrorMessage.IsNotNullOrEmpty();
        }


        /// <summary>
        /// The order-by item sets the primary condition and the sort array, and the group-by item
        /// is then appended as a ThenBy key in the chosen direction.
        /// </summary>
        public static SortCondition<DtoEmployee> GetSortCondition(ReportsGroupByItemEnum? reportsGroupByItem, ReportsOrderByItemEnum? reportsOrderByItem, bool ascending, ref string[] sort)
        {
            #region Fields
            // Stays None when reportsOrderByItem is null or has no case. In that case sort keeps
            // the caller's value, because it is assigned only in the cases below.
            SortCondition<DtoEmployee> sortCondition = SortCondition<DtoEmployee>.None();
            #endregion Fields

            switch (reportsOrderByItem)
            {
                case ReportsOrderByItemEnum.Employee:
                    // OrderBy takes no direction, so ascending reaches the primary key only
                    // through the sort array. It is applied directly only to the ThenBy keys
                    // below.
                    sortCondition = SortCondition<DtoEmployee>.OrderBy<int>(c => c.Emp_No);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Emp_No" };
                    break;
                case ReportsOrderByItemEnum.NameFamily:
                    sortCondition = SortCondition<DtoEmployee>.OrderBy<string>(c => c.NameFamily);
                    sort = new string[] { ascending ? "ASC" : "DESC", "NameFamily" };
                    break;
                case ReportsOrderByItemEnum.FamilyName:
                    sortCondition = SortCondition<DtoEmployee>.OrderBy<string>(c => c.FamilyName);
                    sort = new string[] { ascending ? "ASC" : "DESC", "FamilyName" };
                    break;
                case ReportsOrderByItemEnum.EmpType:
                    sortCondition = SortCondition<DtoEmployee>.OrderBy<int>(c => c.Emp_Type);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Emp_Type" };
                    break;
                case ReportsOrderByItemEnum.Grade:
                    sortCondition = SortCondition<DtoEmployee>.OrderBy<int>(c => c.Grade_No);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Grade_No" };
                    break;
                case ReportsOrderByItemEnum.Section:
                    sortCondition = SortCondition<DtoEmployee>.OrderBy<int>(c => c.Sec_No);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Sec_No" };
                    break;
                case ReportsOrderByItemEnum.Group:
                    sortCondition = SortCondition<DtoEmployee>.OrderBy<short?>(c => c.Grp_No);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Grp_No" };
                    break;
                case ReportsOrderByItemEnum.Position:
                    sortCondition = SortCondition<DtoEmployee>.OrderBy<int?>(c => c.Pos_No);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Pos_No" };
                    break;
            }

            // A null or unmapped group item leaves the condition as it was built above.
            switch (reportsGroupByItem)
            {
                case ReportsGroupByItemEnum.Employee:
                    sortCondition = ascending ? sortCondition.ThenBy(c => c.Emp_No) : sortCondition.ThenByDescending(c => c.Emp_No);
                    break;
                case ReportsGroupByItemEnum.EmpType:
                    sortCondition = ascending ? sortCondition.ThenBy(c => c.Emp_Type) : sortCondition.ThenByDescending(c => c.Emp_Type);
                    break;
                case ReportsGroupByItemEnum.Grade:
                    sortCondition = ascending ? sortCondition.ThenBy(c => c.Grade_No) : sortCondition.ThenByDescending(c => c.Grade_No);
                    break;
                case ReportsGroupByItemEnum.Group:
                    sortCondition = ascending ? sortCondition.ThenBy(c => c.Grp_No) : sortCondition.ThenByDescending(c => c.Grp_No);
                    break;
                case ReportsGroupByItemEnum.Position:
                    sortCondition = ascending ? sortCondition.ThenBy(c => c.Pos_No) : sortCondition.ThenByDescending(c => c.Pos_No);
                    break;
                case ReportsGroupByItemEnum.Section:
                    sortCondition = ascending ? sortCondition.ThenBy(c => c.Sec_No) : sortCondition.ThenByDescending(c => c.Sec_No);
                    break;
                default:
                    break;

            }

            return sortCondition;
        }

        /// <summary>
        /// Works like GetSortCondition for DtoEmployeeSummaryInformation, adding PersNo as an
        /// order-by item and skipping the group key when it repeats the order key.
        /// </summary>
        public static SortCondition<DtoEmployeeSummaryInformation> GetSortConditionWithSummary(ReportsGroupByItemEnum? reportsGroupByItem, ReportsOrderByItemEnum? reportsOrderByItem, bool ascending, ref string[] sort)
        {
            #region Fields
            SortCondition<DtoEmployeeSummaryInformation> sortCondition = SortCondition<DtoEmployeeSummaryInformation>.None();
            #endregion Fields

            switch (reportsOrderByItem)
            {
                case ReportsOrderByItemEnum.Employee:
                    sortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy<int>(c => c.Emp_No);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Emp_No" };
                    break;
                case ReportsOrderByItemEnum.PersNo:
                    sortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy<long>(c => c.Pers_No);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Pers_No" };
                    break;
                case ReportsOrderByItemEnum.NameFamily:
                    sortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy<string>(c => c.NameFamily);
                    sort = new string[] { ascending ? "ASC" : "DESC", "NameFamily" };
                    break;
                case ReportsOrderByItemEnum.FamilyName:
                    sortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy<string>(c => c.FamilyName);
                    sort = new string[] { ascending ? "ASC" : "DESC", "FamilyName" };
                    break;
                case ReportsOrderByItemEnum.EmpType:
                    sortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy<int>(c => c.Emp_Type);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Emp_Type" };
                    break;
                case ReportsOrderByItemEnum.Grade:
                    sortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy<int>(c => c.Grade_No);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Grade_No" };
                    break;
                case ReportsOrderByItemEnum.Section:
                    sortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy<int>(c => c.Sec_No);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Sec_No" };
                    break;
                case ReportsOrderByItemEnum.Group:
                    sortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy<short?>(c => c.Grp_No);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Grp_No" };
                    break;
                case ReportsOrderByItemEnum.Position:
                    sortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy<int?>(c => c.Pos_No);
                    sort = new string[] { ascending ? "ASC" : "DESC", "Pos_No" };
                    break;
            }

            // The two enums are compared by name. For example, grouping by Employee and ordering
            // by Employee gives the same text, so Emp_No is not added twice. A null nullable turns
            // into an empty string, so two nulls also match and skip the switch.
            if (!(reportsGroupByItem.ToString().Equals(reportsOrderByItem.ToString())))
                switch (reportsGroupByItem)
                {
                    case ReportsGroupByItemEnum.Employee:
                        sortCondition = ascending ? sortCondition.ThenBy(c => c.Emp_No) : sortCondition.ThenByDescending(c => c.Emp_No);
                        break;
                    case ReportsGroupByItemEnum.EmpType:
                        sortCondition = ascending ? sortCondition.ThenBy(c => c.Emp_Type) : sortCondition.ThenByDescending(c => c.Emp_Type);
                        break;
                    case ReportsGroupByItemEnum.Grade:
                        sortCondition = ascending ? sortCondition.ThenBy(c => c.Grade_No) : sortCondition.ThenByDescending(c => c.Grade_No);
                        break;
                    case ReportsGroupByItemEnum.Group:
                        sortCondition = ascending ? sortCondition.ThenBy(c => c.Grp_No) : sortCondition.ThenByDescending(c => c.Grp_No);
                        break;
                    case ReportsGroupByItemEnum.Position:
                        sortCondition = ascending ? sortCondition.ThenBy(c => c.Pos_No) : sortCondition.ThenByDescending(c => c.Pos_No);
                        break;
                    case ReportsGroupByItemEnum.Section:
                        sortCondition = ascending ? sortCondition.ThenBy(c => c.Sec_No) : sortCondition.ThenByDescending(c => c.Sec_No);
                        break;
                    default:

                        break;
                }

            return sortCondition;
        }

        /// <summary>
        /// Copies the employee's numbers, names and dates one to one. Each related title becomes an
        /// empty string when its object is null, so the group columns written by FillEmployeeData
        /// never receive null titles from here.
        /// </summary>
        public static DtoEmployeeSummaryInformation ConvertDtoEmployeeToDtoEmployeeSummaryInformation(DtoEmployee dto)
        {
            return new DtoEmployeeSummaryInformation()
            {
                Emp_No = dto.Emp_No,
                Name = dto.Name,
                Family = dto.Family,
                NameFamily = dto.NameFamily,
                FamilyName = dto.FamilyName,
                Sec_No = dto.Sec_No,

                SectionTitle = dto.Section != null ? dto.Section.Title : string.Empty,

                Grp_No = dto.Grp_No,
                GroupTitle = dto.Group == null ? string.Empty : dto.Group.Title,

                Pos_No = dto.Pos_No,
                PositionTitle = dto.Position == null ? string.Empty : dto.Position.Title,

                Grade_No = dto.Grade_No,
                GradeTitle = dto.Grade == null ? string.Empty : dto.Grade.Title,

                Emp_Type = dto.Emp_Type,
                EmpTypeTitle = dto.EmpType == null ? string.Empty : dto.EmpType.Title,

                Gender = dto.Gender,

                IsCut = dto.IsCut,
                End_Date = dto.End_Date,
                Emp_Date = dto.Emp_Date,

                NationalId = dto.NationalId,
                Fix_Kar = dto.Fix_Kar
            };
        }
        /// <summary>
        /// Picks the print action in three steps: an actionId above 6 is cast directly; otherwise
        /// the card number is read as a request type; then the operation id is read as a request
        /// operation. None is returned when nothing matches.
        /// </summary>
        public static WF.ActionEnum GetAction(int actionId, int cardNo, int operationsId, bool isDay)
        {
            // Example: actionId 8 returns (ActionEnum)8 at once, ignoring cardNo, operationsId and
            // isDay.
            if (actionId > 6)
                return (WF.ActionEnum)actionId;

            // cardNo is cast without a range check. An unmatched value falls through to the
            // operation switch.
            switch ((WF.RequestTypeEnum)cardNo)
            {
                case WF.RequestTypeEnum.Sick:
                    return WF.ActionEnum.PrintSickReport;
                case WF.RequestTypeEnum.CarMissionType1:
                    return WF.ActionEnum.PrintMissionFormCarMissionType1;
                case WF.RequestTypeEnum.CarMissionType2:
                    return WF.ActionEnum.PrintMissionFormCarMissionType2;
                case WF.RequestTypeEnum.CarMissionType3:
                    return WF.ActionEnum.PrintMissionFormCarMissionType3;
                case WF.RequestTypeEnum.Mission:
                    return WF.ActionEnum.PrintMissionForm;
                case WF.RequestTypeEnum.MonthlyMission:
                    return WF.ActionEnum.PrintMonthlyMissionReport;
            }
            // For BusinessTrip, isDay true gives PrintDailyHourlyMissionReport and false gives
            // PrintDailyMissionReport. ConductMission chooses between the hourly operation report
            // and the monthly one in the same way.
            switch ((WF.RequestOperationEnum)operationsId)
            {
                case WF.RequestOperationEnum.BusinessTrip:
                    return isDay ? WF.ActionEnum.PrintDailyHourlyMissionReport : WF.ActionEnum.PrintDailyMissionReport;
                case WF.RequestOperationEnum.ConductMission:
                    return isDay ? WF.ActionEnum.PrintDailyHourlyOperationReport : WF.ActionEnum.PrintMonthlyOperationReport;
            }
            return WF.ActionEnum.None;
        }
    }
}
