namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    ///  پروپرتی های مربوط به تایم مزد و تایم مزد ساعتی
    /// </summary>
    public class NewHpTime
    {
        /// <summary>
        /// آخر محاسبات روزانه ذخیره می شود  MazadTime  مقدار
        /// </summary>
        public int DayMazadTime { get; set; }

        /// <summary>
        /// آخر محاسبات روزانه ذخیره می شود HpTime  مقدار 
        /// </summary>
        public int DayHpTime { get; set; }
    }
}
