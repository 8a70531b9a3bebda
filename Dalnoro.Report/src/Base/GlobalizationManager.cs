/*
 * Gives Stimulsoft its text and image lookups from the shared report resource manager, reading
 * each value in whatever culture the instance holds when it is asked. The culture given to the
 * constructor can be swapped later through Culture.
 */
using Stimulsoft.Report;
using System;
using System.Globalization;
using System.Resources;

namespace Dalnoro.Report.Base
{
    public class GlobalizationManager : IStiGlobalizationManager, IStiGlobalizationManagerList
    {
        CultureInfo culture;
        ResourceManager resourceManager;

        public GlobalizationManager(string basename, CultureInfo culture)
        {
            // All instances share the one ResourceManager that ResourcesHelper creates lazily.
            resourceManager = ResourcesHelper.ResourceManager;
            this.culture = culture;
        }

        public string[] GetTextGlobalizedNames()
        {
            // The array has one slot per GlobalizedString member. Only the CollectionOewner slot
            // is filled, and the rest stay null.
            string[] names = new string[Enum.GetNames(typeof(GlobalizedString)).Length];

            names[(int)GlobalizedString.CollectionOewner] = "Emp_No";
            return names;
        }

        public string[] GetImageGlobalizedNames()
        {
            // Returns one null entry per GlobalizedImageString member, so no image names are
            // given.
            return new string[Enum.GetNames(typeof(GlobalizedImageString)).Length];
        }

        #region IStiGlobalization
        public CultureInfo Culture
        {
            get
            {
                return culture;
            }
            set
            {
                culture = value;
            }
        }

        public string GetString(string name)
        {
            // The culture is read at call time, so a change to Culture affects the lookups that
            // follow.
            return resourceManager.GetString(name, Culture);
        }

        public object GetObject(string name)
        {
            return resourceManager.GetObject(name, Culture);
        }
        #endregion
    }
}
