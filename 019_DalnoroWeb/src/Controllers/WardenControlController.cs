using AutoMapper;
using Dalnoro.Client.DataContract.Enums;
using Dalnoro.Common.Views;
using Dalnoro.SharedConcepts.TempModels;
using Dalnoro.Web.Assets;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Infrastructure;
using Dalnoro.Web.Infrastructure.Workflow;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.Users;
using Dalnoro.Web.ViewModels.Users;
using Dalnoro.WorkFlow;
using Newtonsoft.Json;
using UAParser;
using Obdenia.Framework.Controls;

namespace Dalnoro.Web.Controllers
{
    public partial class WardenControlController : BaseController
    {
        /// <summary>
        /// Part of a partial class; the action methods in the other parts reach the mapper and both
        /// service clients only through these fields, set once in the constructor.
        /// </summary>
        private readonly IMapper mapper;
        private readonly WorkflowWCFService workflowService;
        private readonly SectionService sectionService;

        /// <summary>
        /// Dependencies are supplied by the caller and stored without null checks.
        /// </summary>
        public WardenControlController(IMapper mapper, WorkflowWCFService workflowWCFService, SectionService sectionService)
        {
            this.mapper = mapper;
            workflowService = workflowWCFService;
            this.sectionService = sectionService;
        }
    }
}
