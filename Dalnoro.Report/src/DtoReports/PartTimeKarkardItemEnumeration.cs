using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Report.DtoReports
{
    /// <summary>
    /// Implicit values from 0, so Hozoor is the default and Karkard is 5.
    /// </summary>
    public enum PartTimeKarkardItemEnumeration
    {
        Hozoor,
        R_Mam,
        R_Mor,
        S_Mam,
        S_Mor,
        Karkard,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Mamooriat = 6,
        MamooriatTime = 7,
        Morkhasi = 8,
        MorkhasiTimeEstefade = 9
    }
}
