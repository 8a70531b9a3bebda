/*
 * Searches employees through a validated predicate and turns the matches into year summaries. It
 * then fills each summary with year-spec data fetched once for all their IDs, for one spec code
 * and year. It also offers an expression-based year-spec query and builds standard-format year
 * specs for the months of active month spec titles. Finally, it validates a year spec: it gathers
 * field-level failures into one exception before checking the twenty-four month values against a
 * title's min/max range.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text;
    using Common;
    using Common.Predicate;
    using Data;
    using Data.CustomValidation;
    using Dto;
    using ServiceShared.HelperAndUtilities.SharedDto;
    using LinqKit;
    using MD.PersianDateTime;
    using SharedConcepts.DalnoroDefinitions;

    public partial class EmployeeComponent : BaseComponent
    {
        public List<EmpYearSummaryInformation> PublicSearchForCurrentUserEmpYearSpecForSpecCodeAndYear(ServicePredicateBuilder<ViewEmployee> predicate, int specCode, int year)
        {
            // The predicate is validated before any query runs, so a rejected predicate throws
            // here and no search is attempted.
            UtilityComponent.ValidatePredicate(predicate);
            var empYearSummaryInformationsTemp = PrivateSearchForEmployeeSummaryInformations(predicate);

            // An empty or null search result short-circuits to the base class's null-entity
            // collection, skipping the spec lookup.
            if (empYearSummaryInformationsTemp.IsCollectionNullOrEmpty())
                return base.CreateNullEntityCollection<EmpYearSummaryInformation>();

            var empYearSummaryInformations = MapSummaries<EmpYearSummaryInformation>(empYearSummaryInformationsTemp);

            // IDs are gathered so the spec lookup runs as a single batched call instead of one
            // query per employee.
            var idList = empYearSummaryInformations.Select(u => u.ID).ToList();

            var empYearSpecResults =
                new EmpYearSpecExtendedComponent(this).PrivateGetEmployeePersonalYearSpecFromIDsAndSpecBankAndYear
                (idList, specCode, year).ToList();

            using (var empYearSummaryInformationEnumerator = empYearSummaryInformations.GetEnumerator())
            {
                while (empYearSummaryInformationEnumerator.MoveNext())
                {
                    var empYearSummaryInformation = empYearSummaryInformationEnumerator.Current;
                    // This is a linear scan per summary, so the cost is summaries × spec rows. If
                    // several spec rows share an ID, the first wins. A summary with no match keeps
                    // only the values MapSummaries gave it.
                    var target = empYearSpecResults.FirstOrDefault(u => u.ID == empYearSummaryInformation.ID);

                    if (target != null)
                    {
                        empYearSummaryInformation.SpecBank = target.SpecBankName;
                        empYearSummaryInformation.JobNatureLevel = target.JobNatureLevel;
                        empYearSummaryInformation.EmployeeStatuName = target.EmployeeStatuName;
                        empYearSummaryInformation.EmployeeGroupName = target.EmployeeGroupName;
                        empYearSummaryInformation.IsTakingJobConditionBonus = target.IsTakingJobConditionBonus;
                        empYearSummaryInformation.JobGrade = target.JobGrade;
                        empYearSummaryInformation.BasisSpecialityWorkerGroup = target.BasisSpecialityWorkerGroup;
                        empYearSummaryInformation.JobConditionBon = target.JobConditionBon;
                        empYearSummaryInformation.HDPrac = target.HDPrac;
                        empYearSummaryInformation.OtherHDPrac = target.OtherHDPrac;
                        empYearSummaryInformation.MonthPracGeneral = target.MonthPracGeneral;
                        empYearSummaryInformation.MonthPracOffMode = target.MonthPracOffMode;
                        // HDOffDayPrac is narrowed with an explicit cast to short to match the
                        // summary's field.
                        empYearSummaryInformation.HDOffDayPrac = (short) target.HDOffDayPrac;
                        empYearSummaryInformation.MonthApprovalSum = target.MonthApprovalSum;
                    }
                }
            }

            return empYearSummaryInformations;
        }

        internal List<EmpYearSpec> GetEmpYearSpecs
            (Expression<Func<EmpYearSpec, bool>> predicate, List<string> propertyNameListToBeLoaded = null)
        {
            // LinqKit's Expand inlines any invoked sub-expressions in the predicate so the query
            // provider can translate it. A null property list is passed on unchanged.
            return
                new EmpYearSpecExtendedComponent(this).Search(predicate.Expand(), propertyNameListToBeLoaded)
                    .ToList();
        }


        internal List<EmpYearSpecStandardFormat> GetStandardYearSpecs
            (List<int> empIDs, PersianDateTime firstDateOfMario, PersianDateTime lastDateOfMario)
        {
            // The month spec title component is disposed when the block ends, after the year specs
            // have been retrieved through it.
            using (var monthSpecTitleComponent = new MonthSpecTitleComponent(this))
            {
                var empPersonalMonthSpecResults =
                    monthSpecTitleComponent.FindWithDefaultFilter(row => row.SysActive, null)
                        .ToList();
                // Only the Month numbers of active (SysActive) titles are kept, and they define
                // which months the standard year specs are built for.
                var intMarios = empPersonalMonthSpecResults.Select(u => u.Month).ToList();

                return RetrieveNotSpecificEmployeeYearSpec(empIDs, intMarios, firstDateOfMario, lastDateOfMario);
            }
        }

        private static void ValidateEmpYearSpec
            (EmpYearSpec destination, MonthSpecTitle monthSpecTitle, PropertyInfo[] monthSpecTitleProperties)
        {
            // A null spec is rejected at once, before any other check is collected.
            if (destination == null)
                throw new InputParameterValidationException(OperationResultStatus.UnexpectedCondition);

            // Failures are accumulated rather than thrown one by one, so a single exception
            // reports every broken rule together.
            var listExceptionState = new List<OperationResultStatus>();

            if (destination.PracticalAttendAccept < 0)
            {
                listExceptionState.Add(OperationResultStatus.PracticalAttendAccept_BusinessMapIsFailed);
            }

            if (destination.PracticalOffAccept < 0)
            {
                listExceptionState.Add(OperationResultStatus.PracticalOffAccept_BusinessMapIsFailed);
            }

            var year = destination.SpecYearDate;
            // The spec year must be later than the current Persian year. For example, if the
            // current year is 1402, 1402 fails and 1403 passes.
            if (year <= PersianDateTime.Now.Year)
            {
                listExceptionState.Add(OperationResultStatus.SpecYearDate_BusinessMapIsFailed);
            }

            var exceptionDescriptionAggregation = new StringBuilder();

            // Each custom-validation result adds its status plus a "Type_RuleType:Rule" fragment.
            // The fragments are appended with no separator between them.
            var validationResults = CustomValidatorChecker.CheckValidity(destination, null);
            foreach (var validationResult in validationResults)
            {
                listExceptionState.Add(validationResult.ParentClassValidationPropertyType);
                exceptionDescriptionAggregation.Append
                    (string.Format("{0}_RuleType:{1}", validationResult.ParentClassValidationPropertyType,
                        validationResult.RuleType));
            }

            if (listExceptionState.IsCollectionNotNullOrEmpty())
            {
                // The domain object's string form is appended after the rule fragments, using the
                // resource format string.
                exceptionDescriptionAggregation.Append
                    (string.Format(BusinessResources.RelatedDomainIs,
                        destination.MapObjectToStringElement()));

                throw new DalnoroGeneralFaceException
                    (listExceptionState.MapObjectToStringElement(), exceptionDescriptionAggregation.ToString());
            }

            // Month values are checked only when all earlier rules passed. They are read by
            // reflection from properties ValueMonth1 through ValueMonth24. First throws if a name
            // is absent from the supplied array, and Convert.ToInt32 turns a null value into 0.
            for (var index = 1; index <= 24; index++)
            {
                ValidateMonthValue
                    (monthSpecTitle,
                        Convert.ToInt32
                            (monthSpecTitleProperties.First(
                                    u => u.Name == string.Format("ValueMonth{0}", index))
                                .GetValue(destination)));
            }
        }

        /// <summary>
        /// Throws on the first month value outside the title's range. The status code tells a
        /// middle spec apart from any other kind.
        /// </summary>
        private static void ValidateMonthValue(MonthSpecTitle monthSpecTitle, int month)
        {
            if (monthSpecTitle.IsMiddleSpec())
            {
                // Middle specs use the Between extension, whose bound inclusivity is defined
                // outside this code.
                if (!month.Between(monthSpecTitle.MonthSpecMinValue, monthSpecTitle.MonthSpecMaxValue))
                {
                    var operationResultStatus =
                        OperationResultStatus.MonthSpecOrYearValue_IspmoValueIsNotValid;

                    throw new DalnoroGeneralBusinessException
                        (operationResultStatus,
                            string.Format
                                ("{0}, {1} < {2} || {1} > {3}", monthSpecTitle.SpecTitle,
                                    month, monthSpecTitle.MonthSpecMinValue, monthSpecTitle.MonthSpecMaxValue));
                }
            }
            else
            {
                // Other specs use an explicit inclusive range. With min 0 and max 31, a value of
                // 31 passes and 32 throws.
                if (month < monthSpecTitle.MonthSpecMinValue || month > monthSpecTitle.MonthSpecMaxValue)
                {
                    var operationResultStatus =
                        OperationResultStatus.MonthSpecOrYearValue_SOFPmoValueIsNotValid;

                    throw new DalnoroGeneralBusinessException
                        (operationResultStatus,
                            string.Format
                                ("{0}, {1} < {2} || {1} > {3}", monthSpecTitle.SpecTitle,
                                    month, monthSpecTitle.MonthSpecMinValue, monthSpecTitle.MonthSpecMaxValue));
                }
            }
        }
    }
}
