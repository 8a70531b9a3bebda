/*
 * Gets the notifications that apply to one employee at the current moment. It sends the workflow
 * service a filter-free predicate sorted by start date, together with the employee number and
 * DateTime.Now.
 */
using System;
using System.Data;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace WorkFlows.SqlDal
{
    public class Notification : BaseDAL
    {
      
        public Notification(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

      

        public System.Collections.Generic.List<DtoNotification> GetNotification(int empNo)
        {
            var criteria = Criteria<DtoNotification>.True();
            // The criteria filter nothing, and the results are sorted newest StartDate first.
            // Which notifications the employee gets, and the time window, come from the service
            // call, which is given DateTime.Now.
            ServicePredicateBuilder<DtoNotification> predicate = new ServicePredicateBuilder<DtoNotification>()
            { Criteria = criteria, SortCondition = SortCondition<DtoNotification>.OrderByDescending(df => df.StartDate) };
            return WFService.NotificationGetListForEmployeeInDate(predicate, empNo,DateTime.Now);
        }
    }
}
