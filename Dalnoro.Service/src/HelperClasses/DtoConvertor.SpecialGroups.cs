/*
 * Converts special groups, special group values, employee mobile data and visit cards between the
 * service's shared DTO types and the SharedConcepts DTO types by copying properties one at a time.
 * Each conversion has a list form that does the work and a single-item form that wraps its
 * argument in a one-element list, calls the list form and takes the first result. The list forms
 * return a new empty list for null or empty input and skip null elements. No state is shared
 * between calls, and each call builds new target objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using NewSpecialGroup = Dalnoro.ServiceShared.Dto.Shared.NewSpecialGroup;
using DtoSpecialGroupValue = Dalnoro.SharedConcepts.Dto.DtoSpecialGroupValue;
using NewSpecialGroupValue = Dalnoro.ServiceShared.Dto.Shared.NewSpecialGroupValue;
using EmployeeMobileData = Dalnoro.ServiceShared.Dto.Shared.EmployeeMobileData;
using DtoVisitCard = Dalnoro.SharedConcepts.Dto.DtoVisitCard;
using VisitCard = Dalnoro.ServiceShared.Dto.Dalnoro.VisitCard;


namespace Dalnoro.Service.HelperClasses
{
    public static partial class DtoConvertor
    {

  
        /// <summary>
        /// Returns an empty list, never null, when CollectionHelper reports the input null or
        /// empty, so callers can enumerate the result without a null check.
        /// </summary>
        public static List<NewSpecialGroup> MapDtoSpecialGroupToSpecialGroup(List<DtoSpecialGroup> entities)
        {
            var list = new List<NewSpecialGroup>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return list;
            foreach (var ent in entities)
            {
                // Null elements are dropped rather than mapped to null, so the output can be
                // shorter than the input: [a, null, b] yields two groups, and positions no longer
                // line up with the source list.
                if (ent == null)
                    continue;
                var newEnt = new NewSpecialGroup();
                newEnt.CategoryId = ent.CategoryId;
                newEnt.GroupId = ent.GroupId;
                newEnt.GroupName = ent.GroupName;
                // SpecialAid is the only field that is converted rather than copied, through
                // Convert.ToInt32. If that conversion throws, for example on a value outside the
                // Int32 range, the exception leaves the method and the caller gets no partial
                // list.
                newEnt.SpecialAid = Convert.ToInt32(ent.DynamicGroupSpecialActivityId);

                list.Add(newEnt);
            }
            return list;
        }
        /// <summary>
        /// Null input returns null. For any other input the one-element list cannot hit the
        /// null-skip, so the list form returns exactly one group and FirstOrDefault yields it.
        /// </summary>
        public static NewSpecialGroup MapDtoSpecialGroupToSpecialGroup(DtoSpecialGroup entity)
        {
            if (entity == null)
                return null;
            var newEnt = new List<DtoSpecialGroup>();
            newEnt.Add(entity);
            return MapDtoSpecialGroupToSpecialGroup(newEnt).FirstOrDefault( );

        }

     
        /// <summary>
        /// Copies CategoryId, GroupId, EntityId and Data. Data is assigned as it is, so if it is a
        /// reference type the source and target share the same object.
        /// </summary>
        public static List<DtoSpecialGroupValue> MapSpecialGroupValueToDtoSpecialGroupValue(List<NewSpecialGroupValue> entities)
        {
            var list = new List<DtoSpecialGroupValue>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return list;
            foreach (var ent in entities)
            {
                if (ent == null)
                    continue;
                var newEnt = new DtoSpecialGroupValue();
                newEnt.CategoryId = ent.CategoryId;
                newEnt.GroupId = ent.GroupId;
                newEnt.EntityId = ent.EntityId;
                newEnt.Data = ent.Data;
                list.Add(newEnt);
            }
            return list;
        }
        /// <summary>
        /// Returns null for null input. Otherwise it returns the single mapped value from the list
        /// form.
        /// </summary>
        public static DtoSpecialGroupValue MapSpecialGroupValueToDtoSpecialGroupValue(NewSpecialGroupValue entity)
        {
            if (entity == null)
                return null;
            var newEnt = new List<NewSpecialGroupValue>();
            newEnt.Add(entity);
            return MapSpecialGroupValueToDtoSpecialGroupValue(newEnt).FirstOrDefault();
        }
        /// <summary>
        /// Does the reverse of the mapping above over the same four properties, so converting a
        /// value one way and back keeps CategoryId, GroupId, EntityId and Data.
        /// </summary>
        public static List<NewSpecialGroupValue> MapDtoSpecialGroupValueToSpecialGroupValue(List<DtoSpecialGroupValue> entities)
        {
            var list = new List<NewSpecialGroupValue>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return list;
            foreach (var ent in entities)
            {
                if (ent == null)
                    continue;
                var newEnt = new NewSpecialGroupValue();
                newEnt.CategoryId = ent.CategoryId;
                newEnt.GroupId = ent.GroupId;
                newEnt.EntityId = ent.EntityId;
                newEnt.Data = ent.Data;
                list.Add(newEnt);
            }
            return list;
        }
        /// <summary>
        /// Null maps to null. A non-null value goes through the list form and comes back as its
        /// only element.
        /// </summary>
        public static NewSpecialGroupValue MapDtoSpecialGroupValueToSpecialGroupValue(DtoSpecialGroupValue entity)
        {
            if (entity == null)
                return null;
            var newEnt = new List<DtoSpecialGroupValue>();
            newEnt.Add(entity);
            return MapDtoSpecialGroupValueToSpecialGroupValue(newEnt).FirstOrDefault();
        }


        /// <summary>
        /// Copies six properties. EmployeeLoginData and EmployeeSettings are assigned directly
        /// rather than converted, so the target holds the same values the source holds.
        /// </summary>
        public static List<DtoEmployeeMobileData>
            MapEmployeeMobileDataToDtoEmployeeMobileData(List<EmployeeMobileData> entities)
        {
            var list = new List<DtoEmployeeMobileData>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return list;
            foreach (var ent in entities)
            {
                if (ent == null)
                    continue;
                var newEnt = new DtoEmployeeMobileData();
                newEnt.EmployeeLoginData = ent.EmployeeLoginData;
                newEnt.EmployeeSettings = ent.EmployeeSettings;
                newEnt.UserName = ent.UserName;
                newEnt.UserFamilyName = ent.UserFamilyName;
                newEnt.EmployeeId = ent.EmployeeId;
                newEnt.CheckDate = ent.CheckDate;
                list.Add(newEnt);
            }
            return list;
        }

        /// <summary>
        /// Wrapping the non-null entity guarantees a one-item result from the list form, so
        /// FirstOrDefault never returns null here; null input short-circuits to null before that.
        /// </summary>
        public static DtoEmployeeMobileData
            MapEmployeeMobileDataToDtoEmployeeMobileData(EmployeeMobileData entity)
        {
            if (entity == null)
                return null;
            var newEnt = new List<EmployeeMobileData>();
            newEnt.Add(entity);
            return MapEmployeeMobileDataToDtoEmployeeMobileData(newEnt).FirstOrDefault();

        }

        /// <summary>
        /// Mirrors the mapping above in the other direction over the same six properties, so a
        /// round trip through both keeps those fields.
        /// </summary>
        public static List<EmployeeMobileData>
                    MapDtoEmployeeMobileDataToEmployeeMobileData(List<DtoEmployeeMobileData> entities)
        {
            var list = new List<EmployeeMobileData>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return list;
            foreach (var ent in entities)
            {
                if (ent == null)
                    continue;
                var newEnt = new EmployeeMobileData();
                newEnt.EmployeeLoginData = ent.EmployeeLoginData;
                newEnt.EmployeeSettings = ent.EmployeeSettings;
                newEnt.UserName = ent.UserName;
                newEnt.UserFamilyName = ent.UserFamilyName;
                newEnt.EmployeeId = ent.EmployeeId;
                newEnt.CheckDate = ent.CheckDate;
                list.Add(newEnt);
            }
            return list;
        }
        /// <summary>
        /// Returns null for null input. Otherwise it returns the only element produced by the list
        /// form.
        /// </summary>
        public static EmployeeMobileData
           MapDtoEmployeeMobileDataToEmployeeMobileData(DtoEmployeeMobileData entity)
        {
            if (entity == null)
                return null;
            var newEnt = new List<DtoEmployeeMobileData>();
            newEnt.Add(entity);
            return MapDtoEmployeeMobileDataToEmployeeMobileData(newEnt).FirstOrDefault();

        }


        /// <summary>
        /// Copies twenty properties, covering the organization post, personal names, organization,
        /// contacts, image name, content type and data, address and employment date. Any property
        /// added to either visit card type has to be added here by hand.
        /// </summary>
        public static List<DtoVisitCard> MapVisitCardToDtoVisitCard(List<VisitCard> entities)
        {
            var list = new List<DtoVisitCard>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return list;
            foreach (var ent in entities)
            {
                if (ent == null)
                    continue;
                var newEnt = new DtoVisitCard();
                newEnt.OrganizationPostId = ent.OrganizationPostId;
                newEnt.OrganizationPostName = ent.OrganizationPostName;
                newEnt.OrganizationPostFullName = ent.OrganizationPostFullName;
                newEnt.EmployeeId = ent.EmployeeId;
                newEnt.FirstName = ent.FirstName;
                newEnt.LastName = ent.LastName;
                newEnt.FatherName = ent.FatherName;
                newEnt.RegisteredNumber = ent.RegisteredNumber;
                newEnt.OrganizationId = ent.OrganizationId;
                newEnt.OrganizationName = ent.OrganizationName;
                newEnt.OrganizationFullName = ent.OrganizationFullName;
                newEnt.BirthDate = ent.BirthDate;
                newEnt.MobilePhoneNumber = ent.MobilePhoneNumber;
                newEnt.Email = ent.Email;
                newEnt.ImageName = ent.ImageName;
                newEnt.ImageContentType = ent.ImageContentType;
                newEnt.ImageData = ent.ImageData;
                newEnt.Address = ent.Address;
                newEnt.TelNumber = ent.TelNumber;
                newEnt.EmploymentDate= ent.EmploymentDate;
                list.Add(newEnt);
            }
            return list;
        }
        /// <summary>
        /// Null input gives null. A non-null card yields exactly one mapped card through the list
        /// form.
        /// </summary>
        public static DtoVisitCard MapVisitCardToDtoVisitCard(VisitCard entity)
        {
            if (entity == null)
                return null;
            var newEnt = new List<VisitCard>();
            newEnt.Add(entity);
            return MapVisitCardToDtoVisitCard(newEnt).FirstOrDefault();

        }

    }
}
