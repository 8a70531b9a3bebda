namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// One employee's monthly figures for the payment (Namad) export, as the payment procedure
    /// returns them.
    /// </summary>
    public class NewPaymentNamadResult
    {
        /// <summary>
        /// Pers_No is the only numeric field. Every figure below is a string, so summing or
        /// comparing them needs parsing first.
        /// </summary>
        public long Pers_No { get; set; }

        public string S_Abs { get; set; }
        public string R2T_Esth { get; set; }
        public string Ez_Pay { get; set; }
        public string Total_W { get; set; }
        public string R2T_Bim { get; set; }
        public string R2T_Bh { get; set; }
        public string R2T_Abs { get; set; }
        public string R_Mam { get; set; }
        public string Holiday_W { get; set; }
        public string R2T_Este { get; set; }
        public string Shabkari { get; set; }
        public string Counter4 { get; set; }
        public string Counter5 { get; set; }
        public string Counter6 { get; set; }
        public string Timer4 { get; set; }
        public string Timer5 { get; set; }
        public string Timer6 { get; set; }
        public string Friday { get; set; }
    }
}
