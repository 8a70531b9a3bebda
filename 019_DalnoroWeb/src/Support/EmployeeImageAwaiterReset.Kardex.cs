namespace Support
{
    // Stays out of the build with 014's DtoKardex, which reads hidden constants.
    internal sealed class KardexListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoKardex> Value;
    }
}
