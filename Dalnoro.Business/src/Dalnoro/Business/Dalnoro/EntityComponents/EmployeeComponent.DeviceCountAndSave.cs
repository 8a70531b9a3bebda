/*
 * Counts, lists and bulk-updates employee device data through predicates built on employee
 * summaries. The enrollment-filtered count gathers matching employee numbers per enrollment type
 * and adds them as an Exists criterion. The list and plain count overloads apply the security
 * predicate first. The bulk save checks field names, fixes up null passwords, resolves the summary
 * predicate to employee numbers and updates ViewEmployee rows with those numbers.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using global::Dalnoro.Common;
    using global::Dalnoro.Business.Dalnoro.Dto;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using System.Collections.Generic;
    using System.Linq;
    using global::Dalnoro.Data;
    using System;

    /// <summary>
    /// In this component your custom business for Employee entity is implemented.
    /// </summary>    
    public partial class EmployeeComponent : BaseComponent
    {
        public int GetCountForDevice(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard)
        { 
            // Minutely returns zero before the predicate is validated, so the predicate is never
            // checked in that case.
            if(enrollType == EnrollTypeEnumeration.Minutely)
                return 0;
            UtilityComponent.ValidatePredicate(predicate);

            var listTemp = new List<int>();
            var enrollTypeList = enrollType.ToList();
             
            // Each entry is cast back to EnrollTypeEnumeration and Minutely entries are skipped; a
            // list holding Daily and Minutely, for example, queries only Daily.
            foreach (Enum item in enrollTypeList)
            {
                EnrollTypeEnumeration enrollTypeSelected = (EnrollTypeEnumeration)item;

                if (enrollTypeSelected != EnrollTypeEnumeration.Minutely)
                {
                    // Distinct applies per query only, so an employee matching several enrollment
                    // types can appear more than once in listTemp until the Distinct below.
                    var countQueryJoin = this.BuildTemplateQuery(row => row.ProducerNo == (short)producer && row.EnrollType == (short)enrollTypeSelected && row.EnrollStandard == (short)enrollStandard).Select(row => row.Emp_No).Distinct();
                    listTemp.AddRange(countQueryJoin.ToList());
                }
            }

            var criteria = predicate.GetCriteria();
            // The Exists criterion takes the de-duplicated employee numbers; when no type matched,
            // the list passed is empty.
            criteria = criteria.And(f => f.Emp_No, OperatorEnum.Exists, listTemp.Distinct().ToList());

            return this.GetCountInfoList(predicate);
        }

        public List<EmployeeSummaryInformation> GetListForDevice(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);

            // The security filter is added before fetching, so this list and the plain count
            // overload work on the same restricted rows.
            this.SetPredicateOfSecure(predicate);

            var manager = this.GetEmployeeSummaries(predicate).ToList();
            // Callers receive either the fetched summaries or a newly created empty list.
            if (!CollectionHelper.IsCollectionNullOrEmpty(manager))
            {
                return manager;
            }
            return new List<EmployeeSummaryInformation>();
        }

        public int GetCountForDevice(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);

            this.SetPredicateOfSecure(predicate);
            predicate.AddError(CounterText.Any());

            return this.QueryEmployeeSummaries(predicate).Count();
        }

        public bool BulkSaveForDevice(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            UtilityComponent.ValidatePredicate(predicate);
            predicate.AddError(CounterText.Any());

            // Field names are checked against EmployeeDevice properties before any value is
            // changed or saved.
            this.ValidateKeysAgainstProperties<EmployeeDevice>(fieldAndValueForUpdate);

            for (int i = 0; i < fieldAndValueForUpdate.Count; i++)
            {
                var fieldAndValue = fieldAndValueForUpdate[i];
                // A null UserDevicePassword is rewritten as string.Empty so the field is written
                // as an empty value; other keys with null values pass through unchanged.
                if (fieldAndValue.Key == "UserDevicePassword")
                {
                    fieldAndValue = fieldAndValueForUpdate[i];
                    if (fieldAndValue.Value == null)
                    {
                        // handle update empty field
                        fieldAndValueForUpdate[i] = new KeyValuePair<string, object>(fieldAndValue.Key, string.Empty);
                    }
                }
            }

            var IQueryable = this.QueryEmployeeSummaries(predicate);
            // The summary query is materialized to employee numbers, which then select the
            // ViewEmployee rows to update.
            var currentListNo = IQueryable.Select(f => f.Emp_No).ToList();

            ServicePredicateBuilder<ViewEmployee> predicateQuery = ServicePredicateBuilder.And<ViewEmployee>();
            
            predicateQuery.And(f => f.Emp_No, OperatorEnum.Exists, currentListNo);

            return this.BulkSave<ViewEmployee>(predicateQuery, fieldAndValueForUpdate);
        }
    }
}
