namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// Monthly totals for one grouping key and month. Every amount is a whole int, so fractional
    /// hours cannot be carried in this item.
    /// </summary>
    public class NewPartTimeKarkardItem
    {
        public NewPartTimeKarkardItem()
        {

        }

        public long GroupingFiled { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }

        public int Hozoor { get; set; } //ساعت حضور واقعی فرد

        public int Karkard { get; set; } //ساعت کارکرد واقعی فرد

        public int S_Mam { get; set; } //ضرب ساعت کارکرد شیفت مسیر مماس

        public int S_Mor { get; set; } //ضرب ساعت کارکرد شیفت مسیر مورب

        public int R_Mam { get; set; } //ضرب ساعت کارکرد ماموریت مسیر مماس

        public int R_Mor { get; set; } //ضرب ساعت کارکرد ماموریت مسیر مورب

    }
}
