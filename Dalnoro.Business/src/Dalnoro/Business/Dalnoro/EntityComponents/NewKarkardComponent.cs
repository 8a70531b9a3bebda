/*
 * Builds and runs work-record (Karkerd) queries, and builds SQL scripts that save the results of a
 * calculation run. GetKarkerSummaryInformation and KarkardControl both check their inputs, look up
 * the requested cards and turn each card into SELECT items. They then fill one of the two SQL
 * format strings held in the constants and return the DataTable from the custom SQL repository.
 * The search and count methods pass a KarkardFilter through AppendEmployeeFilter, which limits it
 * to the current user's employees, before calling the Karkard repository. The Build*Script methods
 * first load the keys of rows that already exist, then add an UPDATE or INSERT command for each
 * item.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using Common;
    using Common.Predicate;
    using Data.Repositories;
    using Data.Shared;
    using Dto;
    using MD.PersianDateTime;
    using ServiceShared.Dto.Dalnoro;
    using ServiceShared.HelperAndUtilities.CalculationSharedDto;
    using SharedConcepts.FilterDefinition;
    using SharedConcepts.GeneralDefinitions;
    using SharedConcepts.DalnoroDefinitions;
    using Shared.Cache;
    using Shared.Components;
    using Shared.Logic;
    using global::ServiceShared;

    /// <summary>
    /// Defines the <see cref="NewKarkardComponent" />
    /// </summary>
    public class NewKarkardComponent : NewBaseComponent
    {
        #region private const string Section
        
        /// <summary>
        /// Defines the DailyWorkInformationSelectSqlStatement
        /// </summary>
        private const string DailyWorkInformationSelectSqlStatement = "\nSELECT {0}\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\nFROM\tdbo.Karkerd AS k INNER JOIN dbo.dalnoro_emp_vwEmployeeCurrentState AS e\t\n\t\t\t\t\tON k.Emp_No = e.Emp_No\t\t\t\t\t\t\t\t\t\t\nWHERE\tk.[Year] * 100 + k.[Month] >= {1}\t\t\t\t\t\t\t\t\t\t\n\t\tAND\tk.[Year] * 100 + k.[Month] <= {2}\t\t\t\t\t\t\t\t\t\n\t\tAND {3} IN ({4})\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n{5}\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n{6}\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t";

        /// <summary>
        /// Defines the EmployeeNumberFieldSelectSqlStatement
        /// </summary>
        private const string EmployeeNumberFieldSelectSqlStatement = @"e.{0}";

        /// <summary>
        /// Defines the EmployeeAndCardFieldSelectSqlStatement
        /// </summary>
        private const string EmployeeAndCardFieldSelectSqlStatement = " ,e.{0} \t\t\tAS FieldNumber";

        /// <summary>
        /// Defines the CalculateCardNumberFieldSelectSqlFunction
        /// </summary>
        private const string CalculateCardNumberFieldSelectSqlFunction = @"dbo.Min2Time({0}(dbo.Time2Min(k.{1}))) AS {2}";

        /// <summary>
        /// Defines the CalculateCardNumberFieldSelectSqlAggregateFunction
        /// </summary>
        private const string CalculateCardNumberFieldSelectSqlAggregateFunction = @"{0}(k.{1}) AS {2}";

        /// <summary>
        /// Defines the CalculateCardNumberFieldSelectSqlFunctionWithNoConvert
        /// </summary>
        private const string CalculateCardNumberFieldSelectSqlFunctionWithNoConvert = @"MAX(k.{0}) AS {1}";

        /// <summary>
        /// Defines the GroupByYearAndMonthFieldSelectSqlStatement
        /// </summary>
        private const string GroupByYearAndMonthFieldSelectSqlStatement = @", k.[Year], k.[Month]";

        /// <summary>
        /// Defines the GroupByYearFieldSelectSqlStatement
        /// </summary>
        private const string GroupByYearFieldSelectSqlStatement = @", k.[Year]";

        /// <summary>
        /// Defines the GroupByOnlyYearAndMonthFieldSelectSqlStatement
        /// </summary>
        private const string GroupByOnlyYearAndMonthFieldSelectSqlStatement = @"k.[Year], k.[Month]";

        /// <summary>
        /// Defines the GroupByOnlyYearFieldSelectSqlStatement
        /// </summary>
        private const string GroupByOnlyYearFieldSelectSqlStatement = @"k.[Year]";

        /// <summary>
        /// Defines the GroupByFieldsSqlStatement
        /// </summary>
        private const string GroupByFieldsSqlStatement = @"GROUP BY ";

        /// <summary>
        /// Defines the OrederByFieldsSqlStatement
        /// </summary>
        private const string OrederByFieldsSqlStatement = @"ORDER BY ";

        /// <summary>
        /// Defines the KarkerdKeyFormat
        /// </summary>
        private const string KarkerdKeyFormat = "{0}%{1}%{2}";

        /// <summary>
        /// Defines the DailyWorkKeyFormat
        /// </summary>
        private const string DailyWorkKeyFormat = "{0}%{1}";

        /// <summary>
        /// Defines the InContractKarkerSqlStatementForRummeyTimerCounterType
        /// </summary>
        private const string InContractKarkerSqlStatementForRummeyTimerCounterType = "\n\tSELECT Emp_No, {0}\t\t\t\t\t\t\t\n\tFROM\tdbo.Karkerd \t\t\t\t\t\t\n\tWHERE\t[Year] * 100 + [Month] = {1}\t\t\n\t\tAND Emp_No IN ({2})\t\t\t\t\t\t\n\t\t{3}\t\t\t\t\t\t\t\t\t\t\n\t\t{4}\t\t\t\t\t\t\t\t\t\t";

        /// <summary>
        /// Defines the OrderByPagingDirectionStatement
        /// </summary>
        private const string OrderByPagingDirectionStatement = "ORDER BY {0}";

        /// <summary>
        /// Defines the OrderByDescPagingDirectionStatement
        /// </summary>
        private const string OrderByDescPagingDirectionStatement = "ORDER BY {0} DESC";

        /// <summary>
        /// Defines the StatusEqualNumberValueFilterStatement
        /// </summary>
        private const string StatusEqualNumberValueFilterStatement = " AND {0} = {1}";

        /// <summary>
        /// Defines the StatusGraterOrEqualNumberValueFilterStatement
        /// </summary>
        private const string StatusGraterOrEqualNumberValueFilterStatement = " AND {0} >= {1}";

        /// <summary>
        /// Defines the StatusLessOrEqualNumberValueFilterStatement
        /// </summary>
        private const string StatusLessOrEqualNumberValueFilterStatement = " AND {0} <= {1}";

        /// <summary>
        /// Defines the StatusGraterOrEqualAndLessOrEqualNumberValueFilterStatement
        /// </summary>
        private const string StatusGraterOrEqualAndLessOrEqualNumberValueFilterStatement = " AND {0} >= {1} AND {0} <= {2}";

        #endregion

        #region private readonly IDailyWorkRepository _dailyWorkRepository;

        /// <summary>
        /// Defines the _dailyWorkRepository
        /// </summary>
        private readonly IDailyWorkRepository _dailyWorkRepository;
        #endregion

        #region private readonly IKarkardRepository _karkardRepository;

        /// <summary>
        /// Defines the _karkardRepository
        /// </summary>
        private readonly IKarkardRepository _karkardRepository;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="NewKarkardComponent"/> class.
        /// </summary>
        /// <param name="dalnoroRepositoryFactory">The dalnoroRepositoryFactory<see cref="IDalnoroRepositoryFactory"/></param>
        /// <param name="sharedRepositoryFactory">The sharedRepositoryFactory<see cref="ISharedRepositoryFactory"/></param>
        /// <param name="currentCallSharedParameter">The currentCallSharedParameter<see cref="SharedParameters"/></param>
        public NewKarkardComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter) 
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
            // Only the two BuildDailyWorkScript overloads use this repository, for existing-key
            // lookups and for daily-row commands.
            _dailyWorkRepository = dalnoroRepositoryFactory.GetDailyWorkRepository();
            // Every other data call goes through this repository: the searches and counts, the
            // day-status and month-row commands, and the Namad data.
            _karkardRepository = dalnoroRepositoryFactory.GetKarkardRepository();
        }

        #endregion

        #region برگشت اطلاعات خلاصه کارکرد کارمندان توسط ایجادی
        /// <summary>
        /// The GetKarkerSummaryInformation
        /// </summary>
        /// <param name="listForFilter">The listForFilter<see cref="List{long}"/></param>
        /// <param name="startYearPersian">The startYearPersian<see cref="int"/></param>
        /// <param name="startMonthPersian">The startMonthPersian<see cref="int"/></param>
        /// <param name="endYearPersian">The endYearPersian<see cref="int"/></param>
        /// <param name="endMonthPersian">The endMonthPersian<see cref="int"/></param>
        /// <param name="fields">The fields<see cref="List{CardNumberEnumeration}"/></param>
        /// <param name="groupByYearAndMonth">The groupByYearAndMonth<see cref="bool"/></param>
        /// <param name="groupByMainField">The groupByMainField<see cref="bool"/></param>
        /// <param name="groupByYear">The groupByYear<see cref="bool"/></param>
        /// <param name="groupingType">The groupingType<see cref="KarkerdGroupingFieldEnumeration"/></param>
        /// <param name="functionType">The functionType<see cref="KarkerdFunctionEnumeration"/></param>
        /// <returns>The <see cref="DataTable"/></returns>
        public DataTable GetKarkerSummaryInformation(
            List<long> listForFilter,
            int startYearPersian,
            int startMonthPersian,
            int endYearPersian,
            int endMonthPersian,
            List<CardNumberEnumeration> fields,
            bool groupByYearAndMonth,
            bool groupByMainField,
            bool groupByYear,
            KarkerdGroupingFieldEnumeration groupingType,
            KarkerdFunctionEnumeration functionType)
        {
            // An empty filter list or an empty card list returns null before any lookup or query
            // runs, so callers must handle a null DataTable as well as an empty one.
            if (CollectionHelper.IsCollectionNullOrEmpty(listForFilter) || CollectionHelper.IsCollectionNullOrEmpty(fields))
            {
                return null;
            }
            #region listForFilter بررسی معتبر و تنظیم فیلد گروهی است
            // The column chosen here belongs to the employee view aliased e. The built SQL uses it
            // in three places: the IN filter, the optional FieldNumber output column, and the
            // GROUP BY and ORDER BY clauses.
            string karKerdGroupingFieldName;
            switch (groupingType)
            {
                case KarkerdGroupingFieldEnumeration.EmployeeNumber:
                    {
                        // The requested employee numbers are looked up through the employee
                        // component. The numbers that come back form the valid list, which is
                        // checked against the requested list with the InvalidEmpNo status.
                        NewDalnoroEmployeeComponent employeeComponent = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
                        var validListEmpNo = employeeComponent.GetEmployeeSummaryInformation(listForFilter, null, null, false).Select(p => p.EmployeeNumber).ToList();
                        SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(listForFilter, validListEmpNo, OperationResultStatus.InvalidEmpNo);
                        karKerdGroupingFieldName = "Emp_No";
                        break;
                    }

                case KarkerdGroupingFieldEnumeration.SectionNumber:
                    {
                        // The section component takes int numbers, so the list is converted for
                        // the check. The SQL IN clause still joins the original long values.
                        var listForFilterSec = listForFilter.ConvertAll(p => (int)p);
                        var sections = new NewDalnoroSectionComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter).GetSectionSummaryInformation(listForFilterSec);
                        SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(listForFilterSec, sections.Select(p => p.SectionNo).ToList(), OperationResultStatus.InvalidSec);
                        karKerdGroupingFieldName = "Sec_No";
                        break;
                    }

                case KarkerdGroupingFieldEnumeration.GroupNumber:
                    {
                        // Group numbers are handled as short here, for both the lookup and the
                        // validity check.
                        var listForFilterGroup = listForFilter.ConvertAll(p => (short)p);
                        var validListGroupNo = new NewGroupComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter).GetGroupSummaryInformation(listForFilterGroup).Select(p => p.GroupNo).ToList();
                        SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(listForFilterGroup, validListGroupNo, OperationResultStatus.InvalidGroup);
                        karKerdGroupingFieldName = "Grp_No";
                        break;
                    }

                // Any grouping type other than the three handled cases is rejected before cards
                // are looked up or SQL is built.
                default: throw new InputParameterValidationException(OperationResultStatus.InvalidKarkerdFieldInfo);
            }

            #endregion

            #region کارتهای مورد نظر

			NewCardComponent cardComponent = new NewCardComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);

			// Each requested card enum value is cast to its short type id for the card search.
			var cardNumberSelect = fields.Select(c => (short)c).ToList();

			var cards = cardComponent.SearchCardsByTypeIds(cardNumberSelect, true).ToList();

            // The same status is thrown when cards were requested but none of them were found.
            if (!cards.Any())
            {
                throw new InputParameterValidationException(OperationResultStatus.PleaseEnterAtLeastOneCard);
            }

			#region جمع و تفریق محاسبه میشوند

			// Only the Value of the pair is used. It is pasted verbatim as the SQL function name
			// inside the card format strings. Max switches to the Max pair, and every other
			// functionType keeps the default.
			KeyValuePair<KarkerdFunctionEnumeration, string> temp = GetDefaultKarkerdFunction();
            var functionTypeSelectSqlPart = temp.Value;
            if (functionType == KarkerdFunctionEnumeration.Max)
            {
                temp = GetMaxKarkerdFunction();
                functionTypeSelectSqlPart = temp.Value;
            }

            // Every entry added here is one SELECT item with an alias. Each alias is CardNumber,
            // R2TCardNumber or Peldavia_Prsnt followed by the card number where one applies.
            List<string> fieldsSelectItem = new List<string>();
            foreach (NewCard card in cards)
            {
                // A card with a blank FieldName adds no columns. If every card is skipped, the
                // empty-list check after the loop throws.
                if (string.IsNullOrWhiteSpace(card.FieldName))
                {
                    continue;
                }

                // Timer cards get one column whose shape depends on CardTimerCounter. Other cards
                // get an aggregated main column and may also get a converted responsibility
                // column.
                if (card.RsType == RsTypeEnumeration.Timer)
                {
                    string cardNumber = card.FieldName.CardFieldNameInDatabaseTable();
                    string cardNameInDataBaseTable = "CardNumber" + card.CardNumber;

                    if (!string.IsNullOrWhiteSpace(cardNumber))
                    {
                        if (card.CardTimerCounter == CardTimerCounterEnumeration.Timer)
                        {
                            // Timer values are converted to minutes with dbo.Time2Min, aggregated,
                            // and converted back with dbo.Min2Time. For example, card 12 with
                            // column c and function part F gives
                            // "dbo.Min2Time(F(dbo.Time2Min(k.c))) AS CardNumber12".
                            fieldsSelectItem.Add(string.Format(CalculateCardNumberFieldSelectSqlFunction, functionTypeSelectSqlPart, cardNumber, cardNameInDataBaseTable));
                        }
                        else if (card.CardTimerCounter == CardTimerCounterEnumeration.Counter)
                        {
                            // Counter values are aggregated as stored, with no time conversion.
                            // For card 12 this gives "F(k.c) AS CardNumber12".
                            fieldsSelectItem.Add(string.Format(CalculateCardNumberFieldSelectSqlAggregateFunction, functionTypeSelectSqlPart, cardNumber, cardNameInDataBaseTable));
                        }
                        else
                        {
                            // For any other CardTimerCounter value the column always uses MAX,
                            // whatever functionType asks for.
                            fieldsSelectItem.Add(string.Format(CalculateCardNumberFieldSelectSqlFunctionWithNoConvert, cardNumber, cardNameInDataBaseTable));
                        }
                    }
                }
                else
                {
                    // The main column name goes through CardFieldNameInDatabaseTable.
                    // ResponsibilityFieldName is used exactly as the card holds it.
                    string cardNumber = card.FieldName.CardFieldNameInDatabaseTable();
                    string responsibilityNo = card.ResponsibilityFieldName;
                    string cardNameInDataBaseTable = "CardNumber" + card.CardNumber;
                    string cardRept2Time = "R2TCardNumber" + card.CardNumber;
                    // When the converted name is blank, the card adds nothing, its responsibility
                    // column included.
                    if (!string.IsNullOrWhiteSpace(cardNumber))
                    {
	                    fieldsSelectItem.Add(string.Format(CalculateCardNumberFieldSelectSqlAggregateFunction, functionTypeSelectSqlPart, cardNumber, cardNameInDataBaseTable));

	                    if (!string.IsNullOrWhiteSpace(responsibilityNo))
	                    {
		                    // The responsibility column is treated as a time value: it is
		                    // converted to minutes, aggregated with the chosen function and
		                    // converted back, under the alias R2TCardNumberN.
		                    fieldsSelectItem.Add(string.Format(CalculateCardNumberFieldSelectSqlFunction, functionTypeSelectSqlPart, responsibilityNo, cardRept2Time));
	                    }

	                    // The Diffe card also brings in the Peldavia_Prsnt column through MAX, under
	                    // its own name. Callers reading this table can expect that extra column
	                    // only when Diffe is among the cards.
	                    if (card.CardNumber == (int)CardNumberEnumeration.Diffe)
                        {
                            // Reassigning cardNumber affects only this loop pass. It lets the
                            // column name also serve as its own alias.
                            cardNumber = "Peldavia_Prsnt";
                            fieldsSelectItem.Add(string.Format(CalculateCardNumberFieldSelectSqlFunctionWithNoConvert, cardNumber, cardNumber));
                        }
                    }
                }
            }

            // This guards against an empty SELECT list, which would otherwise produce "SELECT
            // FROM" in the statement.
            if (!fieldsSelectItem.Any())
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidSelectStringForKarkerdCalculation);
            }

            // The joined items become placeholder {0}. Grouping columns are appended to this same
            // string below so they show up in the output rows.
            var karkerdInformationSelectSqlPart = string.Join(",", fieldsSelectItem);
            #endregion

            #region Make Sql Statement

            // Year and Month are added to the SELECT list whenever they are grouped on.
            // groupByYearAndMonth takes precedence, so setting both flags groups by year and
            // month.
            if (groupByYearAndMonth)
            {
                karkerdInformationSelectSqlPart = string.Concat(karkerdInformationSelectSqlPart, GroupByYearAndMonthFieldSelectSqlStatement);
            }
            else if (groupByYear)
            {
                karkerdInformationSelectSqlPart = string.Concat(karkerdInformationSelectSqlPart, GroupByYearFieldSelectSqlStatement);
            }

            if (groupByMainField)
            {
                // The grouping column comes last in the SELECT list under the alias FieldNumber.
                // For example, with SectionNumber this adds " ,e.Sec_No AS FieldNumber".
                karkerdInformationSelectSqlPart = string.Concat(karkerdInformationSelectSqlPart, string.Format(EmployeeAndCardFieldSelectSqlStatement, karKerdGroupingFieldName));
            }

            // Despite the constant's name, this holds e.Emp_No, e.Sec_No or e.Grp_No, depending on
            // groupingType. It is always used for the IN filter, even when nothing is grouped.
            var employeeNumberSelect = string.Format(EmployeeNumberFieldSelectSqlStatement, karKerdGroupingFieldName);

            // The year and month are packed so that one range test covers whole months, with both
            // ends inclusive. For example, 1401/10 to 1402/2 gives 140110 to 140202, so 140112 and
            // 140201 fall inside. A start later than the end matches no rows.
            int startYearMonth = (startYearPersian * 100) + startMonthPersian;
            int endYearMonth = (endYearPersian * 100) + endMonthPersian;

            // These stay empty when no grouping flag is set, so placeholders {5} and {6} add
            // nothing and no GROUP BY or ORDER BY clause appears.
            string groupBySelectSqlStatement = string.Empty;
            string orderBySelectSqlStatement = string.Empty;
            // GROUP BY and ORDER BY always list the same columns in the same order. The main field
            // comes first and then the year parts, which matches the columns added to the SELECT
            // list above.
            if (groupByMainField || groupByYearAndMonth || groupByYear)
            {
                if (groupByYearAndMonth)
                {
                    if (groupByMainField)
                    {
                        // For example, grouping by employee with year and month gives "GROUP BY
                        // e.Emp_No, k.[Year], k.[Month]", and the rows come back ordered the same
                        // way.
                        groupBySelectSqlStatement = string.Concat(GroupByFieldsSqlStatement, employeeNumberSelect, GroupByYearAndMonthFieldSelectSqlStatement);
                        orderBySelectSqlStatement = string.Concat(OrederByFieldsSqlStatement, employeeNumberSelect, GroupByYearAndMonthFieldSelectSqlStatement);
                    }
                    else
                    {
                        // Without the main field, all requested ids are aggregated together for
                        // each year and month.
                        groupBySelectSqlStatement = string.Concat(GroupByFieldsSqlStatement, GroupByOnlyYearAndMonthFieldSelectSqlStatement);
                        orderBySelectSqlStatement = string.Concat(OrederByFieldsSqlStatement, GroupByOnlyYearAndMonthFieldSelectSqlStatement);
                    }
                }
                else if (groupByMainField && groupByYear)
                {
                    // Here groupByYearAndMonth is false, so only the year is grouped alongside the
                    // main field.
                    groupBySelectSqlStatement = string.Concat(GroupByFieldsSqlStatement, employeeNumberSelect, GroupByYearFieldSelectSqlStatement);
                    orderBySelectSqlStatement = string.Concat(OrederByFieldsSqlStatement, employeeNumberSelect, GroupByYearFieldSelectSqlStatement);
                }
                else if (groupByMainField)
                {
                    // The main field alone produces one row per employee, section or group over
                    // the whole month range.
                    groupBySelectSqlStatement = string.Concat(GroupByFieldsSqlStatement, employeeNumberSelect);
                    orderBySelectSqlStatement = string.Concat(OrederByFieldsSqlStatement, employeeNumberSelect);
                }
                else
                {
                    // This branch is reached only when groupByYear is the only flag set.
                    groupBySelectSqlStatement = string.Concat(GroupByFieldsSqlStatement, GroupByOnlyYearFieldSelectSqlStatement);
                    orderBySelectSqlStatement = string.Concat(OrederByFieldsSqlStatement, GroupByOnlyYearFieldSelectSqlStatement);
                }
            }

            // The placeholders in order are: {0} the select list, {1} and {2} the packed month
            // range, {3} the filter column, {4} the comma-joined ids, {5} GROUP BY and {6} ORDER
            // BY. The tabs and newlines in the template are layout only.
            var sqlStatement = string.Format(
                DailyWorkInformationSelectSqlStatement,
                karkerdInformationSelectSqlPart,
                startYearMonth,
                endYearMonth,
                employeeNumberSelect,
                string.Join(",", listForFilter),
                groupBySelectSqlStatement,
                orderBySelectSqlStatement);

            #endregion
            // The result table is named "Karkerd". Its columns are the CardNumberN, R2TCardNumberN
            // and Peldavia_Prsnt aliases built above, plus any grouping columns.
            return SharedRepositoryFactory.CustomSqlRepository().ExecuteCommandWithDataTableReturn(sqlStatement, "Karkerd");

            #endregion
        }
        #endregion

        #region GetFormerAttendance
        /// <summary>
        /// The GetFormerAttendance
        /// </summary>
        /// <param name="searchInfo">The searchInfo<see cref="PagingData{NewEmployeeFilter, NewEmployeeSortEnumeration}"/></param>
        /// <param name="startYear">The startYear<see cref="int"/></param>
        /// <param name="startMonth">The startMonth<see cref="int"/></param>
        /// <param name="endYear">The endYear<see cref="int"/></param>
        /// <param name="endMonth">The endMonth<see cref="int"/></param>
        /// <returns>The <see cref="List{NewKarkardDayStatus}"/></returns>
        public List<NewKarkardDayStatus> GetFormerAttendance(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            int startYear,
            int startMonth,
            int endYear,
            int endMonth)
        {
            // The caller's employee filter is widened by ApplyEmpTypeFilterToPagingAlt and then
            // used to find employee numbers. The work-record day statuses are then read for just
            // those employees.
            NewDalnoroEmployeeComponent employeeComponent = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            // The paging and sorting in searchInfo act on this employee search only. Only the
            // employee numbers are kept.
            var empNoSearchInformationList = employeeComponent.Search(searchInfo, true).Select(emp => emp.EmployeeNumber).ToList();
            if (CollectionHelper.IsCollectionNullOrEmpty(empNoSearchInformationList))
            {
                // No matching employee gives null, not an empty list.
                return null;
            }

            // Only a Finder is set on the new PagingData, so the caller's paging and sort settings
            // are not passed on to the day-status search. Both month bounds come from
            // SharedBusinessMethod.GetYearMonth.
            var list = _karkardRepository.SearchDayStatus(
                new PagingData<KarkardFilter, KarkardSortEnumeration> 
                {
                    Finder = new KarkardFilter
                    {
                        FromYearMonth = SharedBusinessMethod.GetYearMonth(startYear, startMonth),
                        ToYearMonth = SharedBusinessMethod.GetYearMonth(endYear, endMonth),
                        EmployeeNumbers = empNoSearchInformationList
                    }
                });
            return list;
        }
        #endregion

        #region

        /// <summary>
        /// The KarkardControl
        /// </summary>
        /// <param name="searchInfo">The searchInfo<see cref="PagingData{NewEmployeeFilter, NewEmployeeSortEnumeration}"/></param>
        /// <param name="year">The year<see cref="int"/></param>
        /// <param name="month">The month<see cref="int"/></param>
        /// <param name="fields">The fields<see cref="List{CardNumberEnumeration}"/></param>
        /// <param name="condition">The condition<see cref="KarkardControlCondition"/></param>
        /// <returns>The <see cref="DataTable"/></returns>
        public DataTable KarkardControl(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            int year,
            int month,
            List<CardNumberEnumeration> fields,
            KarkardControlCondition condition)
        {
            #region چک کردن کار کن های معتبر و  کارتهای مورد استفاده

            // Returns raw, unaggregated card values for one month for the employees matched by
            // searchInfo. The rows can be filtered and sorted on one condition card; otherwise
            // they are put in the order of the employee search.
            NewDalnoroEmployeeComponent employeeComponent = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var empNoSearchInformationList = employeeComponent.Search(searchInfo, true).Select(emp => emp.EmployeeNumber).ToList();
            // With no matching employee the method returns null before any card lookup.
            if (!empNoSearchInformationList.Any())
            {
                return null;
            }

            NewCardComponent cardComponent = new NewCardComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
            var cardNumberSelect = fields.Select(c => (short)c).ToList();
            // The condition card is added to the request so that its column comes back, even when
            // it is not among the fields asked for.
            cardNumberSelect.Add((short)condition.CardNumber);

            // Only the four members that the SQL building below reads are kept from each card.
            var cards = cardComponent.SearchCards(cardNumberSelect, true, true).Select(
                p =>
                new
                {
                    p.CardNumber,
                    p.FieldName,
                    p.ResponsibilityFieldName,
                    p.KartType
                }).ToList();
            if (!cards.Any())
            {
                throw new InputParameterValidationException(OperationResultStatus.PleaseEnterAtLeastOneCard);
            }

            // Even when other cards are found, a missing condition card fails with the same status
            // as finding no cards at all.
            var cardComparisonItem = cards.FirstOrDefault(p => p.CardNumber == (int)condition.CardNumber);
            if (cardComparisonItem == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.PleaseEnterAtLeastOneCard);
            }

            #endregion

            #region تهیه جمع و محاسبات مورد نظر در کوئری

            // Unlike the summary query, items here are plain "column AS alias" pairs with no
            // aggregation and no CardFieldNameInDatabaseTable conversion. Each output row is one
            // stored Karkerd row.
            List<string> fieldsSelectItem = new List<string>();
            foreach (var card in cards)
            {
                // The alias pattern matches the summary query, so both tables name card columns
                // CardNumberN.
                string cardNameInDataBaseTable = "CardNumber" + card.CardNumber;
                // Both branches select the raw column under the CardNumberN alias. Only non-timer
                // cards add the responsibility column and, for Diffe, Peldavia_Prsnt.
                if (card.KartType == (short)RsTypeEnumeration.Timer)
                {
                    fieldsSelectItem.Add(string.Format("{0} AS {1}", card.FieldName, cardNameInDataBaseTable));
                }
                else
                {
                    fieldsSelectItem.Add(string.Format("{0} AS {1}", card.FieldName, cardNameInDataBaseTable));

                    if (!string.IsNullOrWhiteSpace(card.ResponsibilityFieldName))
                    {
                        string cardRept2Time = "R2TCardNumber" + card.CardNumber;
                        // The responsibility column is selected as stored, under the same
                        // R2TCardNumberN alias the summary query uses.
                        fieldsSelectItem.Add(string.Format("{0} AS {1}", card.ResponsibilityFieldName, cardRept2Time));
                    }

                    // Same extra column as in the summary query, so both tables share the
                    // Peldavia_Prsnt naming.
                    if (card.CardNumber == (int)CardNumberEnumeration.Diffe)
                    {
                        string cardNumber = "Peldavia_Prsnt";
                        fieldsSelectItem.Add(string.Format("{0} AS {1}", cardNumber, cardNumber));
                    }
                }
            }

            // The joined list becomes placeholder {0}, after the Emp_No column that the template
            // always selects first.
            var karkerdInformationSelectSqlPart = string.Join(", ", fieldsSelectItem);

            #endregion

            #region تهیه کوئری پایان

            // The condition is written against the raw FieldName and not its alias, because the
            // WHERE and ORDER BY clauses refer to table columns.
            var conditionCardNumber = cardComparisonItem.FieldName;
            // Only this one month is read. For example, 1402 and 7 give 140207, which is compared
            // with "=".
            int startYearMonth = (year * 100) + month;
            // The employee numbers go straight into the IN list, placeholder {2}.
            var employeeNumberStatement = string.Join(", ", empNoSearchInformationList);

            string filterCardBySelectSqlStatement = string.Empty;
            // Precedence: an exact Status wins, then a range when both bounds are set, then a
            // single bound. With none of these set, no extra filter is added. For example, bounds
            // 2 and 5 on column x give " AND x >= 2 AND x <= 5".
            if (condition.Status != null)
            {
                filterCardBySelectSqlStatement = string.Format(NewKarkardComponent.StatusEqualNumberValueFilterStatement, conditionCardNumber, Convert.ToInt32(condition.Status.Value));
            }
            else if (condition.GreaterOrEqualStatus != null && condition.LessOrEqualStatus != null)
            {
                filterCardBySelectSqlStatement = string.Format(NewKarkardComponent.StatusGraterOrEqualAndLessOrEqualNumberValueFilterStatement, conditionCardNumber, (int)condition.GreaterOrEqualStatus, (int)condition.LessOrEqualStatus);
            }
            else if (condition.GreaterOrEqualStatus != null)
            {
                filterCardBySelectSqlStatement = string.Format(NewKarkardComponent.StatusGraterOrEqualNumberValueFilterStatement, conditionCardNumber, (int)condition.GreaterOrEqualStatus);
            }
            else if (condition.LessOrEqualStatus != null)
            {
                filterCardBySelectSqlStatement = string.Format(NewKarkardComponent.StatusLessOrEqualNumberValueFilterStatement, conditionCardNumber, (int)condition.LessOrEqualStatus);
            }

            var orderByStatement = string.Empty;
            // Ascending or Descending sorts by the condition column. Any other non-null value
            // leaves the ORDER BY empty but still skips the in-memory reordering below.
            if (condition.SortDirection != null)
            {
                switch (condition.SortDirection)
                {
                    case SortDirection.Ascending:
                        orderByStatement = string.Format(OrderByPagingDirectionStatement, conditionCardNumber);
                        break;
                    case SortDirection.Descending:
                        orderByStatement = string.Format(OrderByDescPagingDirectionStatement, conditionCardNumber);
                        break;
                }
            }

            // The placeholders in order are: {0} the select list, {1} the packed month, {2} the
            // employee list, {3} the card filter and {4} the ORDER BY.
            var sqlStatement = string.Format(
                InContractKarkerSqlStatementForRummeyTimerCounterType,
                karkerdInformationSelectSqlPart,
                startYearMonth,
                employeeNumberStatement,
                filterCardBySelectSqlStatement,
                orderByStatement);

            #endregion

            #region Get SummaryInformation

            // The returned table is named KarkerdDayStatus.
            var dataTable = SharedRepositoryFactory.CustomSqlRepository().ExecuteCommandWithDataTableReturn(sqlStatement, "KarkerdDayStatus");

            // A set SortDirection keeps the order SQL returned, with no reordering.
            if (condition.SortDirection != null)
            {
                return dataTable;
            }

            // DataTable.Clone copies the schema without the rows. The copy is then filled one
            // employee at a time, in the order of the employee search.
            var orderedDataTable = dataTable.Clone();
            foreach (var empNo in empNoSearchInformationList)
            {
                // This filter works because the query always selects Emp_No. An employee number
                // that appears twice in the search list would have its rows copied twice.
                var rows = dataTable.Select(string.Format("Emp_No = {0}", empNo));
                for (int i = 0; i < rows.Length; i++)
                {
                    var row = rows[i];
                    // Rows.Add copies the values into a new row of the cloned table. The row it
                    // returns is not used.
                    var newRow = orderedDataTable.Rows.Add(row.ItemArray);
                }
            }

            dataTable = orderedDataTable;

            #endregion

            return dataTable;
        }
        #endregion

        #region برگشت کارتکس بر اساس امکانات موجود در فیلتر
        
        /// <summary>
        /// The SearchForCurrentUserKarkard
        /// </summary>
        /// <param name="searchInfo">The searchInfo<see cref="PagingData{KarkardFilter, KarkardSortEnumeration}"/></param>
        /// <returns>The <see cref="List{NewKarkard}"/></returns>
        public List<NewKarkard> SearchForCurrentUserKarkard(PagingData<KarkardFilter, KarkardSortEnumeration> searchInfo)
        {
            // This passes false, so results are limited to employees from
            // ListCurrentUserEmployeeCaches. The Finder of the caller's searchInfo object is
            // replaced in place.
            return SearchKarkards(AppendEmployeeFilter(searchInfo, false));
        }
        #endregion

        #region SearchForCurrentUserKarkardCount
        /// <summary>
        /// The SearchForCurrentUserKarkardCount
        /// </summary>
        /// <param name="searchInfo">The searchInfo<see cref="PagingData{KarkardFilter, KarkardSortEnumeration}"/></param>
        /// <returns>The <see cref="int"/></returns>
        public int SearchForCurrentUserKarkardCount(PagingData<KarkardFilter, KarkardSortEnumeration> searchInfo)
        {
            // The count uses the same employee restriction as SearchForCurrentUserKarkard, so the
            // count and the pages of results agree.
            return CountKarkards(AppendEmployeeFilter(searchInfo, false));
        }
        #endregion

        #region برگشت کلیه کارتکس ها
        
        /// <summary>
        /// The SearchKarkards
        /// </summary>
        /// <param name="searchInfo">The searchInfo<see cref="PagingData{KarkardFilter, KarkardSortEnumeration}"/></param>
        /// <returns>The <see cref="List{NewKarkard}"/></returns>
        internal List<NewKarkard> SearchKarkards(PagingData<KarkardFilter, KarkardSortEnumeration> searchInfo)
        {
            // This passes the filter through with no employee restriction. Only the public
            // wrappers add one.
            return _karkardRepository.Search(searchInfo);
        }
        #endregion

        #region برگشت تعداد کارتکس ها
        
        /// <summary>
        /// The CountKarkards
        /// </summary>
        /// <param name="searchInfo">The searchInfo<see cref="PagingData{KarkardFilter, KarkardSortEnumeration}"/></param>
        /// <returns>The <see cref="int"/></returns>
        internal int CountKarkards(PagingData<KarkardFilter, KarkardSortEnumeration> searchInfo)
        {
            // This count has no employee restriction, the same as SearchKarkards.
            return _karkardRepository.GetCount(searchInfo);
        }
        #endregion        

        #region 
        /// <summary>
        /// The BuildDayStatusScript
        /// </summary>
        /// <param name="employeeWorkDataList">The employeeWorkDataList<see cref="List{NewCalculationEmployeeWorkData}"/></param>
        /// <returns>The <see cref="string"/></returns>
        internal string BuildDayStatusScript(List<NewCalculationEmployeeWorkData> employeeWorkDataList)
        {
            // Builds one script holding, for each employee, a monthly work-record command and then
            // the day-status updates for each month in the interval. Nothing is executed here; the
            // caller runs the returned text.
            StringBuilder result = new StringBuilder();

            Dictionary<string, NewKarkerdKey> selectFieldListDictionary = new Dictionary<string, NewKarkerdKey>();
            // Existing month rows are fetched in one call for all employees. Dictionary.Add throws
            // if the same employee, year and month comes back twice.
            foreach (var karkerdKey in _karkardRepository.GetByKey(employeeWorkDataList))
            {
                selectFieldListDictionary.Add(
                    string.Format(KarkerdKeyFormat, karkerdKey.EmployeeNumber, karkerdKey.Year, karkerdKey.Month),
                    karkerdKey);
            }

            foreach (NewCalculationEmployeeWorkData karkerd in employeeWorkDataList)
            {
                List<string> tempList = new List<string>();
                PersianDateTime startDate = karkerd.CalculationInterval.StartDate;
                // Only the month of the interval's start date decides between UPDATE and INSERT.
                // For example, employee 7 starting in 1402/11 looks up "7%1402%11".
                tempList.Add(selectFieldListDictionary.ContainsKey(string.Format(KarkerdKeyFormat, karkerd.EmployeeNumber, startDate.Year, startDate.Month))
                    ? _karkardRepository.GetUpdateCommand(karkerd)
                    : _karkardRepository.GetInsertCommand(karkerd));

                List<NewKarkardDayStatusData> dayStatusList = new List<NewKarkardDayStatusData>();
                // Day statuses are built only for the days listed in DayOfYears, each resolved to
                // its Persian date and status code.
                int[] dayOfYears = karkerd.DayOfYears;
                for (int dayIndex = 0; dayIndex < dayOfYears.Length; dayIndex++)
                {
                    int dayOfYear = dayOfYears[dayIndex];
                    var dayHelpInfo = karkerd.GetCalculationDayRelatedDataInInterval(dayOfYear);
                    NewKarkardDayStatusData dayStatus = new NewKarkardDayStatusData();
                    dayStatus.Year = dayHelpInfo.Date.Year;
                    dayStatus.Month = dayHelpInfo.Date.Month;
                    dayStatus.Day = dayHelpInfo.Date.Day;
                    dayStatus.DayStatus = NewCalculationEngineComponent.GetDayStatusCode(dayHelpInfo);
                    dayStatusList.Add(dayStatus);
                }

                // The loop walks months from the start through the end month inclusive, comparing
                // only year and month. For example, 1402/11 to 1403/2 visits 1402/11, 1402/12,
                // 1403/1 and 1403/2.
                PersianDateTime currentDate = karkerd.CalculationInterval.StartDate;
                while (currentDate.Year < karkerd.CalculationInterval.EndDate.Year
                    || (currentDate.Year == karkerd.CalculationInterval.EndDate.Year && currentDate.Month <= karkerd.CalculationInterval.EndDate.Month))
                {
                    var monthDayStatusList = dayStatusList.Where(p => p.Year == currentDate.Year && p.Month == currentDate.Month).ToList();
                    // A month with no listed day adds no day-update command.
                    if (monthDayStatusList.Any())
                    {
                        tempList.Add(_karkardRepository.GetDayUpdateCommand(monthDayStatusList, karkerd.EmployeeNumber, currentDate.Year, currentDate.Month));
                    }

                    currentDate = currentDate.AddMonths(1);
                }

                // Within one employee, the month-row command is appended before that employee's
                // day updates, so it runs first when the script runs in order.
                foreach (string item in tempList)
                {
                    result.Append(item);
                }
            }

            return result.ToString();
        }
        #endregion

        #region 
        /// <summary>
        /// The BuildDailyWorkScript
        /// </summary>
        /// <param name="employeeWorkDataList">The employeeWorkDataList<see cref="List{NewCalculationEmployeeWorkData}"/></param>
        /// <returns>The <see cref="string"/></returns>
        internal string BuildDailyWorkScript(List<NewCalculationEmployeeWorkData> employeeWorkDataList)
        {
            // Builds one INSERT or UPDATE command for each calculated day of each employee and
            // returns them concatenated for the caller to run.
            StringBuilder result = new StringBuilder();

            Dictionary<string, NewDailyWorkKey> selectFieldListDictionary = new Dictionary<string, NewDailyWorkKey>();
            foreach (var dailyWorkKey in _dailyWorkRepository.GetByKey(employeeWorkDataList))
            {
                // The keys take the form employee%ShortDateInt. Dictionary.Add throws if the same
                // employee and date come back twice.
                selectFieldListDictionary.Add(
                    string.Format(DailyWorkKeyFormat, dailyWorkKey.EmployeeNumber, dailyWorkKey.ShortDateInt),
                    dailyWorkKey);
            }

            foreach (NewCalculationEmployeeWorkData karkerd in employeeWorkDataList)
            {
                int[] dayOfYears = karkerd.DayOfYears;
                for (int dayIndex = 0; dayIndex < dayOfYears.Length; dayIndex++)
                {
                    int dayOfYear = dayOfYears[dayIndex];
                    var dayHelpInfo = karkerd.GetCalculationDayRelatedDataInInterval(dayOfYear);

                    // Days for which HasCalculationProcessFlag(CalculationProcessFlags.None)
                    // returns true add no command.
                    if (!dayHelpInfo.HasCalculationProcessFlag(CalculationProcessFlags.None))
                    {
                        // An existing row for the employee and date gets an UPDATE, otherwise an
                        // INSERT. dayOfYear tells the repository which day's values to write.
                        result.Append(selectFieldListDictionary.ContainsKey(string.Format(DailyWorkKeyFormat, karkerd.EmployeeNumber, dayHelpInfo.Date.ToShortDateInt))
                            ? _dailyWorkRepository.GetUpdateCommand(karkerd, dayOfYear)
                            : _dailyWorkRepository.GetInsertCommand(karkerd, dayOfYear));
                    }
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// The BuildDailyWorkScript
        /// </summary>
        /// <param name="employeeWorkDataList">The employeeWorkDataList<see cref="List{NewCalculationHourlyEmployeeWorkData}"/></param>
        /// <returns>The <see cref="string"/></returns>
        internal string BuildDailyWorkScript(List<NewCalculationHourlyEmployeeWorkData> employeeWorkDataList)
        {
            // This overload does the same for hourly work data, using the hourly day lookup and
            // the hourly repository overloads.
            StringBuilder result = new StringBuilder();

            Dictionary<string, NewDailyWorkKey> selectFieldListDictionary = new Dictionary<string, NewDailyWorkKey>();
            foreach (var dailyWorkKey in _dailyWorkRepository.GetByKey(employeeWorkDataList))
            {
                selectFieldListDictionary.Add(
                    string.Format(DailyWorkKeyFormat, dailyWorkKey.EmployeeNumber, dailyWorkKey.ShortDateInt),
                    dailyWorkKey);
            }

            foreach (NewCalculationHourlyEmployeeWorkData karkerd in employeeWorkDataList)
            {
                var dayOfYears = karkerd.DayOfYears;
                for (int dayIndex = 0; dayIndex < dayOfYears.Length; ++dayIndex)
                {
                    int dayOfYear = dayOfYears[dayIndex];
                    var dayHelpInfo = karkerd.GetCalculationHourlyDayRelatedDataInInterval(dayOfYear);

                    // The same flag check as the daily overload decides which days are written.
                    if (!dayHelpInfo.HasCalculationProcessFlag(CalculationProcessFlags.None))
                    {
                        result.Append(selectFieldListDictionary.ContainsKey(string.Format(DailyWorkKeyFormat, karkerd.EmployeeNumber, dayHelpInfo.Date.ToShortDateInt))
                            ? _dailyWorkRepository.GetUpdateCommand(karkerd, dayOfYear)
                            : _dailyWorkRepository.GetInsertCommand(karkerd, dayOfYear));
                    }
                }
            }

            return result.ToString();
        }
        #endregion

        #region محاسبات تعدیل ماهانه
        
        /// <summary>
        /// The GetNamadPaymentResult
        /// </summary>
        /// <param name="employeeNumber">The employeeNumber<see cref="long"/></param>
        /// <param name="year">The year<see cref="int"/></param>
        /// <param name="month">The month<see cref="int"/></param>
        /// <returns>The <see cref="NewPaymentNamadResult"/></returns>
        internal NewPaymentNamadResult GetNamadPaymentResult(long employeeNumber, int year, int month)
        {
            // Returns the repository's Namad data for one employee and month with no further
            // processing.
            return _karkardRepository.GetNamadData(employeeNumber, year, month);
        }
        #endregion

        #region اضافه کردن فیلتر کارمندانی که کارتکس دارند به فیلتر فراخوانی متد جستجو

        /// <summary>
        /// The AppendEmployeeFilter
        /// </summary>
        /// <param name="searchInfo">The searchInfo<see cref="PagingData{KarkardFilter, KarkardSortEnumeration}"/></param>
        /// <param name="allEmployees">The allEmployees<see cref="bool"/></param>
        /// <returns>The <see cref="PagingData{KarkardFilter, KarkardSortEnumeration}"/></returns>
        private PagingData<KarkardFilter, KarkardSortEnumeration> AppendEmployeeFilter(
            PagingData<KarkardFilter, KarkardSortEnumeration> searchInfo,
            bool allEmployees)
        {
            // A non-null searchInfo is changed in place and returned. A null one is replaced by a
            // new PagingData whose only setting is the Finder.
            if (searchInfo != null)
            {
                searchInfo.Finder = AppendEmployeeFilter(searchInfo.Finder, allEmployees);
                return searchInfo;
            }

            var searchStatement = new PagingData<KarkardFilter, KarkardSortEnumeration>();
            // The cast selects the filter overload, so a null filter starts out as a new
            // KarkardFilter.
            searchStatement.Finder = AppendEmployeeFilter((KarkardFilter)null, allEmployees);
            return searchStatement;
        }

        /// <summary>
        /// The AppendEmployeeFilter
        /// </summary>
        /// <param name="filter">The filter<see cref="KarkardFilter"/></param>
        /// <param name="allEmployees">The allEmployees<see cref="bool"/></param>
        /// <returns>The <see cref="KarkardFilter"/></returns>
        private KarkardFilter AppendEmployeeFilter(KarkardFilter filter, bool allEmployees)
        {
            // A null filter is replaced here, so the caller never gets a null Finder back.
            var searchFilter = filter ?? new KarkardFilter();
            var employeeComponent = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);
            List<long> empNoList;
            // true takes every cached employee, false takes the current user's list. row => true
            // keeps every row of the chosen list.
            if (allEmployees)
            {
                empNoList = employeeComponent
                    .GetAllEmployeeCacheList(row => true)
                    .Select(emp => emp.EmployeeNumber)
                    .ToList();
            }
            else
            {
                empNoList = employeeComponent
                    .ListCurrentUserEmployeeCaches(row => true)
                    .Select(emp => emp.EmployeeNumber)
                    .ToList();
            }

            // Ids the caller asked for are limited to the allowed employees. With no ids
            // requested, the whole allowed list is used. For example, caller [5,7,9] and allowed
            // [7,9,11] give [7,9]. Intersect also removes duplicates.
            searchFilter.EmployeeNumbers = CollectionHelper.IsCollectionNotNullOrEmpty(searchFilter.EmployeeNumbers)
                ? searchFilter.EmployeeNumbers.Intersect(empNoList).ToList()
                : empNoList;
            return searchFilter;
        }
        #endregion
    }
}
