/*
 * Reads shift data, using stored procedures for the shift list and the shift search and WFService
 * for a lookup by shift number.
 */
using System.Data; 
using System.Data.SqlClient; 
using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace WorkFlows.SqlDal
{ 
    public class Shifts : BaseDAL
    { 
		public Shifts(WorkFlowsDatabase owner) : base(owner)
		{	
		}

        public DataTable GetData()
        {
            return ExecuteDataTable("WF_SHIFTSGetData");
        }

        public DtoShift GetDataByShiftNo(short shiftNo)
        {
            // The criteria start from True and add Shift_No equal to shiftNo. FirstOrDefault
            // yields null when the service returns no match.
            Criteria<DtoShift> criteria = Criteria<DtoShift>.True().And(row => row.Shift_No, OperatorEnum.Equal, shiftNo);
            ServicePredicateBuilder<DtoShift> pBuilder = new ServicePredicateBuilder<DtoShift>
                                                             {Criteria = criteria};
           return WFService.ShiftGetList(pBuilder).FirstOrDefault();
        }

		public DataTable FindShift(int empNo, double dateStart, int year, int month, int day)
        {
            // The arguments go to WF_FindShift in this order.
            return ExecuteDataTable("WF_FindShift", empNo, dateStart, year, month, day);
		}


        internal DtoShift GetSHiftData(int empNo, double p1, short p2, short p3, short p4)
        {
            return new DtoShift();
        }
    } 
}
