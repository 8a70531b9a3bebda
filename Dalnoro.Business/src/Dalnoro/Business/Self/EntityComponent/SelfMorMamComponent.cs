/*
 * Hands MorMam queries, either a count for one date or a search over branches and a date range, to
 * a new ZaltaVelSelfMorMamBusinessObject built on the inherited SelfDatabaseEntities. Dispose is
 * guarded so that the base class is disposed at most once.
 */
using System.Collections.Generic;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.Framework.BusinessBase.Self.PwBusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Self.EntityComponent
{
    public class SelfMorMamComponent : SelfBaseComponent
    {
        #region Constructor and Dispose
        public SelfMorMamComponent(Data.SelfEntities database, Data.DalnoroEntities dalnoroEntities, global::ServiceShared.SharedParameters sharedParameter)
            : base(database, dalnoroEntities, sharedParameter)
        {
        }

        private bool _disposed;

        protected override void Dispose(bool disposing)
        {
            // A repeated Dispose call returns here, so base.Dispose runs only on the first call.
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            base.Dispose(disposing);
        }

        #endregion

        public int GetCountMorMamInDate(PersianDateTime datePersian)
        {
            // A new business object is created on each call, and nothing is kept between calls.
            return new ZaltaVelSelfMorMamBusinessObject(SelfDatabaseEntities).SelectCountMorMamInDate(datePersian);
        }

        internal List<SelfDataOrganizerMorMamInfo> SearchMorMamInfo(
            List<int> lstBranchCodes
            , PersianDateTime fromDate
            , PersianDateTime toDate
            , List<CardNumberEnumeration> cardNumbers = null)
        {
            // cardNumbers defaults to null and is passed through unchanged, so
            // SearchInDailyMorMamWithDapper decides how null is handled.
            return new ZaltaVelSelfMorMamBusinessObject(SelfDatabaseEntities).SearchInDailyMorMamWithDapper(lstBranchCodes, fromDate, toDate, cardNumbers);
        }
    }

}
