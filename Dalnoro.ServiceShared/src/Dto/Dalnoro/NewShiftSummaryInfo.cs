/*
 * Collects the summary of one shift: its number, title, id and type, several sets of start, end
 * and added-day values, a length, and lists of parts, rest parts and overtime entries. The
 * constructor creates the three lists empty, so a new object never returns null from them until a
 * caller assigns null. Every scalar property stores exactly what it is given. Nothing here
 * computes Shift_Length from the times or checks the times against the lists.
 */
using System.Collections.Generic;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewShiftSummaryInfo
    {
        /// <summary>
        /// Creating the lists here lets callers add items straight away through the getters without
        /// a null check.
        /// </summary>
        public NewShiftSummaryInfo()
        {
            this.pShiftParts = new List<NewShiftPart>();
            this.pShiftRestParts = new List<NewShiftRestPart>();
            this.pShiftOverTimes = new List<NewShiftOverTime>();
        }

        private short pShift_No;

        private string pTitle;

        private string pShift_Id;

        private short pShift_Type;

        private int pStart_Time;

        /// <summary>
        /// The 5, Rz and 5Rz variants of start, end and added day are independent fields; setting
        /// one never changes another.
        /// </summary>
        private int pStart_Time5;

        private int pStart_TimeRz;

        private int pStart_Time5Rz;

        private int pEnd_Time;

        private int pEnd_Time5;

        private int pEnd_TimeRz;

        private int pEnd_Time5Rz;

        /// <summary>
        /// A plain int with no range check; any value, including a negative one, is kept.
        /// </summary>
        private int pAddedDay;

        private int pAddedDay5;

        private int pAddedDayRz;

        private int pAddedDay5Rz;

        private int pShift_Length;

        private List<NewShiftPart> pShiftParts;

        private List<NewShiftRestPart> pShiftRestParts;

        private List<NewShiftOverTime> pShiftOverTimes;

        public short Shift_No
        {
            get { return this.pShift_No; }
            set { this.pShift_No = value; }
        }

        public string Title
        {
            get { return this.pTitle; }
            set { this.pTitle = value; }
        }

        public string Shift_Id
        {
            get { return this.pShift_Id; }
            set { this.pShift_Id = value; }
        }

        public short Shift_Type
        {
            get { return this.pShift_Type; }
            set { this.pShift_Type = value; }
        }

        public int Start_Time
        {
            get { return this.pStart_Time; }
            set { this.pStart_Time = value; }
        }

        public int Start_Time5
        {
            get { return this.pStart_Time5; }
            set { this.pStart_Time5 = value; }
        }

        public int Start_TimeRz
        {
            get { return this.pStart_TimeRz; }
            set { this.pStart_TimeRz = value; }
        }

        public int Start_Time5Rz
        {
            get { return this.pStart_Time5Rz; }
            set { this.pStart_Time5Rz = value; }
        }

        public int End_Time
        {
            get { return this.pEnd_Time; }
            set { this.pEnd_Time = value; }
        }

        public int End_Time5
        {
            get { return this.pEnd_Time5; }
            set { this.pEnd_Time5 = value; }
        }

        public int End_TimeRz
        {
            get { return this.pEnd_TimeRz; }
            set { this.pEnd_TimeRz = value; }
        }

        public int End_Time5Rz
        {
            get { return this.pEnd_Time5Rz; }
            set { this.pEnd_Time5Rz = value; }
        }

        public int AddedDay
        {
            get { return this.pAddedDay; }
            set { this.pAddedDay = value; }
        }

        public int AddedDay5
        {
            get { return this.pAddedDay5; }
            set { this.pAddedDay5 = value; }
        }

        public int AddedDayRz
        {
            get { return this.pAddedDayRz; }
            set { this.pAddedDayRz = value; }
        }

        public int AddedDay5Rz
        {
            get { return this.pAddedDay5Rz; }
            set { this.pAddedDay5Rz = value; }
        }

        public int Shift_Length
        {
            get { return this.pShift_Length; }
            set { this.pShift_Length = value; }
        }

        /// <summary>
        /// The getter hands out the list itself, so adding to it changes this object; the setter
        /// replaces it and accepts null.
        /// </summary>
        public List<NewShiftPart> ShiftParts
        {
            get { return this.pShiftParts; }
            set { this.pShiftParts = value; }
        }

        public List<NewShiftRestPart> ShiftRestParts
        {
            get { return this.pShiftRestParts; }
            set { this.pShiftRestParts = value; }
        }

        /// <summary>
        /// As with the other two lists, assigning a new list drops the one made in the constructor.
        /// </summary>
        public List<NewShiftOverTime> ShiftOverTimes
        {
            get { return this.pShiftOverTimes; }
            set { this.pShiftOverTimes = value; }
        }
    }
}
