using System;

namespace Dalnoro.Business.Self.EntityComponent
{
    /// <summary>
    /// Precondition checks of the Self components: a condition that does not hold refuses the call.
    /// </summary>
    internal static class Check
    {
        public static void Require(bool assertion)
        {
            if (!assertion)
                throw new ArgumentException("Precondition failed.");
        }
    }
}
