/*
 * Defines a custom attribute whose flags, card type and names are given as named arguments,
 * because it has only a parameterless constructor and public settable properties.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

// ReSharper disable once CheckNamespace
namespace Dalnoro.SharedConcepts.Helpers
{
    /// <summary>
    /// No AttributeUsage is declared, so the framework defaults apply: any target, one use per
    /// target, inherited.
    /// </summary>
    public class CardMetadataAttribute : Attribute
    {
        public CardMetadataAttribute()
        {
        }

        public bool IsHourlyCertification { get; set; }
        public bool IsDailyCertification { get; set; }
        public bool PartTimeValid { get; set; }
        public CardTypeEnumeration CardType { get; set; }
        public bool IsDay { get; set; }
        public bool IsDaily { get; set; }
        public string ParamName { get; set; }
        public string KarkardName { get; set; }
    }
}
