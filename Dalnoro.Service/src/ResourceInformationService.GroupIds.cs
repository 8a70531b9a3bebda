/*
 * Provides two group-number operations on the resource information service: one asks for the next
 * group number, the other checks whether a given number exists. Each call opens its own
 * DalnoroEntities context and a UtilityComponent built from the shared parameters, then passes the
 * table "Groups" and column "Grp_No" to a generic helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService
    {
        #region 3 Operations For Group

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        public short GroupGetNextGroupNumber()
        {
            // The nested usings dispose the component first and the context last, once the value
            // is returned.
            using (var context = new DalnoroEntities())
            using (var component = new UtilityComponent(context, GetSharedParameters()))
            {
                // The table and column are plain strings, so renaming them in the database is not
                // caught at compile time.
                return component.GetNextId<short>("Groups", "Grp_No");
            }
        } //short GroupGetNextGroupNumber()

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        public bool GroupCheckIdExistent(short id)
        {
            using (var context = new DalnoroEntities())
            using (var component = new UtilityComponent(context, GetSharedParameters()))
            {
                // Uses the same table and column as GroupGetNextGroupNumber, so keep the two calls
                // in step.
                return component.CheckIdExistent<short>("Groups", "Grp_No", id);
            }
        } //bool GroupCheckIdExistent()

        #endregion

        #region قبلا در سرویس منابع 
        #region GetCycleProgram CRUD

        #endregion GetCycleProgram CRUD
        #endregion قبلا در سرویس منابع
    } // class ResourceInformationService

} // namespace Dalnoro.Service
