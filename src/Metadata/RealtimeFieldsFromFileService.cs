using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Unity;

using Talrotro.FunctionBuilder.Common.IO;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Elements;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Interfaces;

namespace Talrotro.FunctionBuilder.Services.Metadata
{
    /// <summary>
    /// The service provides suggested values of a realtime Fields parameter
    /// </summary>
    public class RealtimeFieldsFromFileService : ISetProviderService<string>
    {
        /// <summary>
        /// The obsolescent realtime fields file path
        /// </summary>
        private readonly string _obsolescentRealtimeFieldsFilePath;

        /// <summary>
        /// The cache
        /// </summary>
        private List<ParameterValueMember<string>> _cache;

        /// <summary>
        /// The thread sync object
        /// </summary>
        private readonly object _syncObject = new object();

        /// <summary>
        /// Initialises a new instance of RealtimeFieldsFromFileService
        /// </summary>
        /// <param name="obsolescentRealtimeFieldsFilePath">the obsolescent realtime fields file path</param>
        public RealtimeFieldsFromFileService(string obsolescentRealtimeFieldsFilePath)
        {
            _obsolescentRealtimeFieldsFilePath = obsolescentRealtimeFieldsFilePath;
        }

        /// <summary>
        /// The logger
        /// </summary>
        [Dependency]
        public IFbLogger Logger { get; set; }

        /// <summary>
        /// Gets the values for the set
        /// </summary>
        /// <param name="functionData">optional current/function data containing all other parameter values</param>
        public IEnumerable<IParameterValueMember<string>> GetValuesOfSet(IFunctionData functionData = null)
        {
            if (_cache == null)
            {
                lock (_syncObject)
                {
                    if (_cache == null)
                    {
                        // The list is published only once the files are read, so other threads
                        // never see it part-filled.
                        var cache = new List<ParameterValueMember<string>>();

                        // "C:\\Users\\<User>\\AppData\\Local\\Talrotro\\bxla\\bbfieldsrt.tbl"

                        ReadRealtimeFieldsFile(
                                               BlpApiPathConverter.SharedInstance.ConvertPath(
                                                   String.Format(
                                                                 "{0}\\Talrotro\\bxla\\bbfieldsrt.tbl",
                                                                 Environment.GetEnvironmentVariable("LocalAppData") ??
                                                                 String.Empty)), cache);

                        // The legacy file is read only when the per-user file is missing or yields
                        // no entries.
                        if (!cache.Any())
                        {
                            ReadRealtimeFieldsFile(
                                                   BlpApiPathConverter.SharedInstance.ConvertPath(
                                                       _obsolescentRealtimeFieldsFilePath), cache);
                        }

                        _cache = cache;
                    }
                }
            }

            return _cache;
        }

        /// <summary>
        /// Reads the realtime fields file
        /// </summary>
        /// <param name="realtimeFieldsFilePath">the file path</param>
        /// <param name="cache">the list that the fields are added to</param>
        private void ReadRealtimeFieldsFile(string realtimeFieldsFilePath, List<ParameterValueMember<string>> cache)
        {
            if (String.IsNullOrEmpty(realtimeFieldsFilePath))
            {
                throw new ArgumentException("realtimeFieldsFilePath may not be null or empty", "realtimeFieldsFilePath");
            }

            if (!File.Exists(realtimeFieldsFilePath))
            {
                Logger.GetLogger(this).Error(
                                             String.Format("The file '{0}' does not exist", realtimeFieldsFilePath),
                                             "realtimeFieldsFilePath");

                // A missing file only logs, which lets the caller fall back to the second path.
                return;
            }

            using (TextReader tr = File.OpenText(realtimeFieldsFilePath))
            {
                for (string line = tr.ReadLine(); line != null; line = tr.ReadLine())
                {
                    line = line.Trim();
                    if (line.Length <= 0 || line[0] == '#')
                    {
                        continue;
                    }

                    // Lines have five '|'-separated parts; the third is the field name and the
                    // second its description.
                    string[] values = line.Split('|');
                    if (values.Length == 5)
                    {
                        cache.Add(
                                   new ParameterValueMember<string>
                                   {
                                       DisplayName = values[2],
                                       LongDescription = values[1],
                                       ShortDescription = values[1],
                                       PrimaryValue = values[2]
                                   });
                    }
                    else
                    {
                        // Unlike the calendar file, a malformed line is logged and skipped, so
                        // reading continues.
                        Logger.GetLogger(this).Error(
                                             String.Format("The realtime Fields file line '{0}' is ill-formed", line));
                    }
                }
            }
        }
    }
}
