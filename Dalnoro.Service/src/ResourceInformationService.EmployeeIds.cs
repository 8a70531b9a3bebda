/*
 * Exposes two employee-number operations: one asks UtilityComponent for the next id, the other
 * checks whether a given id exists. Each call opens its own data context, wraps it in a
 * UtilityComponent built with the shared parameters, and disposes both on return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService
    {

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetNextId()
        {
            using (var dataContext = new DalnoroEntities())
            {
                // The nested using disposes the component before the data context it depends on.
                using (var utilityComponent = new UtilityComponent(dataContext, GetSharedParameters()))
                {
                    // Table and column are plain strings, so renaming them in the data model is
                    // not caught at compile time.
                    return utilityComponent.GetNextId<int>("Employee", "Emp_No");
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeCheckIdExistent(int id)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var utilityComponent = new UtilityComponent(dataContext, GetSharedParameters()))
                {
                    // These names must stay in step with EmployeeGetNextId, so both operations
                    // work on the same column.
                    return utilityComponent.CheckIdExistent<int>("Employee", "Emp_No", id);
                }
            }
        }

    }
}
