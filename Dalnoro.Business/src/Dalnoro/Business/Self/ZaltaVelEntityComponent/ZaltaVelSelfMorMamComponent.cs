/*
 * Wraps a business object built on the base component's self database context and passes two
 * queries through to it unchanged: a count for a single Persian date, and a search over a list of
 * employee ids and a date range. Disposal is guarded by a flag so that base cleanup runs once.
 */
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.Framework.BusinessBase.Self.PwBusinessObject;
using MD.PersianDateTime;
using ServiceShared;
using System.Collections.Generic;
using System.Data.Entity;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    public class ZaltaVelSelfMorMamComponent : SelfBaseComponent
    {
        private readonly ZaltaVelSelfMorMamBusinessObject _dalnoroSelfMorMamBusinessObject;

        public ZaltaVelSelfMorMamComponent(SelfEntities database, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter)
            : base(database, dalnoroEntities, sharedParameter)
        {
            // Built from the base class's SelfDatabaseEntities, which exists by this point because
            // the base constructor runs first.
            _dalnoroSelfMorMamBusinessObject = new ZaltaVelSelfMorMamBusinessObject(SelfDatabaseEntities);

        }

        public int GetCountMorMamInDate(PersianDateTime datePersian)
        {
            return _dalnoroSelfMorMamBusinessObject.SelectCountMorMamInDate(datePersian);
        }


        internal List<SelfDataOrganizerMorMamInfo> GetMorMamInfos(List<int> idEmployees, PersianDateTime changeDateFrom,
            PersianDateTime changeDateTo, List<CardNumberEnumeration> unitCardNumberEnumeration = null)
        {
            // A null unitCardNumberEnumeration is passed on as null.
            return _dalnoroSelfMorMamBusinessObject.SearchInDailyMorMamWithDapper(idEmployees, changeDateFrom, changeDateTo, unitCardNumberEnumeration);
        }

        #region Disposable

        private bool _disposed;

        protected override void Dispose(bool disposing)
        {
            // A second Dispose call returns here, so base.Dispose runs at most once.
            if (_disposed)
                return;
            _disposed = true;
            base.Dispose(disposing);
        }

        #endregion Disposable
    }
}
