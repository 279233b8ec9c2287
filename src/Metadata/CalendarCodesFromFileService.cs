using System;
using System.Collections.Generic;
using System.IO;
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
    /// The service provides suggested values of a Calendar parameter
    /// </summary>
    public class CalendarCodesFromFileService : ISetProviderService<string>
    {
        /// <summary>
        /// The calendar codes file path
        /// </summary>
        private readonly string _calendarCodesFilePath;

        /// <summary>
        /// The cache
        /// </summary>
        private List<ParameterValueMember<string>> _cache;

        /// <summary>
        /// The thread sync object
        /// </summary>
        private readonly object _syncObject = new object();

        /// <summary>
        /// Initialises a new instance of CalendarCodesFromFileService
        /// </summary>
        /// <param name="calendarCodesFilePath">the calendar codes file path</param>
        public CalendarCodesFromFileService(string calendarCodesFilePath)
        {
            _calendarCodesFilePath = calendarCodesFilePath;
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
            // Double-checked lock: the file is read at most once per instance, and after that
            // every caller gets the same list.
            if (_cache == null)
            {
                lock (_syncObject)
                {
                    if (_cache == null)
                    {
                        // The list is published only once the file is read, so a thread skipping
                        // the lock never sees it partly filled, and a read failure is retried on
                        // a later call.
                        var cache = new List<ParameterValueMember<string>>();
                        ReadCalendarCodesFile(BlpApiPathConverter.SharedInstance.ConvertPath(_calendarCodesFilePath), cache);
                        _cache = cache;
                    }
                }
            }

            return _cache;
        }

        /// <summary>
        /// Reads the calendar codes file
        /// </summary>
        /// <param name="calendarCodesFilePath">the file path</param>
        /// <param name="cache">the list that the codes are added to</param>
        private void ReadCalendarCodesFile(string calendarCodesFilePath, List<ParameterValueMember<string>> cache)
        {
            if (String.IsNullOrEmpty(calendarCodesFilePath))
            {
                throw new ArgumentException("calendarCodesFilePath may not be null or empty", "calendarCodesFilePath");
            }

            // A missing file is logged but not thrown, so the cache stays empty for the life of
            // this instance.
            if (!File.Exists(calendarCodesFilePath))
            {
                Logger.GetLogger(this).Error(
                                             String.Format("The file '{0}' does not exist", calendarCodesFilePath),
                                             "calendarCodesFilePath");

                return;
            }

            using (TextReader tr = File.OpenText(calendarCodesFilePath))
            {
                for (string line = tr.ReadLine(); line != null; line = tr.ReadLine())
                {
                    line = line.Trim();
                    // Blank lines and lines starting with '#' after trimming are skipped.
                    if (line.Length <= 0 || line[0] == '#')
                    {
                        continue;
                    }

                    string[] values = line.Split(',');
                    // Each line must have exactly two comma-separated parts, code then
                    // description, for example "AB,Some calendar".
                    if (values.Length == 2)
                    {
                        cache.Add(
                                   new ParameterValueMember<string>
                                   {
                                       DisplayName = values[0],
                                       LongDescription = values[1],
                                       ShortDescription = values[1],
                                       PrimaryValue = values[0]
                                   });
                    }
                    else
                    {
                        // One bad line aborts the read, and no entry of it is kept.
                        throw new FileLoadException(String.Format("The file line '{0}' is ill-formed", line));
                    }
                }
            }
        }
    }
}
