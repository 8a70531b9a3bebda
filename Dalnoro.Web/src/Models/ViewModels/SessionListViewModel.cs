/*
 * Pairs a SessionFilter with a list of DtoSession items. Both fields start as new empty instances,
 * so a fresh model never yields null unless a caller assigns null through a setter.
 */
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;

namespace Dalnoro.Web.Models.ViewModels
{
    public class SessionListViewModel
    {
        #region Props
        private SessionFilter _filter = new SessionFilter();

        public SessionFilter Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        private List<DtoSession> _sessions = new List<DtoSession>();

        public List<DtoSession> Sessions
        {
            get { return _sessions; }
            set { _sessions = value; }
        }
        #endregion
    }
}
