namespace Support
{
    // The holder of the leave ledger (014's DtoKardex), apart from the other holders.
    internal sealed class KardexListHolder
    {
        internal static global::System.Collections.Generic.List<global::Dalnoro.SharedConcepts.Dto.DtoKardex> Value;
    }
}
