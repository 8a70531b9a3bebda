/*
 * Exposes search, count, delete, update and insert for guest cars, running each through a helper
 * that opens a fresh connection and wraps it in a new business object. Update and insert may
 * validate the DTO against the base component's database context before the helper runs, so no
 * connection is opened for that step.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared;
using System.Data.SqlClient;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public class GuestCarComponent : BaseComponent
    {
        /// <summary>
        /// The result is returned from inside the using block, so the connection is disposed only
        /// after the business object call finishes, and also when that call throws.
        /// </summary>
        private T WithBusinessObject<T>(Func<GuestCarBusinessObject, T> call)
        {
            // Each call opens its own connection and closes it when the call returns.
            using (var conn = BusinessObject.GetOpenConnection())
                return call(new GuestCarBusinessObject(conn));
        }

        public GuestCarComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
        }
        public List<DtoGuestCar> Search(PagingData<GuestCarFilter, GuestCarSortEnumeration> pagingData) => WithBusinessObject(bo => bo.Search(pagingData));

        public int GetCount(GuestCarFilter filter)
        {
            return WithBusinessObject(bo => bo.GetCount(filter));
        }

        public bool Delete(int id)
        {
            return WithBusinessObject(bo => bo.Delete(id));
        }

        public bool Update(DtoGuestCar guestCar, bool shouldValidate = true)
        {
            // Passing false skips validation and leaves only the business object call.
            if (shouldValidate)
                BusinessObject.Default.ValidateObject(guestCar, Database);
            return WithBusinessObject(bo => bo.Update(guestCar));
        }

        public DtoGuestCar Insert(DtoGuestCar guestCar, bool shouldValidate = true)
        {
            if (shouldValidate)
                BusinessObject.Default.ValidateObject(guestCar, Database);
            return WithBusinessObject(bo => bo.Insert(guestCar));
        }
    }
}
