#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    // Another version of this component, moved unchanged: saving a reception with its attendances,
    // items and cars, and filling them in, read DtoReception collections and ids and child DTO
    // members (DtoAttendanceCollection, ReceptionId, AttendanceId, AbsentType, ...) that this version's
    // DTOs do not have, and ConnectionHelper, ValidateUtility, TransactionHelper and ScopeOption, which
    // stand nowhere.
    public partial class ReceptionComponent
    {
        public bool Update(DtoReception reception)
        {
            ValidateUtility.Execute(this, reception);

            ValidateReception(reception);

            var attendanceComponent = new AttendanceComponent(Database, SharedParameter);
            var includedItemComponent = new IncludedItemComponent(Database, SharedParameter);
            var guestCarComponent = new GuestCarComponent(Database, SharedParameter);

            AvoidInsertDuplicateGuestCarOrIncludedItemOrAttendance(reception,
                attendanceComponent, includedItemComponent, guestCarComponent);

            // Children are written only after the duplicate checks and the person sync above have
            // finished. All the writes below share this RepeatableRead scope, so a throw from any
            // child rolls back the reception row too.
            using (var scope = TransactionHelper.CreateTransactionScope(ScopeOption, IsolationLevel.RepeatableRead))
            {
                var result = _receptionBusinessObject.Update(reception);

                // The rule for each row: an id of zero or less means a new row to insert. A row
                // marked absent is deleted, and any other row is updated. A deleted row is not
                // removed from the collection, so the caller still sees it in the DTO.
                foreach (var attendance in reception.DtoAttendanceCollection)
                {
                    if (attendance.AttendanceId <= 0)
                        attendanceComponent.Insert(attendance, true);
                    else if (attendance.AbsentType)
                        attendanceComponent.Delete(attendance.AttendanceId);
                    else
                        attendanceComponent.Update(attendance, true);
                }

                foreach (var includedItem in reception.DtoIncludedItemCollection)
                {
                    if (includedItem.IncludedItemId <= 0)
                        includedItemComponent.Insert(includedItem, true);
                    else if (includedItem.ItemStransferred)
                        includedItemComponent.Delete(includedItem.IncludedItemId);
                    else
                        includedItemComponent.Update(includedItem, true);
                }

                foreach (var guestCar in reception.DtoGuestCarCollection)
                {
                    if (guestCar.GuestCarId <= 0)
                        guestCarComponent.Insert(guestCar, true);
                    else if (guestCar.CarIsReturned)
                        guestCarComponent.Delete(guestCar.GuestCarId);
                    else
                        guestCarComponent.Update(guestCar, true);
                }

                // Without Complete, disposing the scope rolls back every write above, including
                // the reception update.
                scope.Complete();
                
                return result;
            }
        }

        public DtoReception Insert(DtoReception reception)
        {
            // CreateDate is set before validation, so rules that require it can pass. Any value
            // the caller supplied is overwritten.
            reception.CreateDate = DateTime.Now;

            ValidateUtility.Execute(this, reception);

            ValidateReception(reception);

            var attendanceComponent = new AttendanceComponent(Database, SharedParameter);
            var includedItemComponent = new IncludedItemComponent(Database, SharedParameter);
            var guestCarComponent = new GuestCarComponent(Database, SharedParameter);

            AvoidInsertDuplicateGuestCarOrIncludedItemOrAttendance(reception,
                attendanceComponent, includedItemComponent, guestCarComponent);

            DtoReception result;

            using (var scope = TransactionHelper.CreateTransactionScope(ScopeOption, IsolationLevel.RepeatableRead))
            {
                result = _receptionBusinessObject.Insert(reception);

                // Children need the generated ReceptionId, so they can only be written after the
                // reception insert returns it. An empty or null collection is skipped, but the
                // earlier loops in ValidateReception and the duplicate check still enumerate these
                // collections, so a null collection throws before this point.
                if (reception.DtoAttendanceCollection.IsCollectionNotNullOrEmpty())
                {
                    reception.DtoAttendanceCollection.ForEach(x =>
                    {
                        x.ReceptionId = result.ReceptionId;
                        var attendance = attendanceComponent.Insert(x, true);
                    });
                }


                if (reception.DtoIncludedItemCollection.IsCollectionNotNullOrEmpty())
                    reception.DtoIncludedItemCollection.ForEach(x =>
                    {
                        const bool ignoreValidation = true;

                        x.ReceptionId = result.ReceptionId;

                        var includedItem = includedItemComponent.Insert(x, ignoreValidation);
                    });

                if (reception.DtoGuestCarCollection.IsCollectionNotNullOrEmpty())
                    reception.DtoGuestCarCollection.ForEach(x =>
                    {
                        x.ReceptionId = result.ReceptionId;

                        guestCarComponent.Insert(x, true);
                    });

                scope.Complete();
            }

            return result;
        }

        /// <summary>
        /// Syncs person records from the attendees before anything is saved. A person unknown by
        /// PersonCodeMeli is upserted. A known person whose name, family or gender differ is
        /// updated. These writes run outside the transaction used for the reception, so they
        /// persist even if the later save fails.
        /// </summary>
        private void ValidateReception(DtoReception reception)
        {
            var personComponent = new PersonComponent(Database, SharedParameter);

            // Loads every attendee's person in one query instead of one query per attendee.
            // Duplicate codes in the list only repeat a filter value.
            var personFilter = new PersonFilter
            {
                PersonCodeMeliCollection = reception.DtoAttendanceCollection.Select(s => s.PersonCodeMeli).ToList()
            };

            var persons = personComponent.Gets(new PagingData<PersonFilter, PersonSortEnumeration>
            {
                Filter = personFilter
            });

            foreach (var attendance in reception.DtoAttendanceCollection)
            {
                var personDto = persons.FirstOrDefault(x => x.PersonCodeMeli == attendance.PersonCodeMeli);
                if (personDto == null)
                    personDto = personComponent.UpsertFromAnotherSourse(attendance.DtoPerson);
                else if (!string.Equals("{0}{1}{2}".FormatString(personDto.Name, personDto.Family,
                    personDto.Gender),
                    "{0}{1}{2}".FormatString(attendance.DtoPerson.Name,
                    attendance.DtoPerson.Family, attendance.DtoPerson.Gender),
                    StringComparison.OrdinalIgnoreCase))
                {
                    personDto.Name =
                        attendance.DtoPerson.Name;
                    personDto.Family =
                        attendance.DtoPerson.Family;
                    personDto.Gender =
                        attendance.DtoPerson.Gender;

                    personComponent.UpdateByNationalCodeMeli(personDto);
                }
            }
        }

        /// <summary>
        /// Runs once per child against the whole reception, before the transaction opens. Whatever
        /// each AvoidInsertDuplicate does happens outside the scope.
        /// </summary>
        private void AvoidInsertDuplicateGuestCarOrIncludedItemOrAttendance(DtoReception reception, AttendanceComponent attendanceComponent, IncludedItemComponent includedItemComponent, GuestCarComponent guestCarComponent)
        {
            foreach (var attendance in reception.DtoAttendanceCollection)
                attendanceComponent.AvoidInsertDuplicate(attendance, reception);

            foreach (var includedItem in reception.DtoIncludedItemCollection)
                includedItemComponent.AvoidInsertDuplicate(includedItem, reception);

            foreach (var guestCar in reception.DtoGuestCarCollection)
                guestCarComponent.AvoidInsertDuplicate(guestCar, reception);
        }

        /// <summary>
        /// Loads attendances for all given receptions in one query over their ids, then groups them
        /// in memory. A reception with no rows gets an empty list, never null. The connection is
        /// disposed when the using block ends.
        /// </summary>
        private void FillAttendances(List<DtoReception> receptions)
        {
            using (var sqlConnection = ConnectionHelper.GetConnection())
            {
                var attendanceBusinessObject = new AttendanceBusinessObject(sqlConnection);

                var attendanceFilter = new AttendanceFilter
                {
                    ReceptionIdCollection = receptions.Select(s => s.ReceptionId).ToList()
                };

                var attendances = attendanceBusinessObject.Gets(new PagingData<AttendanceFilter, AttendanceSortEnumeration>
                {
                    Filter = attendanceFilter
                });

                // This is a linear scan per reception, so for R receptions and A rows the cost is
                // R times A comparisons. For example, 100 receptions and 1000 rows give 100,000
                // comparisons.
                receptions.ForEach(x =>
                    x.DtoAttendanceCollection = attendances.Where(a => a.ReceptionId == x.ReceptionId).ToList());
            }
        }

        /// <summary>
        /// Same pattern as FillAttendances, applied to included items.
        /// </summary>
        private void FillIncludedItems(List<DtoReception> receptions)
        {
            using (var sqlConnection = ConnectionHelper.GetConnection())
            {
                var includedItemBusinessObject = new IncludedItemBusinessObject(sqlConnection);

                var includedItemFilter = new IncludedItemFilter
                {
                    ReceptionIdCollection = receptions.Select(s => s.ReceptionId).ToList()
                };

                var includedItems = includedItemBusinessObject.Gets(new PagingData<IncludedItemFilter, IncludedItemSortEnumeration>
                {
                    Filter = includedItemFilter
                });

                receptions.ForEach(x =>
                    x.DtoIncludedItemCollection = includedItems.Where(a => a.ReceptionId == x.ReceptionId).ToList());
            }
        }

        /// <summary>
        /// Same pattern as FillAttendances, applied to guest cars.
        /// </summary>
        private void FillGuestCars(List<DtoReception> receptions)
        {
            using (var sqlConnection = ConnectionHelper.GetConnection())
            {
                var guestCarBusinessObject = new GuestCarBusinessObject(sqlConnection);

                var guestCarFilter = new GuestCarFilter
                {
                    ReceptionIdCollection = receptions.Select(s => s.ReceptionId).ToList()
                };

                var guestCars = guestCarBusinessObject.Gets(new PagingData<GuestCarFilter, GuestCarSortEnumeration>
                {
                    Filter = guestCarFilter
                });

                receptions.ForEach(x =>
                    x.DtoGuestCarCollection = guestCars.Where(a => a.ReceptionId == x.ReceptionId).ToList());
            }
        }
    }
}
