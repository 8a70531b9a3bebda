/*
 * Exposes two Sample service operations. Each opens a fresh DalnoroEntities context, wraps it in a
 * UtilityComponent built with GetSharedParameters(), and returns that component's result for the
 * "Sample" and "Code" arguments, so nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService
    {

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequired]
        public int SampleGetNextId()
        {
            // The nested usings dispose the component before the context it was given, so the
            // component never outlives its context.
            using (var context = new DalnoroEntities())
            using (var component = new UtilityComponent(context, GetSharedParameters()))
            {
                return component.GetNextId<int>("Sample", "Code");
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequired]
        public bool SampleCheckIdExistent(int id)
        {
            using (var context = new DalnoroEntities())
            using (var component = new UtilityComponent(context, GetSharedParameters()))
            {
                // The id is forwarded as-is with the same "Sample" and "Code" arguments that
                // SampleGetNextId uses; keep that pair in step when changing either method.
                return component.CheckIdExistent<int>("Sample", "Code", id);
            }
        }

    }
}
