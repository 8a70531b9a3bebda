/*
 * Carries one section's data as plain properties on top of BaseRow, with no logic of its own. It
 * can be created empty, with only a title and section number, or with every field at once.
 */
using System;

namespace WorkFlows.Model
{
    public class SectionsRow:BaseRow
    {
        public SectionsRow()
        {
        }

        /// <summary>
        /// Every property other than Title and SecNo keeps its default: null strings, zero numbers,
        /// false for Selected and DateTime.MinValue for ModiDate.
        /// </summary>
        public SectionsRow(string title, double secNo)
        {
            Title = title;
            SecNo = secNo;
        }

        /// <summary>
        /// Each argument is stored exactly as passed; SfDate and StDate stay strings and are not
        /// parsed or checked here.
        /// </summary>
        public SectionsRow(string title, double secNo, string localTel, double newSec, bool selected, DateTime modiDate, double father, double managerEmp_No, double sEmpNo, string sfDate, string stDate,
            int duty, int leave, int leaveOut)
        {
            Title = title;
            SecNo = secNo;
            LocalTel = localTel;
            NewSec = newSec;
            Selected = selected;
            ModiDate = modiDate;
            Father = father;
            ManagerEmp_No = managerEmp_No;
            SEmpNo = sEmpNo;
            SfDate = sfDate;
            StDate = stDate;
            Duty = duty;
            Leave = leave;
            LeaveOut = leaveOut;
        }

        public string Title { get; set; }
        public double SecNo { get; set; }
        public string LocalTel { get; set; }
        public double NewSec { get; set; }
        public bool Selected { get; set; }
        public DateTime ModiDate { get; set; }
        public double Father { get; set; }
        public double ManagerEmp_No { get; set; }
        public double SEmpNo { get; set; }
        public string SfDate { get; set; }
        public string StDate { get; set; }
        public int Duty { get; set; }
        public int Leave { get; set; }
        public int LeaveOut { get; set; }
    }
}
