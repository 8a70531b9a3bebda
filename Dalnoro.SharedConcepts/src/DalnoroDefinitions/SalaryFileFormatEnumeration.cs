namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    ///     واژگان و کلیدو اژه های مربوط به فایل های صورت حقوق و میانگین حقوق
    /// </summary>
    public enum SalaryFileFormatEnumeration : short
    {
        /// <summary>
        ///  فرمت متنی
        /// </summary>
        Text = 1,

        /// <summary>
        ///  فرمت دی بی اف ونصل
        /// </summary>
        Dbf = 2,

        /// <summary>
        ///  پایگاه داده اس کیو
        /// </summary>
        Sql = 3
    }
}
