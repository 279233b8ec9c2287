/*
 * Loads BQL metadata stored as gzip-compressed JSON, either from an RPlusBundle item or from a
 * file path, and caches it per provider instance. Both providers deserialize it with
 * Newtonsoft.Json and pass the result through the base class's AddLocalExtensionsToMetadata, which
 * retypes listed date fields as relative dates. They then log how many parameters, parameter
 * groups and fields were read. GetBqlMetadata loads on the first call under a lock and returns the
 * cached object afterwards. A null load result is not kept, so the next call reads again.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Talrotro.FunctionBuilder.Common;
using Talrotro.FunctionBuilder.Common.ExtensionMethods;
using Talrotro.FunctionBuilder.Common.IO;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Metadata.BQL;
using Talrotro.Util.RPlusBundle;
using Unity;
using Newtonsoft.Json;

namespace Talrotro.FunctionBuilder.Services.Bql
{
    /// <summary>
    /// Implementation of <see cref="IBqlMetadataProvider"/> for RPlusBundle-based Bql Metadata
    /// </summary>
    public class BqlMetadataRPlusBundleProvider : BaseBqlMetadataProvider, IBqlMetadataProvider
    {
        /// <summary>
        /// These three values name the bundle item. The constructor checks them, and they also make
        /// up the id/version/name text written to the log before each read.
        /// </summary>
        private readonly string _bundleId;
        private readonly int _bundleMajorVersion;
        private readonly string _bundleItemName;

        /// <summary>
        /// Cached Bql Metadata value. Lazy-loaded
        /// </summary>
        private BqlMetadata _bqlMetadata = null;

        /// <summary>
        /// Logger
        /// </summary>
        [Dependency]
        public IFbLogger Logger { get; set; }

        /// <summary>
        /// Provides thread-safe long-time synchronization for _bqlMetadata related logic
        /// </summary>
        private readonly object _syncObject = new object();

        /// <summary>
        /// Create a new BqlMetadataRPlusBundleProvider instance
        /// </summary>
        public BqlMetadataRPlusBundleProvider(string bundleId, int bundleMajorVersion, string bundleItemName)
        {
            // Rejects null, empty or whitespace ids and names, and versions of zero or below such
            // as 0 or -1, with ArgumentException before any field is set.
            if (string.IsNullOrWhiteSpace(bundleId))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(bundleId));
            }
            if (bundleMajorVersion <= 0)
            {
                throw new ArgumentException("Value cannot be less than or equal to 0.", nameof(bundleMajorVersion));
            }
            if (string.IsNullOrWhiteSpace(bundleItemName))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(bundleItemName));
            }
            _bundleId = bundleId;
            _bundleMajorVersion = bundleMajorVersion;
            _bundleItemName = bundleItemName;
        }

        /// <summary>
        /// Returns the <see cref="BqlMetadata"/> object. 
        /// </summary>
        /// <returns>Relevant <see cref="BqlMetadata"/>object containing metadata</returns>
        public BqlMetadata GetBqlMetadata()
        {
            try
            {
                // If the read returned null, the field stays null and every later call repeats the
                // read, so a failed bundle load is retried instead of cached.
                if (_bqlMetadata == null) // First lock-free check
                {
                    lock (_syncObject) // Lock to ensure thread safety
                    {
                        if (_bqlMetadata == null) // Second locked check
                        {
                            _bqlMetadata = ReadBqlMetadata();
                        }
                    }
                }

                return _bqlMetadata;
            }
            catch (Exception ex)
            {
                // Any failure, including one thrown inside ReadBqlMetadata, reaches the caller as
                // an ApplicationException that names this class and method and carries the
                // original as its inner exception.
                throw new ApplicationException($"{nameof(BqlMetadataRPlusBundleProvider)}: Error in {nameof(GetBqlMetadata)}: {ex.Message} ", ex);
            }
        }

        /// <summary>
        /// Deserializes the BQL metadata stored in the R+ bundle
        /// </summary>
        /// <returns>Deserialized <see cref="BqlMetadata"/> object. </returns>
        private BqlMetadata ReadBqlMetadata()
        {
            Logger.GetCurrentClassLogger().Info($"{nameof(BqlMetadataRPlusBundleProvider)} reading {nameof(BqlMetadata)} file at '{_bundleId}/{_bundleMajorVersion}/{_bundleItemName}'");
            {
                BqlMetadata bqlMetadata = null;
                try
                {
                    // The callback sets the captured bqlMetadata and returns true after a read.
                    // When TryGetRplusBundleItem returns false, an error is logged and the method
                    // returns whatever the variable holds.
                    if (!RPlusBundleUtils.TryGetRplusBundleItem(_bundleId, _bundleMajorVersion, _bundleItemName,
                        (stream) =>
                        {
                            // Read the .gz decompressed contents into string
                            using (var gz = new GZipStream(stream, CompressionMode.Decompress))
                            using (var sr = new StreamReader(gz))
                            using (JsonReader reader = new JsonTextReader(sr))
                            {
                                // Deserialize
                                JsonSerializer serializer = new JsonSerializer();
                                // If the stream holds no JSON document, Deserialize yields null,
                                // the extension step passes null through, and the next line throws
                                // NullReferenceException. The catch below logs it, and the method
                                // returns null.
                                bqlMetadata = AddLocalExtensionsToMetadata(serializer.Deserialize<BqlMetadata>(reader));

                                // Each count enumerates its collection, and a missing collection
                                // prints NULL; for example, 3 parameters and no groups log
                                // #Parameters=3, #ParameterGroups=NULL.
                                string paramCountStr = bqlMetadata.Parameters?.Count().ToString() ?? "NULL";
                                string paramGroupCountStr = bqlMetadata.ParameterGroups?.Count().ToString() ?? "NULL";
                                string fieldCountStr = bqlMetadata.Fields?.Count().ToString() ?? "NULL";

                                Logger.GetCurrentClassLogger().Info($"{nameof(BqlMetadataRPlusBundleProvider)} read BqlMetadata OK. #Parameters={paramCountStr}" +
                                    $",  #ParameterGroups={paramGroupCountStr}" +
                                    $",  #Fields={fieldCountStr} ");

                                return true;
                            }
                        }))
                    {
                        Logger.GetCurrentClassLogger().Error($"{nameof(BqlMetadataRPlusBundleProvider)} cannot read BqlMetadata. Reason unknown.");
                    }
                }
                catch (Exception e)
                {
                    // Errors from the bundle read or from deserialization are logged and swallowed
                    // here, so GetBqlMetadata receives null instead of an exception from this
                    // path.
                    Logger.GetCurrentClassLogger().ErrorException($"{nameof(BqlMetadataRPlusBundleProvider)} cannot read BqlMetadata.", e);
                }

                return bqlMetadata;
            }
        }
    }

    /// <summary>
    /// Implementation of <see cref="IBqlMetadataProvider"/> for file-based Bql Metadata
    /// </summary>
    public class BqlMetadataFileProvider : BaseBqlMetadataProvider, IBqlMetadataProvider
    {
        private readonly string _metadataFilelPath;

        /// <summary>
        /// Cached Bql Metadata value. Lazy-loaded
        /// </summary>
        private BqlMetadata _bqlMetadata = null;

        /// <summary>
        /// Logger
        /// </summary>
        [Dependency]
        public IFbLogger Logger { get; set; }

        /// <summary>
        /// Provides thread-safe long-time synchronization for _bqlMetadata related logic
        /// </summary>
        private readonly object _syncObject = new object();

        /// <summary>
        /// Create a new BqlMetadataProvider instance
        /// </summary>
        public BqlMetadataFileProvider(string metadataFilePath)
        {
            if (string.IsNullOrWhiteSpace(metadataFilePath))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(metadataFilePath));
            }

            // The stored path is the converted one, so the file that is later opened and logged
            // can differ from the argument passed in.
            _metadataFilelPath = BlpApiPathConverter.SharedInstance.ConvertPath(metadataFilePath);
        }

        /// <summary>
        /// Returns the <see cref="BqlMetadata"/> object. 
        /// </summary>
        /// <returns>Relevant <see cref="BqlMetadata"/>object containing metadata</returns>
        public BqlMetadata GetBqlMetadata()
        {
            try
            {
                // Unlike the bundle provider, a failed read here throws, so the field stays null
                // and the next call reads the file again.
                if (_bqlMetadata == null) // First lock-free check
                {
                    lock (_syncObject) // Lock to ensure thread safety
                    {
                        if (_bqlMetadata == null) // Second locked check
                        {
                            _bqlMetadata = ReadBqlMetadata();
                        }
                    }
                }

                return _bqlMetadata;
            }
            catch (Exception ex)
            {
                throw new ApplicationException($"{nameof(BqlMetadataFileProvider)}: Error in {nameof(GetBqlMetadata)}: {ex.Message} ", ex);
            }
        }

        /// <summary>
        /// Deserializes the BQL metadata stored in the file
        /// </summary>
        /// <returns>Deserialized <see cref="BqlMetadata"/> object. </returns>
        private BqlMetadata ReadBqlMetadata()
        {
            Logger.GetCurrentClassLogger().Info($"{nameof(BqlMetadataFileProvider)} reading {nameof(BqlMetadata)} file at path '{_metadataFilelPath}'");
            // File.OpenRead throws when the file is missing or cannot be opened, and the gzip or
            // JSON readers throw on data that is not gzip-compressed JSON. None of these is caught
            // in this method, so each one surfaces from GetBqlMetadata wrapped in an
            // ApplicationException.
            using (var fStream = File.OpenRead(_metadataFilelPath))
            using (var gz = new GZipStream(fStream, CompressionMode.Decompress))
            using (var sr = new StreamReader(gz))
            using (JsonReader reader = new JsonTextReader(sr))
            {
                // Deserialize
                JsonSerializer serializer = new JsonSerializer();
                // The same local extensions as in the bundle path are applied, so both sources
                // retype the same date fields. A null result here throws at the next line, and
                // that exception is wrapped by GetBqlMetadata.
                var metadata = AddLocalExtensionsToMetadata(serializer.Deserialize<BqlMetadata>(reader));

                string paramCountStr = metadata.Parameters?.Count().ToString() ?? "NULL";
                string paramGroupCountStr = metadata.ParameterGroups?.Count().ToString() ?? "NULL";
                string fieldCountStr = metadata.Fields?.Count().ToString() ?? "NULL";

                Logger.GetCurrentClassLogger().Info($"{nameof(BqlMetadataFileProvider)} read BqlMetadata OK. #Parameters={paramCountStr}" +
                    $",  #ParameterGroups={paramGroupCountStr}" +
                    $",  #Fields={fieldCountStr} ");

                return metadata;
            }
        }
    }
}
