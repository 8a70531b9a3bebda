using System.IO;
using System.Linq;

namespace Dalnoro.Web {
    public static partial class ExtensionMethods {
        /// <summary>
        /// The text with every character a file name may not hold left out, for a download's name.
        /// </summary>
        public static string RemoveIllegalCharsForFileName(this string input) {
            if (string.IsNullOrEmpty(input))
                return input;
            var illegalChars = Path.GetInvalidFileNameChars();
            return new string(input.Where(c => !illegalChars.Contains(c)).ToArray());
        }
    }
}
