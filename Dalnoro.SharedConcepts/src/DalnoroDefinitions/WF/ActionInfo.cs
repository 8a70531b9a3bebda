/*
 * Pairs an ActionEnum value with a flag marking whether it is daily.
 */
using System;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions.WF
{
    public class ActionInfo
    {
        public ActionEnum Action { get; set; }
        public bool IsDaily { get; set; }
    }
}
