namespace Dalnoro.Service
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using global::ServiceShared.WcfCustomization;

    using Dalnoro.Common;
    using Dalnoro.Business.Shared.Logic;
    using Dalnoro.ServiceShared;
    using Dalnoro.ServiceShared.Dto.Dalnoro;
    using Dalnoro.SharedConcepts.Dto;

    /// <summary>
    /// The event operation: it hands the events to the live calculation module (007's NewLiveMadule,
    /// still out of the build); this piece stays out with it, and the contract joins the class with it.
    /// </summary>
    public partial class EventReporter : IEventReporter
    {
        #region Methods

        [PersianTextRequired]
        public void AddEvent(List<DtoAutoCalcEventWithMonthFlag> eventData)
        {
            // A null or empty batch returns at once without touching the live calculation module.
            if (CollectionHelper.IsCollectionNullOrEmpty(eventData))
            {
                return;
            }

            // The whole batch goes to the live calculation module in one call.
            NewLiveMadule.Instance.AddEmployeeEventWithMonthFlag(
                eventData.Select(dto =>
                {
                    // Only Emp_No and MonthFlag are copied; any other members of the incoming item
                    // are not passed on.
                    var dest = new AutoCalcEventWithMonthFlag();

                    dest.Emp_No = dto.Emp_No;
                    dest.MonthFlag = dto.MonthFlag;

                    return dest;
                }).ToList());
        }

        #endregion
    }
}
