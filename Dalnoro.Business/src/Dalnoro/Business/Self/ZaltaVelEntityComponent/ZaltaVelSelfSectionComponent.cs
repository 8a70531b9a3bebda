/*
 * Gives callers filtered access to SelfSection records through one
 * ZaltaVelSelfSectionBusinessObject created at construction. It offers a list search, a single
 * lookup by section number and a count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Self.PwBusinessObject;
using Dalnoro.Business.Self.EntityComponent;
using ServiceShared;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    public class ZaltaVelSelfSectionComponent : SelfBaseComponent
    {
        private readonly ZaltaVelSelfSectionBusinessObject _obj;
        private bool _isDisposed;

        public ZaltaVelSelfSectionComponent(SelfEntities selfEntities, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter) : base(selfEntities, dalnoroEntities, sharedParameter)
        {
            // Built once here over the same selfEntities passed to the base, and reused by every
            // method of this instance.
            _obj = new ZaltaVelSelfSectionBusinessObject(selfEntities);
        }

        public List<SelfSection> SearchInSection(ServicePredicateBuilder<SelfSection> predicate)
        {
            return _obj.SearchInSection(predicate).ToList();
        }

        public SelfSection GetSection(int secNo)
        {
            var predicate = new ServicePredicateBuilder<SelfSection>();
            // For example, secNo 7 yields the single criterion Sec_No equal to 7.
            predicate.Add(new Criteria<SelfSection>().And(x => x.Sec_No, OperatorEnum.Equal, secNo));

            // Returns null when no section matches; if several share the number, the first one the
            // business object yields is returned.
            return _obj.SearchInSection(predicate).FirstOrDefault();
        }

        public int SearchInSectionCount(ServicePredicateBuilder<SelfSection> predicate)
        {
            predicate.NotNull();
            return _obj.SearchInSectionCount(predicate);

        }

        protected override void Dispose(bool disposing)
        {
            if (_isDisposed)
                return;
            _isDisposed = true;
            base.Dispose(disposing);
        }
    }
}
