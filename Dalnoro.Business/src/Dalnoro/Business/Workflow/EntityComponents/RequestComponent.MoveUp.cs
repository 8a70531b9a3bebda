/*
 * Moves a request up the workflow and reads one employee's attendance record for a given date and
 * time. Both methods open their helper components on UnitOfWorkScope.CurrentOrNew() with the
 * current user. MoveUp follows a section's ChangesTo link, creates a conferment from it and, for
 * qualifying conferment numbers, changes dates and updates the last data. GetDataByDateAndTime
 * joins a data-file row with its branch card's holiday value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Singletons;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class RequestComponent : BaseComponent
    {
        /// <summary>
        /// Returns IsOK=false with OtherCause when no ChangesTo can be resolved. Otherwise it
        /// returns IsOK=true with OK, even when no date change takes place.
        /// </summary>
        public DtoMobileRequestForSaveToDalnoro MoveUp(DtoRequestInfo reqInc)
        {
            using (SectionComponent sectionComponent = new SectionComponent(UnitOfWorkScope.CurrentOrNew(), AppUsersHelper.CurrentUser))
            {
                DtoMobileRequestForSaveToDalnoro d = new DtoMobileRequestForSaveToDalnoro();
                // The starting section is found by the request's performer and conferment section.
                // Its ChangesTo value drives every later step.
                DtoMobileSection cur = sectionComponent.GetByPerformerId(reqInc.PerformerID, reqInc.ConfermentSection);
                int? move_no = cur.ChangesTo;
                // A null ChangesTo at the start ends the move before anything is created.
                if (!(move_no.HasValue))
                {
                    d.IsOK = false;
                    d.resultStatus = OperationResultStatus.OtherCause;
                    return d;
                }
                // When the request is already in this section and ChangesTo points to a different
                // performer, that performer's record in the same section becomes cur. Example:
                // performer 7 with ChangesTo 9 is replaced by performer 9's record. A null
                // ChangesTo there fails the move.
                if (reqInc.ConfermentSection == cur.SectionID)
                {
                    move_no = cur.ChangesTo;
                    if (!(move_no == reqInc.PerformerID))
                    {
                        move_no = cur.ChangesTo;
                        cur = sectionComponent.GetByPerformerId(move_no.Value, cur.SectionID);
                        move_no = cur.ChangesTo;
                        if (!(move_no.HasValue))
                        {
                            d.IsOK = false;
                            d.resultStatus = OperationResultStatus.OtherCause;
                            return d;
                        }
                    }
                }
                // Every path that reaches here has already checked that cur.ChangesTo is non-null,
                // so reading .Value does not throw.
                move_no = cur.ChangesTo;
                if (move_no.Value == reqInc.PerformerID)
                {
                    move_no = cur.ChangesTo;
                    if (!(move_no.HasValue))
                    {
                        d.IsOK = false;
                        d.resultStatus = OperationResultStatus.OtherCause;
                        return d;
                    }
                }
                WorkflowConfermentComponent component = new WorkflowConfermentComponent(UnitOfWorkScope.CurrentOrNew(), AppUsersHelper.CurrentUser);
                move_no = cur.ChangesTo;
                // The conferment is built from the resolved ChangesTo, the request's target
                // section and cur's section. A non-null result replaces cur.ChangesTo with the new
                // conferment's ID.
                DtoMobileConferment newConferment = component.CreateNewConferment(move_no.Value, reqInc.SectionTo, cur.SectionID);
                if (newConferment != null)
                {
                    cur.ChangesTo = newConferment.ConfermentID;
                }
                move_no = cur.ChangesTo;
                // Dates change only for numbers above 2. Example: ChangesTo 5 proceeds, while 1 or
                // 2 skip straight to success.
                if (move_no.HasValue && move_no.Value > 2)
                {
                    using (WorkflowMoveUpComponent date = new WorkflowMoveUpComponent(UnitOfWorkScope.CurrentOrNew(), AppUsersHelper.CurrentUser))
                    {
                        // UpdateLastData runs only when ChangeDate reports true.
                        if (date.ChangeDate(reqInc.EmployeeNo, reqInc.PerformerID, move_no.Value, reqInc.FromDate, reqInc.ConfermentSection, cur.SectionID))
                        {
                            date.UpdateLastData(move_no.Value, cur.SectionID, reqInc.EmployeeNo);
                        }
                    }
                }
                d.IsOK = true;
                d.resultStatus = OperationResultStatus.OK;
                return d;
            }
        }

        /// <summary>
        /// Returns an empty DTO when no data-file row matches. Holi is an empty string when the
        /// row's card has no branch card.
        /// </summary>
        public DtoWorkDataDataFileInfo GetDataByDateAndTime(int empNo, DateTime date, short time)
        {
            using (DataFileComponent dfComponent = new DataFileComponent(UnitOfWorkScope.CurrentOrNew(), AppUsersHelper.CurrentUser))
            {
                using (CardComponent cardComponent = new CardComponent(UnitOfWorkScope.CurrentOrNew(), AppUsersHelper.CurrentUser))
                {

                    ServicePredicateBuilder<DataFile> pb = new ServicePredicateBuilder<DataFile>();
                    Criteria<DataFile> c = new Criteria<DataFile>();
                    c = c.And<int>(row => row.Emp_No, OperatorEnum.Equal, empNo);
                    c = c.And<int>(row => row.Time, OperatorEnum.Equal, time);
                    // The Date column is matched against the integer returned by
                    // GetPersianIntDate, not against the DateTime itself. All three criteria are
                    // joined with And.
                    pb.AddCriteria(c.And<int>(row => row.Date, OperatorEnum.Equal, date.GetPersianIntDate()));
                    // Only the first matching row is used if several match.
                    DataFile df = dfComponent.GetList(pb).FirstOrDefault();

                    if (df == null)
                        return new DtoWorkDataDataFileInfo();


                    ServicePredicateBuilder<BranchCard> pb2 = new ServicePredicateBuilder<BranchCard>();
                    Criteria<BranchCard> c2 = new Criteria<BranchCard>();
                    // The branch card is matched on Card_No against the data file's Card value.
                    pb2.AddCriteria(c2.And<short>(row => row.Card_No, OperatorEnum.Equal, df.Card));
                    List<Expression<Func<BranchCard, object>>> columns = new List<Expression<Func<BranchCard, object>>>();
                    // Only the Card and Holi columns are requested for the branch-card lookup.
                    columns.Add(q => q.Card);
                    columns.Add(q => q.Holi);
                    pb2.AddColumns(columns);

                    BranchCard br = cardComponent.GetList(pb2).FirstOrDefault();


                    DtoWorkDataDataFileInfo d = new DtoWorkDataDataFileInfo();
                    d.Card = df.Card;
                    d.Date = df.Date;
                    d.Emp_no = df.Emp_No;
                    d.In1 = df.In1;
                    d.In2 = df.In2;
                    d.In3 = df.In3;
                    d.Out1 = df.Out1;
                    d.Out2 = df.Out2;
                    d.Out3 = df.Out3;
                    d.Time = df.Time;
                    // A missing branch card yields string.Empty rather than null.
                    d.Holi = br == null ? string.Empty : br.Holi;

                    return d;
                }
            }
        }

    }
}
