/*
 * Finds active, non-deleted, non-final employees who have template device rows for a given
 * producer, enrollment standard and enrollment type, and returns them as device summaries with
 * Persian-calendar date strings. Conditions are added to the caller's predicate builder, then one
 * employee query runs against it, and the results are mapped and enriched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Data.Entity;
using System.Data;
using Dalnoro.Business.Self.Dto;





namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfEmployeeComponent : SelfBaseComponent
    {
        /// <summary>
        /// The caller's predicate gains every condition added below, so it should not be reused for
        /// an unrelated search.
        /// </summary>
        public List<SelfEmployeeDevice> PublicSearchForEmployeeTemplateDevice(ServicePredicateBuilder<SelfEmployee> predicate
        , ProducerEnumeration producer
        , EnrollTypeEnumeration enrollType
        , EnrollStandardEnumeration enrollStandard)
        {
            if (predicate == null)
                throw new OperationResultNotSuccessfulException(OperationResultStatus.NullOrEmptyParameter);

            // DalnoroNumber yields an empty list before any filtering or query runs.
            if (enrollType == EnrollTypeEnumeration.DalnoroNumber)
                return new List<SelfEmployeeDevice>();

            predicate.And(x => x.IsActive == true);
            predicate.And(x => x.IsDeleted == false);
            predicate.And(x => x.IsFinal == false);

            List<int> empIdList = new List<int>();
            var selectedEsumerationList = enrollType.DecomposeToList();
            // Each value from DecomposeToList gets its own template query, so an employee number
            // can appear once per matching type before deduplication.
            foreach (var selected in selectedEsumerationList)
            {
                var result = BuildTemplateQuery(row => (row.ProducerNo == (short) (producer))
                          && (row.EnrollType == (short) (EnrollTypeEnumeration) (selected))
                          && (row.EnrollStandard == (int) (enrollStandard)))
                    .Select(row => row.Emp_No).Distinct().ToList();
                empIdList.AddRange(result);
            }

            var empIdPredicate = predicate.And(x => empIdList.Distinct().ToList().Contains((int)x.Emp_No));

            var selfEmployeeList = this.FindEmployees(predicate).ToList();
            if (CollectionHelper.IsCollectionNullOrEmpty(selfEmployeeList))
                return new List<SelfEmployeeDevice>();

            var result1 = MapToSummaries< SelfEmployeeDevice>(selfEmployeeList);
            foreach (var selfEmployeeDevice in result1)
            {
                // Matching on all four key fields finds the source employee whose raw dates are
                // needed; summaries without a match keep their mapped date values.
                var selfEmployee=
                selfEmployeeList.Find(x => x.CodeCaseNatural == selfEmployeeDevice.CodeCaseNatural &&
                                           x.Card == selfEmployeeDevice.Card &&
                                           x.Pers_No == selfEmployeeDevice.Pers_No &&
                                           x.Emp_No == selfEmployeeDevice.Emp_No);
                if (selfEmployee != null)
                {
                    selfEmployeeDevice.BirthDate = selfEmployee.BirthDate.ToPersianString();
                    selfEmployeeDevice.ExecStartDate = selfEmployee.ExecStartDate.ToPersianString();
                    selfEmployeeDevice.ExecEndDate = selfEmployee.ExecEndDate.ToPersianString();
                    selfEmployeeDevice.MarriageDate = selfEmployee.MarriageDate.ToPersianString();
                    selfEmployeeDevice.MilitaryEnd = selfEmployee.MilitaryEnd.ToPersianString();
                    selfEmployeeDevice.MilitaryStart = selfEmployee.MilitaryStart.ToPersianString();
                }
            }

            return result1;

        }
    }
}
