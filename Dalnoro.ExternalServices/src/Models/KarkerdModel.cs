namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// Monthly work and leave summary for one employee, keyed by both Emp_No and Pers_No. All
    /// figures are whole numbers except PrecentNowbatKari, a float percentage. SumBedoneHoghogh is
    /// an int, so totals above 2,147,483,647 cannot be carried.
    /// </summary>
    public class KarkerdModel
    {
        /// <summary>
        /// شماره کارمند
        /// </summary>
        public long Emp_No { get; set; }

        /// <summary>
        /// شماره پرسنلی کارمند
        /// </summary>
        public long Pers_No { get; set; }

        /// <summary>
        /// تعداد نوبت کاری کارمند
        /// </summary>
        public int KarkardAdi { get; set; }

        /// <summary>
        /// تعداد غیبت کارمند
        /// </summary>
        public int Absent { get; set; }

        /// <summary>
        /// تعداد دفعات استحقاقی کارمند
        /// </summary>
        public int Estehghaghi { get; set; }

        /// <summary>
        /// تعداد دفعات بیماری کارمند
        /// </summary>
        public int Bimari { get; set; }

        /// <summary>
        /// جمع بدهی هاو مبلغ ایام انفصال از خدمت کارمند
        /// </summary>
        public int SumBedoneHoghogh { get; set; }

        /// <summary>
        /// تعداد باقی مانده ساعات اضافه کاری پرداختی کارمند از ماهی گذشته
        /// </summary>
        public int EzafeKarPardakhti { get; set; }

        /// <summary>
        /// تعداد ساعات شب کاری کارمند
        /// </summary>
        public int Shabkari { get; set; }

        /// <summary>
        /// تعداد روز های مرخصی باقی مانده کارمند
        /// </summary>
        public int MandehMorakhasi { get; set; }

        /// <summary>
        /// تعداد دفعات نوبت کاری شغلی کارمند
        /// </summary>
        public int NowbatKari { get; set; }

        /// <summary>
        /// درصد نوبت کاری کارمند
        /// </summary>
        public float PrecentNowbatKari { get; set; }
    }
}
