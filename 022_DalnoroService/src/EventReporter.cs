namespace Dalnoro.Service
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using global::ServiceShared.WcfCustomization;

    using Dalnoro.Common;
    using Dalnoro.Data.Reader;
    using Dalnoro.ServiceShared;
    using Dalnoro.ServiceShared.Dto.Dalnoro;
    using Dalnoro.SharedConcepts.Dto;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "http://www.services.example/IEventReporter", ConcurrencyMode = ConcurrencyMode.Multiple, Name = "IEventReporter")]
    [HandleServiceException]
    public class EventReporter : IEventReporter
    {
        #region Methods

        [PersianTextRequired]
        public void AddEvent(List<DtoAutoCalcEventWithMonthFlag> eventData)
        {
            // A null or empty batch returns at once without touching the reader.
            if (CollectionHelper.IsCollectionNullOrEmpty(eventData))
            {
                return;
            }

            // The whole batch goes to the reader in one call.
            new DalnoroReader().AddEvent(
                eventData.Select(dto =>
                {
                    // Only Guid and Value are copied; any other members of the incoming item are
                    // not passed to the reader.
                    var dest = new AutoCalcEventWithMonthFlag();

                    dest.Guid = dto.Guid;
                    dest.Value = dto.Value;

                    return dest;
                }).ToList());
        }

        #endregion
    }
}
