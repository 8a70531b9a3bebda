/*
 * Holds one meal order row with optional pre-sale fields. It has no serialization attributes or
 * validation, so nothing here checks PreSaledCount or Count against MaxOrder or MaxPreSale.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoMealOrderPreSale
    {
        public long? MealOrderId { get; set; }

        /// <summary>
        /// New instances start with RestCode 30; an object initializer or a later assignment
        /// replaces that default.
        /// </summary>
        public short RestCode { get; set; } = 30;

        public DateTime Date { get; set; }
        public short TermCode { get; set; }
        public short MealCode { get; set; }
        public int? MaxOrder { get; set; }
        public int? MaxPreSale { get; set; }
        public int DefaultMeal { get; set; }
        public int PreSaledCount { get; set; }
        public DateTime ChangeDate { get; set; }
        public int OverMeals { get; set; }
        public int? PresaleId { get; set; }
        public short? PreSaleMealCode { get; set; }
        public int? Count { get; set; }
        public short? PayMethod { get; set; }

        public long? Price { get; set; }

        public string MealTitle { get; set; }

        public short HealthType { get; set; }
    }
}
