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
        private readonly GuestCarBusinessObject _guestCarBusinessObject;

        public GuestCarComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
            // This connection is held for every call on the component and is never closed in this
            // class.
            var conn = BusinessObject.GetOpenConnection();
            _guestCarBusinessObject = new GuestCarBusinessObject(conn);
        }
        public List<DtoGuestCar> Search(PagingData<GuestCarFilter, GuestCarSortEnumeration> pagingData) => _guestCarBusinessObject.Search(pagingData);

        public int GetCount(GuestCarFilter filter)
        {
            return _guestCarBusinessObject.GetCount(filter);
        }

        public bool Delete(int id)
        {
            return _guestCarBusinessObject.Delete(id);
        }

        /// <summary>
        /// With shouldValidate false the car is saved unchecked, so callers must have validated it
        /// first.
        /// </summary>
        public bool Update(DtoGuestCar guestCar, bool shouldValidate = true)
        {
            if (shouldValidate)
                BusinessObject.Default.ValidateObject(guestCar, Database);
            return _guestCarBusinessObject.Update(guestCar);
        }

        /// <summary>
        /// Validation, when requested, runs before the insert so a failing car is never written.
        /// </summary>
        public DtoGuestCar Insert(DtoGuestCar guestCar, bool shouldValidate = true)
        {
            if (shouldValidate)
                BusinessObject.Default.ValidateObject(guestCar, Database);
            return _guestCarBusinessObject.Insert(guestCar);
        }
    }
}
