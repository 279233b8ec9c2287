// Stand-in for the terminal's bundle store (Talrotro.Util.RPlusBundle). A bundle item is a file
// laid out as <bundle id>/<major version>/<item name> under the folder that RPLUS_BUNDLE_FOLDER
// names.
using System;
using System.IO;

namespace Talrotro.Util.RPlusBundle
{
    public static class RPlusBundleUtils
    {
        /// <summary>
        /// Opens the item and hands its stream to readItem, returning what readItem returns;
        /// false when the folder is not set or the item does not exist.
        /// </summary>
        public static bool TryGetRplusBundleItem(string bundleId, int bundleMajorVersion, string bundleItemName, Func<Stream, bool> readItem)
        {
            var folder = Environment.GetEnvironmentVariable("RPLUS_BUNDLE_FOLDER");
            if (string.IsNullOrEmpty(folder))
            {
                return false;
            }

            var path = Path.Combine(folder, bundleId, bundleMajorVersion.ToString(), bundleItemName);
            if (!File.Exists(path))
            {
                return false;
            }

            using (var stream = File.OpenRead(path))
            {
                return readItem(stream);
            }
        }
    }
}
