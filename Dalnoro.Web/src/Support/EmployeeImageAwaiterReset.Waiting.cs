using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.ViewModels;
using MD.PersianDateTime;
namespace Support
{
    // Stays out of the build until the controllers and models these holders name build.
    internal sealed class EmpYearSpecControllerTypeHandle
    {
        internal static global::System.RuntimeTypeHandle GetTypeHandle() => typeof(global::Dalnoro.Web.Controllers.EmpYearSpecController).TypeHandle;
    }
}
