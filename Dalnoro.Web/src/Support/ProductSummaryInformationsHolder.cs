namespace Support
{
    internal sealed class ProductSummaryInformationsHolder
    {
        /// <summary>
        /// The product list ProductService hands back when the service call fails. Like the other
        /// holders it is one static field shared by every request; nothing fills it, so it is null.
        /// </summary>
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoProductSummaryInformation> ProductSummaryInformations;
    }
}
