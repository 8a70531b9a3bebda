/*
 * Exposes self-service operations for shifts, work info, attendance data files, users and counts,
 * plus static software information. Each data method opens a DalnoroEntities context and a
 * SelfEntities context, builds a component from both and GetSharedParameters(), and hands the call
 * to that component. Incoming DateTime values become PersianDateTime first, and null dates stay
 * null. Most results come back as the component returns them. Data-file results pass through a DTO
 * conversion, and user entities are mapped to DTOs with AutoMapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Business.Self.ZaltaVelEntityComponent;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.SelfDto;
using MD.PersianDateTime;
using ServiceShared.WcfCustomization;

namespace Dalnoro.Service
{
    public partial class ZaltaVelSelfService : ISelfService
    {
        #region DataOrganizer

        /// <summary>
        /// Returns employee numbers from the organizer component for the given date and term; term
        /// is forwarded unchanged.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<int> DataOrganizerGetAllowedPersonelByShift(DateTime? date, int term)
        {
            // Three disposables are created for each call: the Dalnoro context, the self-service
            // context, and a component that uses both. The using blocks dispose them in reverse
            // order, so the component is gone before either context.
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (ZaltaVelSelfOrganizerComponent component = new ZaltaVelSelfOrganizerComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // Casting null to PersianDateTime? gives the conditional operator a common type,
                // and the other branch converts to it implicitly; for example, a null date reaches
                // the component as null rather than as a default date.
                return component.DataOrganizerGetAllowedPersonelByShift(date == null ? (PersianDateTime?)null : new PersianDateTime(date.Value), term);
            }
        }

        /// <summary>
        /// Reads shift information for the listed employee numbers through the same organizer
        /// component as the method above.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfDataOrganizerEmployeeShiftInfo> DataOrganizerGetPersonelShift(List<int> employeeNumbers, DateTime? date)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (ZaltaVelSelfOrganizerComponent component = new ZaltaVelSelfOrganizerComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The third argument is always false from this entry point.
                return component.DataOrganizerGetPersonelShift(employeeNumbers, date == null ? (PersianDateTime?)null : new PersianDateTime(date.Value), false);
            }
        }
        #endregion //DataOrganizer

        #region DataOrganizer Work

        /// <summary>
        /// Unlike the shift methods, both dates are required here, so they are converted without a
        /// null check; the three load flags pass through as given.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfDataOrganizerEmployeeWorkInfo> DataOrganizerPersonelWorkInfo(List<int> employeeNumbers, DateTime startDate, DateTime endDate,
            bool loadMorMam, bool loadOver, bool loadDataFiles)
        {
            // PersianTextRequired sits on this method alongside the usual information attribute.
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (ZaltaVelSelfOrganizerComponent component = new ZaltaVelSelfOrganizerComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return component.DataOrganizerPersonelWorkInfo(employeeNumbers, new PersianDateTime(startDate), new PersianDateTime(endDate), loadMorMam, loadOver, loadDataFiles);
            }
        }
        #endregion //DataOrganizer Work

        #region DataFile

        /// <summary>
        /// Uses the data-file component rather than the organizer component, with the same
        /// null-date handling.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<int> DataFileEmployeeNumbersWithAttendance(DateTime? date)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (ZaltaVelSelfDataFileComponent component = new ZaltaVelSelfDataFileComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return component.DataFileEmployeeNumbersWithAttendance(date == null ? (PersianDateTime?)null : new PersianDateTime(date.Value));
            }
        }

        /// <summary>
        /// Answers for a single employee number; a null date is passed to the component as null.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool DataFileHasEmployeeAttendance(int employeeNumber, DateTime? date)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (ZaltaVelSelfDataFileComponent component = new ZaltaVelSelfDataFileComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return component.DataFileHasEmployeeAttendance(employeeNumber, date == null ? (PersianDateTime?)null : new PersianDateTime(date.Value));
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoSelfDataFile> DataFilesGetAtDate(List<int> employeeNumbers, DateTime date)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (ZaltaVelSelfDataFileComponent component = new ZaltaVelSelfDataFileComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The date is not nullable here, so it is always converted before the component
                // call.
                var result = component.DataFilesGetAtDate(employeeNumbers, new PersianDateTime(date));
                // A null or empty component result becomes a new empty list, so callers never
                // receive null; any other result is converted with the Default.InDevelopment flag,
                // and ToList runs that conversion while the contexts are still open.
                return CollectionHelper.IsCollectionNullOrEmpty(result) ?
                    new List<DtoSelfDataFile>() :
                    result.ConvertToDtoComplexTypeForInPutAndOutPutValues(Default.InDevelopment).ToList();
            }
        }
        #endregion //DataFile

        #region General

        /// <summary>
        /// Needs no database context and has no information attribute, so it can be called before a
        /// user is identified. Every value is read from static members of ZaltaVelEntities.
        /// </summary>
        public DtoSoftwareInformation GetSoftwareInformation()
        {
            var result = new DtoSoftwareInformation();

            // Every field is copied from static members, so no context or component is opened.
            result.DatabaseVersion = ZaltaVelEntities.DatabaseStructureVersion;
            result.ApplicationVersion = ZaltaVelEntities.ApplicationVersion;
            result.VersionDate = ZaltaVelEntities.VersionDate;
            result.CompanyName = ZaltaVelEntities.CompanyName;
            result.CompanyUrl = ZaltaVelEntities.CompanyUrl;
            result.ProductName = ZaltaVelEntities.ProductDalnoroSelfName;
            result.FailUrl = ZaltaVelEntities.SoftwareFailUrl;
            // LicenseMessage is always returned as an empty string from this method.
            result.LicenseMessage = string.Empty;

            return result;
        }
        #endregion //General

        #region SelfUser

        /// <summary>
        /// Returns users that match the predicate after converting the matches to DTOs.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfUser> UserGetList(ServicePredicateBuilder<DtoSelfUser> predicate)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfAccountComponent component = new SelfAccountComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The predicate is built against DtoSelfUser and cast to SelfUser for the
                // component; the static AutoMapper Mapper needs a SelfUser to DtoSelfUser map
                // configured before this call, or Map throws.
                return Mapper.Map<List<SelfUser>, List<DtoSelfUser>>(component.UserGetList(predicate.Cast<SelfUser>()));
            }
        }

        /// <summary>
        /// Counts users with the same predicate cast that UserGetList uses, but returns the
        /// component's number without mapping.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public int UserGetCount(ServicePredicateBuilder<DtoSelfUser> predicate)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfAccountComponent component = new SelfAccountComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return component.UserGetCount(predicate.Cast<SelfUser>());
            }
        }
        #endregion //SelfUser

        #region MorMam

        /// <summary>
        /// This method carries no ApplicationAndUserInformationRequired attribute, unlike the other
        /// data methods in this class; its date is required and always converted.
        /// </summary>
        public int MorMamGetCountInDate(DateTime date)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (ZaltaVelSelfMorMamComponent component = new ZaltaVelSelfMorMamComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return component.MorMamGetCountInDate(new PersianDateTime(date));
            }
        }
        #endregion //MorMam
    }
}
