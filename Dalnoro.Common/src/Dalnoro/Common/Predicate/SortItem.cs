/*
 * Serializable sort instruction that pairs a direction with a property named by string rather than
 * by expression.
 */
using System;
using System.Runtime.Serialization;
using System.Linq.Expressions;

namespace Dalnoro.Common.Predicate
{
    [Serializable]
    [DataContract]
    public class SortItem
    {
        public SortItem()
        {

        }

        [DataMember]
        public SortDirection SortDirection { get; set; }
        [DataMember]
        public string PropertySelector { get; set; }        
    }
}
