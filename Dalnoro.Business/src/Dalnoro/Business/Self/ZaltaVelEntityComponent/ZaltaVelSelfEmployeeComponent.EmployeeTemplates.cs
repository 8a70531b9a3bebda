/*
 * Saves employee templates and finds the devices of employees who have a given template.
 * SaveEmployeeTemplates loads the stored templates for the incoming list, matches each incoming
 * item on producer, enroll type and enroll standard, queues an add or an edit, and commits once at
 * the end. PublicSearchForEmployeeTemplateDevice turns a producer, enroll type and enroll standard
 * into a list of employee numbers taken from template rows. It narrows the caller's employee
 * predicate to those numbers and maps the matching employees to device summaries.
 */
namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    using global::Dalnoro.Business.Self.EntityComponent;
    using global::Dalnoro.Business.Self.Dto;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::Dalnoro.Common;
    using global::Dalnoro.Framework.BusinessBase.Self.BusinessObject;

    public partial class ZaltaVelSelfEmployeeComponent : SelfBaseComponent
    {
        public List<SelfEmployeeTemplate> SaveEmployeeTemplates(List<SelfEmployeeTemplate> entitiesForSave)
        {
            // A null or empty input returns a new empty list, and nothing is queried or saved.
            if (CollectionHelper.IsCollectionNullOrEmpty(entitiesForSave))
            {
                return new List<SelfEmployeeTemplate>();
            }

            SelfEmployeeTemplateBusinessObject selfEmployeeTemplateBO = this.DependencyFactory.SelfEmployeeTemplateBusinessObject;

            // The stored rows are loaded once, before the loop, and are never refreshed inside it.
            // So if two incoming items share a key that has no stored row, both are queued as
            // adds.
            List<SelfEmployeeTemplate> employeeTemplates = this.SearchOperation(selfEmployeeTemplateBO, entitiesForSave).ToList();

            // These two member names go to the value-copy call for every matched template.
            List<string> ignoredMembers = new List<string> { "BinaryData", "CheckSum" };


            foreach (var item in entitiesForSave)
            {
                SelfEmployeeTemplate askedTemplate = item;
                SelfEmployeeTemplate template = employeeTemplates.FirstOrDefault(x => x.ProducerNo == askedTemplate.ProducerNo && x.EnrollType == askedTemplate.EnrollType && x.EnrollStandard == askedTemplate.EnrollStandard);

                if (template == null)
                {
                    DateHelper.FillDateProperties(askedTemplate);
                    this.AddOperation(selfEmployeeTemplateBO, askedTemplate);
                }
                else
                {
                    // The stored row, not the incoming object, is the one given dates and passed
                    // to EditOperation, so it carries the values that are saved.
                    askedTemplate.OverWriteValuesWithIncludedList(template, ignoredMembers);
                    DateHelper.FillDateProperties(template);
                    this.EditOperation(selfEmployeeTemplateBO, template);
                }

            }

            // Adds and edits are only queued in the loop; this single call commits them together.
            this.SaveChanges(selfEmployeeTemplateBO);


            // Returns the caller's own list, not the stored rows.
            return entitiesForSave;
        }

        public List<SelfEmployeeTemplate> PublicSearchForEmployeeTemplate(ServicePredicateBuilder<SelfEmployeeTemplate> predicate)
        {
            return this.QueryEmployeeTemplates(predicate).ToList();
        }

        public List<SelfEmployeeDevice> PublicSearchForEmployeeTemplateDevice(ServicePredicateBuilder<SelfEmployee> predicate, ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard)
        {
            if (predicate == null)
            {
                throw new DalnoroInternalLanguageException(OperationResultStatus.NullObjectFound);
            }
            if (enrollType == EnrollTypeEnumeration.Empty)
            {
                return new List<SelfEmployeeDevice>();
            }

            // Any criteria that the caller set under these names are dropped; the parameters of
            // this method take their place.
            predicate.RemoveIfExists("EnrollType");
            predicate.RemoveIfExists("EnrollStandard");
            predicate.RemoveIfExists("Producer");

            List<int> producersNo = new List<int>();
            // Each flag set in enrollType is queried on its own. For example, two set flags give
            // two template queries, and their employee numbers are pooled.
            foreach (Enum item in enrollType.GetUniqueFlags().Where(flag => (EnrollTypeEnumeration)flag != EnrollTypeEnumeration.Empty))
            {
                Enum flagItem = item;
                producersNo.AddRange(
                   this.QueryEmployeeTemplatesByExpression(row => row.ProducerNo == (short)producer && row.EnrollType == (short)(EnrollTypeEnumeration)flagItem && row.EnrollStandard == (int)enrollStandard)
                   .Select(row => row.Emp_No).Distinct().ToList());
            }
            // Duplicate employee numbers are removed before the In criterion is added to the
            // caller's predicate.
            predicate.Criteria.And(x => x.Emp_No, OperatorEnum.In, producersNo.Distinct().ToList());

            List<SelfEmployee> employees = this.QuerySelfEmployeesByBuilder(predicate).ToList();

            if (CollectionHelper.IsCollectionNullOrEmpty(employees))
                return new List<SelfEmployeeDevice>();


            var devices = SelfEmployeeComponent.MapToSummaries<SelfEmployeeDevice>(employees);

            foreach (var device in devices)
            {
                SelfEmployeeDevice internalDevice = device;
                // Each summary is linked back to its employee by Emp_No to copy the fields below;
                // a summary with no matching employee is left as mapped.
                SelfEmployee employee = employees.FirstOrDefault(x => x.Emp_No == internalDevice.Emp_No);

                if (employee == null)
                    continue;

                // A null user id becomes the type's default value.
                device.Emp_UserId = employee.Emp_UserId.GetValueOrDefault();
                device.Emp_Name = employee.Emp_Name;
                device.Emp_Family = employee.Emp_Family;
                device.TL_Id = employee.TL_Id;
            }

            return devices;
        }

    }
}
