using System.Web.Mvc;

namespace Dalnoro.Web
{
    public static class Extentions
    {
        /// <summary>
        /// Whether the signed-in user may use the workflow pages: the user's applications take in the
        /// web workflow and, when menu codes are given, the user's workflow menus hold one of them.
        /// </summary>
        public static bool HasWFAccess(this Controller controller, params int[] menuCodes)
        {
            if (!SecurityContext.AccessToWorkflowSystem)
                return false;
            return menuCodes == null || menuCodes.Length == 0 || SecurityContext.IsAdmin || SecurityContext.HasAnyWFPermission(menuCodes);
        }
    }
}
