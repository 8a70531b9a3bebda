/*
 * Holds form data for manual kardex increments and decrements. The main model carries the submit
 * date, increase and decrease times, Babat text, save options, and the selected employees as a
 * JSON string plus a filter string. It nests two sub-models: one for deleting by type and date,
 * and one for adding a manual increment by year, type and duration. Dates and times stay strings
 * checked by validation attributes.
 */
using Support;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Models
{
    public class ManualIncrementDecrementKardexModel
    {
        /// <summary>
        /// Delete inputs live in their own object, so MVC binds them under this property's name as
        /// a prefix.
        /// </summary>
        public DeleteManualIncrementDecrementKardexModel DeleteManualIncrementDecrementKardex { get; set; }

        [ColumnName("SubmitDate")]
        [PersianDateValidation]
        public string SubmitDateFormatted { get; set; }

        [TimeSpanValidation(DigitNumber = 4)]
        [ColumnName("IncreaseTime")]
        public string IncreaseTimeFormatted { get; set; }

        public MorMamAddManualIncreamentModel morMamAddManualIncreamentModel { get; set; }

        [TimeSpanValidation(DigitNumber = 4)]
        [ColumnName("DecreaseTime")]
        public string DecreaseTimeFormatted { get; set; }

        [ColumnName("Babat")]
        public string Babat { get; set; }

        /// <summary>
        /// ClientRange and ClientInteger mark this for checks of a whole number from 1 to 3.
        /// </summary>
        [ClientRange(1d, 3d)]
        [ClientInteger]
        [ColumnName("DuplicateMorMamSaveType")]
        public short DuplicateMorMamSaveType { get; set; }

        [ColumnName("SaveMorMamForExpiredContractEmployees")]
        public bool SaveMorMamForExpiredContractEmployees { get; set; }

        public bool IsIncrease { get; set; }

        public int TodayIntDate { get; set; }

        /// <summary>
        /// Selected employee numbers come as one JSON text rather than a list, so whatever reads it
        /// has to parse it.
        /// </summary>
        public string SelectedEmployeesEmpNoInJsonFormat { get; set; }

        public string SelectedEmployeesFiltering { get; set; }

        /// <summary>
        /// Which of the form's operations is posted to MorMamBulkSave: "submit", "delete" or "gift".
        /// </summary>
        public string OperationType { get; set; }
    }

    public class DeleteManualIncrementDecrementKardexModel
    {
        [ColumnName("IncreaseOrDecreaseType")]
        public Dalnoro.SharedConcepts.DalnoroDefinitions.IncTypeEnumeration IncType { get; set; }

        [PersianDateValidation]
        [ColumnName("Date")]
        public string DeleteDateFormatted { get; set; }

        public List<SelectListItem> IncTypesSelectListItems { get; set; }

    }

    public class MorMamAddManualIncreamentModel
    {
        /// <summary>
        /// A byte holds only 0 to 255.
        /// </summary>
        public byte Year { get; set; }

        public Dalnoro.SharedConcepts.DalnoroDefinitions.AddManualIncreamentEnumeration Type { get; set; }

        /// <summary>
        /// Uses DigitNumber = 2, while the kardex time fields in the main model use 4.
        /// </summary>
        [TimeSpanValidation(DigitNumber = 2)]
        [ColumnName("IncreaseTime")]
        public string Duration { get; set; }

        public string Babat { get; set; }
    }
}
