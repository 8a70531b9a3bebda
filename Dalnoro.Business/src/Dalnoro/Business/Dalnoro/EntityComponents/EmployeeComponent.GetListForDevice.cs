/*
 * Narrows an employee summary list to employees who have a stored template for the given producer
 * and enroll standard and for any flag set in the enroll type, then hands the predicate to the
 * single-argument GetListForDevice overload. Template lookups run once per set flag, and their
 * employee numbers are collected before the membership condition is built.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        #region Operations

        #region For Device

        public List<EmployeeSummaryInformation> GetListForDevice(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard)
        {
            #region if null value for EnrollType return nothing

            // None means no flag is set, so no template could match, and an empty list is returned
            // before the predicate is even validated.
            if (enrollType == EnrollTypeEnumeration.None)
                return new List<EmployeeSummaryInformation>();

            #endregion

            UtilityComponent.ValidatePredicate(predicate);

            List<int> departmentsIDs = new List<int>();

            #region get employees having a matching template

            // For example, a value combining two flags runs two template queries; an employee
            // holding both kinds of template appears twice until the later Distinct.
            foreach (Enum enrollTypeItem in EnumHelper.GetTrueFlags(enrollType))
            {
                // A None item never produces a template query.
                if (((EnrollTypeEnumeration)enrollTypeItem) != EnrollTypeEnumeration.None)
                    departmentsIDs.AddRange(BuildTemplateQuery(
                        row => row.ProducerNo == (short)producer &&
                            row.EnrollType == (short)((EnrollTypeEnumeration)enrollTypeItem) &&
                            row.EnrollStandard == (int)enrollStandard).Select(row => row.Emp_No).Distinct().ToList());
            }

            #endregion

            #region set condition for emp_no

            Criteria<EmployeeSummaryInformation> wheres = predicate.Criteria;

            // Employee numbers are de-duplicated before being added as a membership condition on
            // Emp_No.
            wheres = wheres.And(row => row.Emp_No, OperatorEnum.In, departmentsIDs.Distinct().ToList());

            #endregion

            // The overload receives the same predicate object that was passed in.
            return GetListForDevice(predicate);
        }

        #endregion

        #endregion
    }
}
