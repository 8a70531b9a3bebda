using System;

namespace WorkFlows.Model
{
    /// <summary>
    /// Base of the workflow model's plain rows (sections, turnover counts, roles): each row class
    /// fills its own properties, from a constructor or a reader, and keeps them serializable.
    /// </summary>
    [Serializable]
    public class BaseRow
    {
    }
}
