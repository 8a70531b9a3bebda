/*
 * Helpers for UserController: one turns a power-of-two value into a short level, scaled by eight
 * when not open; the other fills the shared expiry date with today's Persian date on first load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class UserController : BaseController
    {
        #region AccessLevels

        private short CalculateLogLevel(int p, bool isOpen)
        {
            if (isOpen)
            {
                // Example: p=4 gives log2 2, plus 1, so 3; closed gives 24.
                return (short)(Math.Log(p, 2) + 1);
            }
            else
            {
                return (short)((Math.Log(p, 2) + 1) * 8);
            }
        }

        #endregion

        #region SearchUsers

        private void SetExpireDateForAll(EndDateAndExpireDateViewModel model)
        {
            // Only when not a postback, so a posted date is kept.
            if (!ViewBag.IsPostBack)
                model.ExpireDateForAll = PersianDateTime.Now.ToShortDateString();
        }

        #endregion
    }
}
