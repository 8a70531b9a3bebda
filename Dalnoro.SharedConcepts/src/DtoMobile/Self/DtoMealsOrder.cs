/*
 * Carries one meal order. It holds restaurant code, date and term, four meal and four dessert
 * choices with their defaults, and count, payment method, price and title. Every member is a plain
 * auto-property with no checks.
 */
namespace Dalnoro.SharedConcepts.DtoMobile.Self
{
    public class DtoMealsOrder
    {
        public short REST_CODE { get; set; }
        public System.DateTime MODATE { get; set; }
        public short TERM { get; set; }
        /// <summary>
        /// Each choice is a short, so an unset slot reads as 0.
        /// </summary>
        public short MEAL1  { get; set; }
        public short MEAL2  { get; set; }
        public short MEAL3  { get; set; }
        public short MEAL4  { get; set; }
        public short Deser1 { get; set; }
        public short Deser2 { get; set; }
        public short Deser3 { get; set; }
        public short Deser4 { get; set; }
        public short MealDefault { get; set; }
        public short DeserDefault1 { get; set ; }
        public short DeserDefault2 { get; set ; }
        public short DeserDefault3 { get; set ; }
        public short DeserDefault4 { get; set ; }
        public long MonthlyOrderId { get; set; }
        public int Code { get; set; }
        public int NOF_FISH { get; set; }
        public short PAY_METHOD { get; set; }
        public double Price { get; set; }
        public string MealTitle { get; set; }



    }
}
