using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// One employee's handwork (manual monthly entry) as the handwork component and repository
    /// exchange it; the columns of Handwork and the key (server id, client id, version) a row is found by.
    /// </summary>
    public class NewHandwork
    {
        /// <summary>
        /// HandworkServerId, ClientId and EntityVersion together locate a row; Id is a separate
        /// property outside that key. Changing any of the three makes the object point at a
        /// different row.
        /// </summary>
        public int HandworkServerId { get; set; }
        public int ClientId { get; set; }
        public int EntityVersion { get; set; }
        public int Id { get; set; }
        public long Emp_No { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public Guid UserId { get; set; }
        public int ApplicationId { get; set; }
        public DateTime LastModifyDate { get; set; }
        public int Nakhles { get; set; }
        public int Adi { get; set; }
        public int Abs_Days { get; set; }
        public int R_Bim { get; set; }
        public int R_Bh { get; set; }
        public int Kasr_Abs { get; set; }
        public int Kasr_Bh { get; set; }
        public int Kasr_Bim { get; set; }
        public int S_Abs { get; set; }
        public int S_Bh { get; set; }
        public int S_Esth { get; set; }
        /// <summary>
        /// The only double among the figures; all the other monthly values are ints.
        /// </summary>
        public double Peldavia_Prsnt { get; set; }
        public int Nowbat { get; set; }
        public int Shabkari { get; set; }
        public int Ezafe1 { get; set; }
        public int Holiday_W { get; set; }
        public int Ez_Janbaz { get; set; }
        public int Breakfast { get; set; }
        public int Lunch { get; set; }
        public int Dinner { get; set; }
        public int Service { get; set; }
        /// <summary>
        /// Timer1–9 and Counter1–9 are numbered slots. NewPaymentNamadResult carries only Timer4–6
        /// and Counter4–6, and carries them as strings.
        /// </summary>
        public int Timer1 { get; set; }
        public int Timer2 { get; set; }
        public int Timer3 { get; set; }
        public int Timer4 { get; set; }
        public int Timer5 { get; set; }
        public int Timer6 { get; set; }
        public int Timer7 { get; set; }
        public int Timer8 { get; set; }
        public int Timer9 { get; set; }
        public int Counter1 { get; set; }
        public int Counter2 { get; set; }
        public int Counter3 { get; set; }
        public int Counter4 { get; set; }
        public int Counter5 { get; set; }
        public int Counter6 { get; set; }
        public int Counter7 { get; set; }
        public int Counter8 { get; set; }
        public int Counter9 { get; set; }
        public int R_Esth { get; set; }
        public int Kasr_Esth { get; set; }
        public int R_Mam1 { get; set; }
        public int R_Mam2 { get; set; }
        public int R_Mam3 { get; set; }
        public int R_Mam4 { get; set; }
        public int R_Mam5 { get; set; }
        public int R_Mam6 { get; set; }
        public int BranchCode { get; set; }
    }
}
