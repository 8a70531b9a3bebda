/*
 * Exposes shift checks, work information, attendance data files, software details and password
 * changes as thin service wrappers over business components. Every method except
 * GetSoftwareInformation carries ApplicationAndUserInformationRequired. Each of those builds a
 * DalnoroEntities, a SelfEntities and one component over them with GetSharedParameters(), calls
 * one component method and returns its result. Nullable DateTime arguments become nullable
 * PersianDateTime values, and required ones are converted directly, before they reach a component.
 * The stacked using statements dispose the component first, then SelfEntities, then
 * DalnoroEntities, so the component never outlives the contexts it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using ServiceShared.WcfCustomization;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.SelfDefinitions;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.SelfDto;
using Dalnoro.Framework.BusinessBase.Self.Dto;

namespace Dalnoro.Service
{
    public partial class SelfService : ISelfService
    {
        /// <summary>
        /// Checks one employee number against shifts for the given term and date. The component's
        /// PersonelByShiftResult is returned unchanged.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public PersonelByShiftResult DataOrganizerIsPersonelAllowdByShift(int employeeNumber, DateTime? date, int term)
        {

            // Each operation opens its own DalnoroEntities and SelfEntities and hands both to the
            // component, so no context lives past a single service call.
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfDataOrganizerComponent component = new SelfDataOrganizerComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // Every nullable-date method here follows the same pattern: when IsNull is true
                // for date, inputDate stays null and the component gets a null PersianDateTime;
                // otherwise date.Value is converted with ToPersianDateTime. What a null date
                // selects is decided inside the component.
                PersianDateTime? inputDate = null;
                if (date.IsNull())
                {
                    inputDate = null;
                }
                else
                {
                    inputDate = date.Value.ToPersianDateTime();
                }
                return component.IsAllowedPersonelByShift(employeeNumber, inputDate, term);
            }



        }
        /// <summary>
        /// List form of the check above. It takes no employee number and returns the employee
        /// numbers the component reports for the same date and term.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<int> DataOrganizerGetAllowedPersonelByShift(DateTime? date, int term)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfDataOrganizerComponent component = new SelfDataOrganizerComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                PersianDateTime? inputDate = null;
                if (date.IsNull())
                {
                    inputDate = null;
                }
                else
                {
                    inputDate = date.Value.ToPersianDateTime();
                }
                return component.GetAllowedPersonelByShift(inputDate, term);
            }
        }
        /// <summary>
        /// Both bounds are required here, so there is no null branch. Each DateTime is converted to
        /// PersianDateTime on its own, and the pair goes to GetPersonelWithShiftsInInterval in
        /// start, end order.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<int> DataOrganizerGetPersonelWithShiftInInterval(DateTime startDate, DateTime endDate)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfDataOrganizerComponent component = new SelfDataOrganizerComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                return component.GetPersonelWithShiftsInInterval(startDate.ToPersianDateTime(), endDate.ToPersianDateTime());
            }
        }

        /// <summary>
        /// Looks up shift information for an explicit list of employee numbers. The list is passed
        /// to the component as given.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfDataOrganizerEmployeeShiftInfo> DataOrganizerGetPersonelShift(List<int> employeeNumbers, DateTime? date)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfDataOrganizerComponent component = new SelfDataOrganizerComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                PersianDateTime? inputDate = null;
                if (date.IsNull())
                {
                    inputDate = null;
                }
                else
                {
                    inputDate = date.Value.ToPersianDateTime();
                }
                // The third argument is Constants.BooleanTrue passed through
                // ConvertActiveDeactiveStatusToBooleanTrueFalseState. The predicate overload in
                // the next method passes the same value, so both lookups use the same setting.
                return component.GetPersonelShift(employeeNumbers, inputDate, Constants.BooleanTrue.ConvertActiveDeactiveStatusToBooleanTrueFalseState());
            }
        }

        /// <summary>
        /// Takes a filter written against DtoSelfEmployee instead of a list of employee numbers.
        /// PersianTextRequired also marks the count and password methods.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSelfDataOrganizerEmployeeShiftInfo> DataOrganizerGetPersonnelShiftWithPredicate(ServicePredicateBuilder<DtoSelfEmployee> predicate, DateTime? date)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfDataOrganizerComponent component = new SelfDataOrganizerComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                PersianDateTime? inputDate = null;
                if (date.IsNull())
                {
                    inputDate = null;
                }
                else
                {
                    inputDate = date.Value.ToPersianDateTime();
                }
                // Cast<SelfEmployee>() turns the DTO-typed predicate into one over the
                // SelfEmployee entity, the form the component's GetPersonelShift overload accepts.
                return component.GetPersonelShift(predicate.Cast<SelfEmployee>(), inputDate, Constants.BooleanTrue.ConvertActiveDeactiveStatusToBooleanTrueFalseState());
            }
        }

        /// <summary>
        /// Companion to the predicate query above; it returns a number instead of the shift
        /// records.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int DataOrganizerGetPersonnelShiftWithPredicateCount(ServicePredicateBuilder<DtoSelfEmployee> predicate, DateTime? date)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfDataOrganizerComponent component = new SelfDataOrganizerComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                PersianDateTime? inputDate = null;
                if (date.IsNull())
                {
                    inputDate = null;
                }
                else
                {
                    inputDate = date.Value.ToPersianDateTime();
                }
                // Unlike the list method, GetPersonelShiftCount receives only the cast predicate
                // and the date, with no converted status argument.
                return component.GetPersonelShiftCount(predicate.Cast<SelfEmployee>(), inputDate);
            }
        }

        /// <summary>
        /// Gathers work information for the given employees over a date range.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoSelfDataOrganizerEmployeeWorkInfo> DataOrganizerPersonelWorkInfo(List<int> employeeNumbers, DateTime startDate, DateTime endDate, bool loadMorMam, bool loadOver, bool loadDataFiles)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfDataOrganizerComponent component = new SelfDataOrganizerComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // Both range bounds are converted to PersianDateTime. The loadMorMam, loadOver and
                // loadDataFiles flags reach the component unchanged, so the caller decides which
                // extra parts are fetched.
                return component.GetPersonelWorkInfo(employeeNumbers, startDate.ToPersianDateTime(), endDate.ToPersianDateTime(), loadMorMam, loadOver, loadDataFiles);
            }
        }


        /// <summary>
        /// Switches to SelfDataFileComponent and returns the employee numbers that
        /// GetEmployeeNumbersWithAttendance reports for the converted date.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<int> DataFileEmployeeNumbersWithAttendance(DateTime? date)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfDataFileComponent component = new SelfDataFileComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                PersianDateTime? inputDate = null;
                if (date.IsNull())
                {
                    inputDate = null;
                }
                else
                {
                    inputDate = date.Value.ToPersianDateTime();
                }
                return component.GetEmployeeNumbersWithAttendance(inputDate);
            }
        }

        /// <summary>
        /// Single-employee form of the attendance query above, returning the component's yes-or-no
        /// answer for one employee number and date.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool DataFileHasEmployeeAttendance(int employeeNumber, DateTime? date)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfDataFileComponent component = new SelfDataFileComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                PersianDateTime? inputDate = null;
                if (date.IsNull())
                {
                    inputDate = null;
                }
                else
                {
                    inputDate = date.Value.ToPersianDateTime();
                }
                return component.EmployeeHasAttendance(employeeNumber, inputDate);
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoSelfDataFile> DataFilesGetAtDate(List<int> employeeNumbers, DateTime date)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfDataFileComponent component = new SelfDataFileComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                // The date is required here, so it is converted directly and the component is
                // queried once for all listed employees.
                var result = component.GetDataFileAtDate(employeeNumbers, date.ToPersianDateTime());
                // A null or empty component result becomes a new empty list, so this method hands
                // its caller a list in either case.
                if (result.IsCollectionNullOrEmpty())
                {
                    return new List<DtoSelfDataFile>();
                }
                else
                {
                    // AssemblyDataFileAtDate maps the component result to DtoSelfDataFile items.
                    // ToList runs inside the using block, so any deferred enumeration finishes
                    // before the contexts are disposed.
                    var listResult = result.AssemblyDataFileAtDate().ToList();
                    return listResult;
                }

            }
        }

        /// <summary>
        /// Opens no database context and carries no ApplicationAndUserInformationRequired
        /// attribute. It fills a DtoSoftwareInformation from SelfAssemblyHelper getters plus the
        /// server clock.
        /// </summary>
        public DtoSoftwareInformation GetSoftwareInformation()
        {
            DtoSoftwareInformation softwareInformation = new DtoSoftwareInformation();
            softwareInformation.SoftwareType = SelfAssemblyHelper.GetSoftwareType();
            softwareInformation.SoftwareName = SelfAssemblyHelper.GetSoftwareName();
            softwareInformation.SoftwareNamespace = SelfAssemblyHelper.GetSoftwareNamespace();
            softwareInformation.SoftwareProduct = SelfAssemblyHelper.GetSoftwareProduct();
            softwareInformation.SoftwareSlogan = SelfAssemblyHelper.GetSoftwareSlogan();
            softwareInformation.SoftwareDescription = SelfAssemblyHelper.GetSoftwareDescription();
            // The version is shortened with ToShortVersionString before it is returned, while
            // FileVersion at the file-name step is taken as SelfAssemblyHelper returns it.
            softwareInformation.SoftwareVersion = SelfAssemblyHelper.GetSoftwareVersion().ToShortVersionString();
            softwareInformation.FileName = SelfAssemblyHelper.GetSoftwareFileName();
            softwareInformation.FileVersion = SelfAssemblyHelper.GetSoftwareFileVersion();
            softwareInformation.CompanyName = SelfAssemblyHelper.GetSoftwareCompanyName();
            softwareInformation.ProductName = SelfAssemblyHelper.GetSoftwareProductName();
            // ServerDate and ServerTime come from the server's local clock, the date as a Persian
            // date string and the time through ToTimeString.
            softwareInformation.ServerDate = DateTime.Now.ToPersianDateString();
            softwareInformation.ProductDescription = SelfAssemblyHelper.GetSoftwareProductDescription();
            softwareInformation.ServerTime = DateTime.Now.ToTimeString();

            return softwareInformation;
        }


        /// <summary>
        /// Hands the username, old password and new password to
        /// SelfAccountComponent.ChangePasswordByUser. The method returns nothing, so any outcome
        /// the caller sees must come from the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
            using (SelfEntities selfEntities = new SelfEntities())
            using (SelfAccountComponent component = new SelfAccountComponent(selfEntities, dalnoroEntities, GetSharedParameters()))
            {
                component.ChangePasswordByUser(username, oldPassword, newPassword);
            }
        }
    }
}
