#region

using Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewPayStructure
    {
        /// <summary>
        /// Table name kept as a constant, so queries and mappings can refer to one value instead of
        /// repeating the string.
        /// </summary>
        public const string TableName = "PayStructure";

        public int Id { get; set; }

        /// <summary>
        /// عبارت کد
        /// </summary>
        public string Expression { get; set; }

        /// <summary>
        /// طول
        /// </summary>
        public short Length { get; set; }

        /// <summary>
        /// نام فیلد
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// سمت چب چین بودن
        /// </summary>
        public bool IsLeftAlign { get; set; }

        /// <summary>
        /// نوع فیلد
        /// </summary>
        public short FieldType { get; set; }

        /// <summary>
        /// کد شعبه
        /// </summary>
        public int BranchCode { get; set; }

        /// <summary>
        /// نوع دست فرمول
        /// </summary>
        public short PayFormat { get; set; }

        /// <summary>
        /// The raw short is cast without any check. A stored value with no matching enum member
        /// passes through as an undefined enum value.
        /// </summary>
        public PayFormatEnumeration PayFormatEnum => (PayFormatEnumeration)PayFormat;
        
        /// <summary>
        /// Same unchecked cast as PayFormatEnum. Callers must handle values outside the
        /// enumeration.
        /// </summary>
        public PayrollFieldTypeEnumeration FieldTypeEnum => (PayrollFieldTypeEnumeration)FieldType;
    }
}
