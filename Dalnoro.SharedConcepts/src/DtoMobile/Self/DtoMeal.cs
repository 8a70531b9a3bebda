/*
 * Plain data carriers for meals, their three price values and pre-sale records, with no behavior
 * of their own; every member is a public settable auto-property.
 */
using System;

namespace Dalnoro.SharedConcepts.DtoMobile.Self
{
    public class DtoMeal
    {
        public short Meal_CODE { get; set; }
        public string TITLE { get; set; }
        public bool IS_MAIN { get; set; }

        /// <summary>
        /// These prices are float, while DtoMealPrice holds the same three names as double, so
        /// copying from it into these needs an explicit cast and may lose precision.
        /// </summary>
        public float PRICE { get; set; }
        public float EMP_PRICE { get; set; }
        public float SUB_PRICE { get; set; }

        public bool PMODIFY { get; set; }
        public bool PEmpMODIFY { get; set; }
        public bool PSubMODIFY { get; set; }

        public bool IfDelete { get; set; }

        public bool Situate { get; set; }
    }

    public class DtoMealPrice
    {
        public double PRICE { get; set; }
        public double EMP_PRICE { get; set; }
        public double SUB_PRICE { get; set; }
    }

    public class DtoPreSale
    {
        /// <summary>
        /// A double rather than an integer type, so equality checks on it follow floating-point
        /// rules.
        /// </summary>
        public double EMP_NO { get; set; }
        public DateTime PSDATE { get; set; }
        public short TERM { get; set; }
        public short REST_CODE { get; set; }
        public short CODE { get; set; }
        public short RECIEVED { get; set; }
        public short NOF_FISH { get; set; }
        public short PAY_METHOD { get; set; }
        public bool Show { get; set; }
        public bool Selected { get; set; }
        public short RECIEVED2 { get; set; }
        public short Noeffect { get; set; }
        public DateTime DateOfPS { get; set; }
        public double Price { get; set; }
        public short PSTATE { get; set; }
        public long PS_ID { get; set; }
    }
}
