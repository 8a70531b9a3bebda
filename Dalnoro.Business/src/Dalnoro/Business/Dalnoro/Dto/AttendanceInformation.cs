/*
 * Holds one attendance record and maps its raw short Status onto CardNumberEnumeration in two
 * ways: RealStatusEnum casts the value as it is, while ProcessingStatusEnum keeps it only when it
 * is one of the processing data-file states.
 */
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using System;
using System.Linq;

namespace Dalnoro.Business.Dalnoro.Dto
{
    using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public class AttendanceInformation
    {
        public long Id { get; set; }
        public int Emp_No { get; set; }
        public int Date { get; set; }
        public int Time { get; set; }
        public short Status { get; set; }
        public int Duration { get; set; }
        /// <summary>
        /// به معنای بعد از نیمه شب
        /// مانند بعد از نیمه شب المربوط به روز قبل
        /// </summary>
        public bool PrevDay { get; set; }
        public bool Modify { get; set; }
        public DalnoroDefinitions.CardNumberEnumeration ProcessingStatusEnum
        {
            get
            {
                // This is the fallback for any status outside ProcessingDataFileStates, including
                // values that match no named enum member.
                DalnoroDefinitions.CardNumberEnumeration result = DalnoroDefinitions.CardNumberEnumeration.EmployeeDefinedStatusAtDataFile0;
                if (DalnoroDefinitions.ProcessingDataFileStates.Contains(this.RealStatusEnum))
                {
                    result = (DalnoroDefinitions.CardNumberEnumeration)this.RealStatusEnum;
                }
                return result;
            }
        }
        public DalnoroDefinitions.CardNumberEnumeration RealStatusEnum
        {
            get
            {
                // This is a plain cast, so a Status with no named member still gives an enum
                // value.
                return ((DalnoroDefinitions.CardNumberEnumeration)this.Status);
            }
        }
    }
}
