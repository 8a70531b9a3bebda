/*
 * Holds one employee's self-service profile: identity and login fields, password-change values, an
 * image as raw bytes, credit, payment method, and per-slot meal counts and prices. Two members are
 * computed on every read. The full name joins first and family name. The allowed-term list is
 * rebuilt from four private flags.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF.Self;

namespace Dalnoro.SharedConcepts.DtoMobile.Self
{
    public class DtoEmployeeSelf
    {
        public double EmployeeNumber { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        /// <summary>
        /// Concatenation treats a null part as empty, so Name "Ali" with a null Family gives "Ali "
        /// with a trailing space.
        /// </summary>
        public string FullName { get { return Name + " " + Family; } }
        public int SecNo { get; set; }
        public byte[] EmpImg { get; set; }
        public string Section { get; set; }
        public bool IsAdmin { get; set; }
        public string UserPassword { get; set; }
        public string UserId { get; set; }
        public bool? IsMehman { get; set; }
        public string UserName { get; set; }
        public double PersNo { get; set; }
        public string NewPassWord { get; set; }
        public string OldPassWord { get; set; }
        public string EmpNoStr { get; set; }
        public short  MAX_MEALS { get; set; }
        public short PayMethod { get; set; }
        public double Credit { get; set; }
        public short FRST_MEALS { get; set; }
        public short F_LUNCH_P { get; set; }
        public double FMEAL_PRIC { get; set; }
        public short SCND_MEALS { get; set; }
        public short S_LUNCH_P { get; set; }
        public double SMEAL_PRIC { get; set; }
        public short THRD_MEALS { get; set; }
        public short T_LUNCH_P { get; set; }
        public double TMEAL_PRIC { get; set; }
        /// <summary>
        /// These four flags are private, so code outside this class sees them only through
        /// TermAlowed.
        /// </summary>
        private bool TERM1_ALLO { get; set; }
        private bool TERM2_ALLO { get; set; }
        private bool TERM3_ALLO { get; set; }
        private bool TERM4_ALLO { get; set; }
        public List<TermEnum> TermAlowed
        {
            get
            {
                // A new list is built on each read, in fixed order Term1 to Term4. For example,
                // flags 1 and 3 set give [Term1, Term3]. With no flag set, the list is empty, not
                // null. Changing the returned list does not change the flags.
                List<TermEnum> l = new List<TermEnum>();
                if (TERM1_ALLO)
                    l.Add(TermEnum.Term1);
                if (TERM2_ALLO)
                    l.Add(TermEnum.Term2);
                if (TERM3_ALLO)
                    l.Add(TermEnum.Term3);
                if (TERM4_ALLO)
                    l.Add(TermEnum.Term4);
                return l;
            }
        }
    }

}
