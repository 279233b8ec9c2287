// Stand-in for the terminal's Excel add-in (Talrotro.Util.BofaddinImports), which lists the user's
// launchpad groups. Here the names come from LAUNCHPAD_GROUP_NAMES, separated by ';'; when it is
// not set the add-in counts as not loaded and the call throws.
using System;

namespace Talrotro.Util
{
    public static class BofaddinImports
    {
        public static void OFCUI_GetLaunchpadGroupNames(out string[] groups)
        {
            var names = Environment.GetEnvironmentVariable("LAUNCHPAD_GROUP_NAMES");
            if (names == null)
            {
                throw new InvalidOperationException("The terminal add-in is not loaded.");
            }

            groups = names.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
