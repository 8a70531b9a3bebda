/*
 * Carries a date, an integer and a string as three settable properties.
 */
using System;

namespace Dalnoro.SharedConcepts.DtoMobile.SoftwateDto
{
    public class DtoObriliaGSDLV
    {
        public DateTime VD { get; set; }
        public int DLV { get; set; }
        public string APKL { get; set; }
    }
}
