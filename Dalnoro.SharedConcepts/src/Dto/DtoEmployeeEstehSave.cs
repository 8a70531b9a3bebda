/*
 * Adds two integer values, Esteh_Save_Main and Esteh_Save, to the inherited summary fields; both
 * are independent data members with no link kept between them.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract()]
    public class DtoEmployeeEstehSave : DtoEmployeeSummaryInformation
    {
        int _Esteh_Save_Main;
        /// <summary>
        /// Represents main time save
        /// </summary>
        [DataMember()]
        public int Esteh_Save_Main { get => _Esteh_Save_Main; set => _Esteh_Save_Main = value; }

        int _Esteh_Save;
        /// <summary>
        /// Represents time save
        /// </summary>
        [DataMember()]
        public int Esteh_Save { get => _Esteh_Save; set => _Esteh_Save = value; }
    }
}
