/*
 * Builds a function's parameter list by joining the static parameters it already carries with
 * dynamic parameters fetched from a function parameters service. GetParameterMetadata first
 * records, once per service instance, the parameters that follow a marker parameter. It then calls
 * GetFunctionParameters, which looks up or builds a merged list per function Id and writes it back
 * into functionMetadata.Parameters. Building a list snapshots the static parameters, fetches and
 * filters the dynamic ones, gives each dynamic parameter acceptance tests from its values or data
 * type, and orders the result. For Ids starting with BFX, DynamicParameterServiceType picks the
 * service function name, so it should be set before the call.
 */
namespace Talrotro.FunctionBuilder.Services.DynamicParameter
{
    using Talrotro.FunctionBuilder.Common.Logging;
    using Talrotro.FunctionBuilder.Common.Tuples;
    using Talrotro.FunctionBuilder.Metadata.Elements;
    using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;
    using Talrotro.FunctionBuilder.Metadata.Enumerations;
    using Talrotro.FunctionBuilder.ParamsService;
    using Talrotro.Services.FxToolkitServices.Enumerations;
    using Unity;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using HostingAppEnum = Common.Enumerations.HostingAppEnum;
    using ParameterDataTypeEnum = Talrotro.FunctionBuilder.ParamsService.ParameterDataTypeEnum;

    public class DynamicParameterService : IDynamicParameterService
    {
        /// <summary>
        /// Upper bound in milliseconds (10 seconds) that GetDynamicParameters waits for the
        /// parameters service; if it elapses first, the function gets no dynamic parameters for
        /// that call.
        /// </summary>
        private const int SERVICE_TIMEOUT_MSEC = 10000;

        /// <summary>
        /// One lock for both per-Id dictionaries and the one-time prototype capture. Because it is
        /// held across the merge, concurrent requests also wait for each other's service call.
        /// </summary>
        private readonly object _syncObject = new object();

        /// <summary>
        /// Volatile so that the unlocked null check in GetPrototypeParameters sees the array once
        /// another thread has published it under the lock.
        /// </summary>
        private volatile IParameterMetadata[] _prototypeParameters;

        /// <summary>
        /// Merged parameter list per function Id. An entry is reused while no preceding parameter
        /// value is given, and replaced whenever one is.
        /// </summary>
        private readonly Dictionary<string, List<IParameterMetadata>> _functionIdMetadatas = new Dictionary<string, List<IParameterMetadata>>();

        /// <summary>
        /// This holds the static parameters per function Id as first given, since the merged list
        /// that replaces them keeps the dynamic object where an id is on both sides. It is read and
        /// written only under _syncObject.
        /// </summary>
        private readonly Dictionary<string, List<IParameterMetadata>> _functionIdStaticParameters = new Dictionary<string, List<IParameterMetadata>>();

        /// <summary>
        /// Parameter names returned by the service that are dropped for a given function Id; keys
        /// match case-insensitively, and IsStringMatch compares names case-insensitively. An entry
        /// with '*' drops every name starting with the text before the star, so "NEAR*" drops
        /// "NEARDATE" and "NearRate"; other entries must match the whole name.
        /// </summary>
        private static readonly Dictionary<string, string[]> FilterOutParametersByFunction = new Dictionary<string, string[]>(StringComparer.InvariantCultureIgnoreCase)
        {
            {
                "BFxForward", new[]
                {
                    "ASKOUTRIGHT", "BIDOUTRIGHT", "ASKPOINTS", "BIDPOINTS", "HOLIDAYTEXT", "CURVEID", "DAYS", "TENOR", "SETTLEMENTDATE"
                }
            },
            {
                "BFxCurve", new[]
                {
                    "ASKOUTRIGHT", "BIDOUTRIGHT", "ASKPOINTS", "BIDPOINTS", "HOLIDAYTEXT", "CURVEID", "DAYS", "TENOR", "SETTLEMENTDATE"
                }
            },
            {
                "BFxSwap", new[]
                {
                    "ASKOUTRIGHT", "BIDOUTRIGHT", "ASKPOINTS", "BIDPOINTS",  "HOLIDAYTEXT", "CURVEID",
                    "NEAR*", "FAR*"
                }
            },
            {
                "BFxImpliedForward", new[]
                {
                    "SOURCE", "GLOBALSETTINGS", "CURVEID", "FIELDS", "VERSION", "IMPLY", "TRADEVIEW",
                    "FORWARDDISPLAY", "TERMCURRENCYLONGTERMDAYCOUNTCONVENTION", "OUTPUT", "IMPLY"
                }
            },
            {
                "BFxImplied", new[]
                {
                    "SETTLEMENTDATE", "TENOR", "DAYS", "SOURCE", "GLOBALSETTINGS",
                    "CURVEID", "VERSION", "FXFAFIELDS", "TERMCURRENCYLONGTERMDAYCOUNTCONVENTION"
                }
            },
            {
                "BFxImpliedSwap", new[]
                {
                    "SOURCE", "GLOBALSETTINGS", "CURVEID", "FIELDS", "VERSION", "IMPLY", "TRADEVIEW", "FORWARDDISPLAY", "TERMCURRENCYLONGTERMDAYCOUNTCONVENTION", "OUTPUT"
                }
            }
        };

        // DI Container for Framework DI resolution
        [Dependency]
        public IUnityContainer Container { get; set; }

        /// <summary>
        /// Used only for the diagnostic lines about the "Output" dynamic parameter written during a
        /// merge.
        /// </summary>
        [Dependency]
        public IFbLogger Logger { get; set; }

        #region Public Methods

        /// <summary>
        /// Chooses the service function name for a BFX-prefixed function Id; GetBFxFunction falls
        /// back to FxForward for any value it does not map.
        /// </summary>
        public DynamicParameterServicesEnum DynamicParameterServiceType { get; set; }

        /// <summary>
        /// Fills functionMetadata.Parameters in place rather than returning a list. A non-null
        /// preceedingParameterValue forces a fresh fetch whose result replaces the cached list for
        /// the Id; null reuses the cached list when one exists.
        /// </summary>
        public void GetParameterMetadata(IFunctionMetadata functionMetadata, object preceedingParameterValue)
        {
            // Runs before GetFunctionParameters rewrites Parameters, so on the very first call it
            // sees the parameters as originally declared.
            GetPrototypeParameters(functionMetadata);
            GetFunctionParameters(functionMetadata, preceedingParameterValue);
        }


        #endregion

        #region Private Methods

        private void GetFunctionParameters(IFunctionMetadata functionMetadata, object preceedingParameterValue)
        {
            List<IParameterMetadata> updatedParameters;

            lock (_syncObject)
            {
                // A merge runs when a preceding value is given, because the service answer depends
                // on it, or when the Id has no cached list yet. Otherwise TryGetValue has already
                // set updatedParameters to the cached list.
                if (preceedingParameterValue != null || !_functionIdMetadatas.TryGetValue(functionMetadata.Id, out updatedParameters))
                {
                    updatedParameters = MergeStaticAndDynamicParameterInformation(functionMetadata, preceedingParameterValue);
                    // Remove then Add replaces an existing entry; Add alone would throw on a
                    // duplicate key.
                    if (_functionIdMetadatas.ContainsKey(functionMetadata.Id))
                    {
                        _functionIdMetadatas.Remove(functionMetadata.Id);
                    }
                    _functionIdMetadatas.Add(functionMetadata.Id, updatedParameters);
                }
            }

            // Done outside the lock. On the cached path this is what replaces the parameters,
            // since the merge's own Clear only runs when a new list is built.
            if (updatedParameters != null)
            {
                functionMetadata.Parameters.Clear();
                functionMetadata.Parameters.AddRange(updatedParameters);
            }
        }

        /// <summary>
        /// Merges the static parameters with the dynamic parameters; the static parameter attributes take priority
        /// in the case of an Id collision. Mandatory static parameters come first in their original order,
        /// followed by the remaining static and dynamic parameters ordered by name.
        /// </summary>
        private List<IParameterMetadata> MergeStaticAndDynamicParameterInformation(IFunctionMetadata functionMetadata, object preceedingParameterValue)
        {
            var result = new List<IParameterMetadata>();

            // The static parameters are copied on the first request for the function Id, because
            // functionMetadata.Parameters is cleared further down and then holds the merged list.
            List<IParameterMetadata> staticParmeters;
            if (!_functionIdStaticParameters.TryGetValue(functionMetadata.Id, out staticParmeters))
            {
                staticParmeters = new List<IParameterMetadata>(functionMetadata.Parameters.Where(p => !p.IsDynamic));
                _functionIdStaticParameters.Add(functionMetadata.Id, staticParmeters);
            }

            // ToList runs the deferred query once, so the ParameterMetadata objects changed below
            // are the same ones put into result; enumerating the query twice would build fresh
            // objects each time.
            List<IParameterMetadata> dynamicParameters = GetDynamicParameters(functionMetadata, preceedingParameterValue).ToList();

            // Diagnostic only: this block logs how the "Output" dynamic parameter (exact,
            // case-sensitive Id) and its first in-set constraint look, and leaves the merged list
            // unchanged. When the constraint exists but has no values, nothing is logged.
            var outputDynamicParameter = dynamicParameters.FirstOrDefault(pmd => pmd.Id == "Output");
            if (outputDynamicParameter != null)
            {
                Logger.GetLogger(this).Info("&&& Output metadata FOUND");

                IParameterAcceptanceTest parameterAcceptanceTest = outputDynamicParameter.AcceptanceTests.FirstOrDefault();
                if (parameterAcceptanceTest != null)
                {
                    ParameterValueConstraintByInSet<string> parameterValueConstraintByInSet = parameterAcceptanceTest.SourceParameterValueConstraints.OfType<ParameterValueConstraintByInSet<string>>().FirstOrDefault();
                    if (parameterValueConstraintByInSet != null)
                    {
                        if (parameterValueConstraintByInSet.Values.Any())
                        {
                            string values = string.Join(", ", parameterValueConstraintByInSet.Values.Select(pvcv => pvcv.DisplayName));
                            Logger.GetLogger(this).Info("&&& Output metadata values: [{0}]", values);
                        }
                    }
                    else
                    {
                        Logger.GetLogger(this).Info("&&& Output ParameterValueConstraintByInSet<string> MISSING");
                    }
                }
                else
                {
                    Logger.GetLogger(this).Info("&&& Output IParameterAcceptanceTest MISSING");
                }
            }
            else
            {
                Logger.GetLogger(this).Info("&&& Output metadata MISSING");
            }

            // build the final set parameters making sure the mandatory static parameters come first in the order they appear
            // then the other parameters sorted alphabetically afterwards
            List<string> parameterIdsInUpperCase = new List<string>();
            // Mandatory static Ids keep their declared order and are not sorted.
            parameterIdsInUpperCase.AddRange(staticParmeters.Where(p => p.IsMandatory).Select((p) => p.Id.ToUpper()));
            // The rest is the union of optional static Ids and all dynamic Ids, with duplicates
            // and Ids already added as mandatory removed, then sorted with the default string
            // comparer. For example, mandatory static "Currency", optional static "Date" and
            // dynamic "Tenor" and "date" give CURRENCY, DATE, TENOR.
            parameterIdsInUpperCase.AddRange(
                staticParmeters.Where(p => !p.IsMandatory).Select(p => p.Id.ToUpper())
                    .Concat(dynamicParameters.Select((dp) => dp.Id.ToUpper()))
                    .Distinct()                 
                    .Except(parameterIdsInUpperCase)
                    .OrderBy((pid) => pid));    //reduce total cost by filtering  what has already been added after Manadatory params

            // The loop below reads only the static snapshot and the dynamic list, so clearing here
            // loses nothing; GetFunctionParameters refills Parameters from the returned list.
            functionMetadata.Parameters.Clear();
            foreach (var parameterIdInUpperCase in parameterIdsInUpperCase)
            {
                // Lookups ignore case because the ordering list holds upper-cased Ids. If one side
                // holds two Ids differing only by case, the first match wins.
                IParameterMetadata staticParameter = staticParmeters.FirstOrDefault(p => p.Id.Equals(parameterIdInUpperCase, StringComparison.InvariantCultureIgnoreCase));
                IParameterMetadata dynamicParameter = dynamicParameters.FirstOrDefault(p => p.Id.Equals(parameterIdInUpperCase, StringComparison.InvariantCultureIgnoreCase));

                // On a collision the dynamic object is kept. ApplyPrototype and the four
                // assignments then give it the static side's mandatory flag, value count and data
                // types, while anything they do not touch stays as the service gave it. In the
                // example above, DATE yields the dynamic "date" object carrying the static "Date"
                // settings.
                if (staticParameter != null && dynamicParameter != null)
                {
                    dynamicParameter.ApplyPrototype(staticParameter);
                    dynamicParameter.IsMandatory = staticParameter.IsMandatory;
                    dynamicParameter.MaxValueCount = staticParameter.MaxValueCount;
                    dynamicParameter.BbParameterDataType = staticParameter.BbParameterDataType;
                    dynamicParameter.ValueType = staticParameter.ValueType;
                    result.Add(dynamicParameter);
                }
                else
                {
                    // An Id found on one side only is added as that side's object.
                    if (staticParameter != null)
                    {
                        result.Add(staticParameter);
                    }
                    else if (dynamicParameter != null)
                    {
                        result.Add(dynamicParameter);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the metadata of the parameters provided by the function parameters service, leaving out the filtered ones.
        /// </summary>
        private IEnumerable<IParameterMetadata> GetDynamicParameters(IFunctionMetadata functionMetadata, object preceedingParameterValue = null)
        {
            // An Id starting with BFX, in any case, is sent under the enum name from
            // GetBFxFunction, for example "FxForward", instead of its own Id; other Ids are sent
            // unchanged.
            string filterBFunction = (functionMetadata.Id.ToUpper().StartsWith("BFX"))
                ? GetBFxFunction().ToString() : functionMetadata.Id;

            // The same name both selects the service through the factory and is sent as the
            // function name in the request.
            var factory = FunctionParamsServiceFactory.Create(filterBFunction, this.Container);

            // Get the paramters directly from the parameters service
            Task<IEnumerable<FunctionParameter>> paramsAsyncTask = factory.PromiseGetFunctionParameters(filterBFunction, preceedingParameterValue == null ? null : preceedingParameterValue.ToString());

            // Starts empty so that, if the continuation has not run when the wait ends, the method
            // falls through to the empty result below.
            IEnumerable<FunctionParameter> parameters = new List<FunctionParameter>();
            // The blocking wait is on the continuation and is capped at SERVICE_TIMEOUT_MSEC. If
            // the service task faults, reading t.Result throws inside the continuation, and Wait
            // rethrows it as an AggregateException.
            paramsAsyncTask.ContinueWith(t =>
                {
                    parameters = t.Result;
                }).Wait(SERVICE_TIMEOUT_MSEC);
            
            // Build Metadata for (possible) dynamic parameters coming from the various services
            if (!parameters.Any())
            {
                return new IParameterMetadata[] { };
            }

            // Filter out parameters that have a duplicate we already have in our static definition file

            string[] filterList;
            // The filter is keyed by the caller's function Id, not by the name sent to the
            // service. An Id with no entry leaves filterList null, and nothing is filtered.
            FilterOutParametersByFunction.TryGetValue(functionMetadata.Id, out filterList);

            // a secondary filter, to take out what parameters we want to show based on the function that is invoked
            var applicableParameters = parameters
                .Where(p => filterList == null || !filterList.Any(fop => IsStringMatch(p.Name, fop)))
                .Select(p => new ParameterMetadata
                {
                    Id = p.Name,
                    IsDynamic = true,
                    ShortDescription = p.ShortDescription,
                    MaxValueCount = p.IsMultipleValue == true ? uint.MaxValue : 1,
                    AcceptanceTests = GetAcceptanceTests(p)
                });

            // Sorted by Id with the default comparer. The mapping above sets MaxValueCount to
            // uint.MaxValue only when IsMultipleValue is true; false or null gives 1. The query is
            // deferred, so filtering and mapping happen when the caller enumerates it.
            return applicableParameters.OfType<IParameterMetadata>().OrderBy((p) => p.Id);
        }

        /// <summary>
        /// Caches the prototype parameters, i.e. the parameters that follow the StartOfDynamicOptionalParameters marker parameter
        /// </summary>
        /// <param name="functionMetadata"></param>
        private void GetPrototypeParameters(IFunctionMetadata functionMetadata)
        {
            // Double-checked locking: only the first call ever sets the array, so the prototypes
            // come from whichever function is asked for first, and later calls return at once.
            if (_prototypeParameters == null)
            {
                lock (_syncObject)
                {
                    if (_prototypeParameters == null)
                    {
                        // The marker is found by exact, case-sensitive Id.
                        IParameterMetadata startOfDynamicOptionalParameters = functionMetadata.Parameters.FirstOrDefault(p => p.Id == "StartOfDynamicOptionalParameters");
                        // A marker at index 3 gives 4, so the entries from index 4 to the end are
                        // kept. No marker gives -1 and an empty array, which still counts as set,
                        // so the capture is never retried.
                        int lastStaticParameter = startOfDynamicOptionalParameters != null ? functionMetadata.Parameters.IndexOf(startOfDynamicOptionalParameters) + 1 : -1;
                        _prototypeParameters = lastStaticParameter < 0 ? new IParameterMetadata[0] : functionMetadata.Parameters.Skip(lastStaticParameter).ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Checks run in order: a non-empty value list wins over the data type, so an enumerated
        /// Boolean gets the list test. Data types other than Boolean and Date get null, meaning no
        /// acceptance tests. This overload takes the toolkit library's parameter type and data-type
        /// enum.
        /// </summary>
        private List<IParameterAcceptanceTest> GetAcceptanceTests(Talrotro.Services.FxToolkitServices.ParamsService.FxFunctionParameter fxFunctionParameter)
        {
            if (fxFunctionParameter.Values != null && fxFunctionParameter.Values.Any())
            {
                return GetAcceptanceTestsForEnumeratedValuesParameter(fxFunctionParameter);
            }

            if (fxFunctionParameter.ParameterDataType == Talrotro.Services.FxToolkitServices.Enumerations.ParameterDataTypeEnum.Boolean)
            {
                return GetAcceptanceTestsForBoolParameter();
            }

            if (fxFunctionParameter.ParameterDataType == Talrotro.Services.FxToolkitServices.Enumerations.ParameterDataTypeEnum.Date)
            {
                return GetAcceptanceTestsForDateParameter();
            }

            return null;
        }

        /// <summary>
        /// Same rules as the overload above, for FunctionParameter and its ParameterDataTypeEnum;
        /// this is the overload GetDynamicParameters calls.
        /// </summary>
        private List<IParameterAcceptanceTest> GetAcceptanceTests(FunctionParameter fxFunctionParameter)
        {
            if (fxFunctionParameter.Values != null && fxFunctionParameter.Values.Any())
            {
                return GetAcceptanceTestsForEnumeratedValuesParameter(fxFunctionParameter);
            }

            if (fxFunctionParameter.ParameterDataType == ParameterDataTypeEnum.Boolean)
            {
                return GetAcceptanceTestsForBoolParameter();
            }

            if (fxFunctionParameter.ParameterDataType == ParameterDataTypeEnum.Date)
            {
                return GetAcceptanceTestsForDateParameter();
            }

            return null;
        }

        /// <summary>
        /// Builds a single test "T1" whose in-set constraint holds the service values sorted by
        /// Name, each member built from Name and Description. Values sharing a Name are all kept.
        /// </summary>
        private List<IParameterAcceptanceTest> GetAcceptanceTestsForEnumeratedValuesParameter(FunctionParameter fxFunctionParameter)
        {
            var result = new List<IParameterAcceptanceTest>();

            result.Add(new ParameterAcceptanceTest
            {
                Id = "T1",
                Name = "value must be in the list",
                SourceParameterValueConstraints = new List<IParameterValueConstraintAbstract>
                {
                    new ParameterValueConstraintByInSet<string> {Values = fxFunctionParameter.Values.OrderBy(fpv => fpv.Name).Select(fpv => new ParameterValueMember<string>(fpv.Name, fpv.Description)).ToList<IParameterValueMember<string>>()}
                }
            });

            return result;
        }

        /// <summary>
        /// Same construction as the FunctionParameter overload, reading the toolkit type's Values.
        /// </summary>
        private List<IParameterAcceptanceTest> GetAcceptanceTestsForEnumeratedValuesParameter(Talrotro.Services.FxToolkitServices.ParamsService.FxFunctionParameter fxFunctionParameter)
        {
            var result = new List<IParameterAcceptanceTest>();

            result.Add(new ParameterAcceptanceTest
            {
                Id = "T1",
                Name = "value must be in the list",
                SourceParameterValueConstraints = new List<IParameterValueConstraintAbstract>
                {
                    new ParameterValueConstraintByInSet<string> {Values = fxFunctionParameter.Values.OrderBy(fpv => fpv.Name).Select(fpv => new ParameterValueMember<string>(fpv.Name, fpv.Description)).ToList<IParameterValueMember<string>>()}
                }
            });

            return result;
        }

        //
        // Define Bool Acceptance Tests to follow the behaviour established for the 
        // other, statically-declared Function Builder built-in functions.
        // i.e. The user can input 'True' or 'False' as a Generic Parameter property value.
        //
        private List<IParameterAcceptanceTest> GetAcceptanceTestsForBoolParameter()
        {
            // The single "T1" test holds exactly two members, True and False, each given a
            // one-element array, "T" or "F", in line with the "or a synonym" in the test name.
            var result = new List<IParameterAcceptanceTest>();

            result.Add(new ParameterAcceptanceTest
            {
                Id = "T1",
                Name = "value must be 'True' or 'False' or a synonym",
                SourceParameterValueConstraints = new List<IParameterValueConstraintAbstract>
                {
                    new ParameterValueConstraintByInSet<String>
                    {
                        Values = 
                        new List<IParameterValueMember<string>>
                        {
                            new ParameterValueMember<string>("True", new [] {"T"}, "True"),
                            new ParameterValueMember<string>("False", new[] {"F"}, "False"),
                        },
                    },
                }
            });

            return result;
        }


        //
        // Define Date Acceptance Tests to follow the behaviour established for the 
        // other, statically-declared Function Builder built-in functions.
        // i.e. The user can choose the (localized) label for Pick from Calendar, 
        //      Type a Date, Today, Yesterday etc. as a 
        //      Generic Parameter property value.
        //
        private List<IParameterAcceptanceTest> GetAcceptanceTestsForDateParameter()
        {
            var result = new List<IParameterAcceptanceTest>();

            result.Add(new ParameterAcceptanceTest
            {
                Id = "T1",
                Name = "Date List Items",
                SourceParameterValueConstraints = new List<IParameterValueConstraintAbstract>
                {
                    new ParameterValueConstraintByAnthing<string>
                    {
                        // Eight members. The first six carry an Action; only Today and Yesterday
                        // have descriptions. The two formula members carry no Action but an
                        // AltValue with IsValueLiteral set, and list HostingAppEnum.Tsox in
                        // AppExclusions.
                        Values = new List<ParameterValueMember<string>>
                        {
                            new ParameterValueMember<string>("Pick from Calendar", string.Empty)
                            {
                                Action = KeyDescriptionActionEnum.PickFromCalendar,
                            },
                            new ParameterValueMember<string>("Type a Date", string.Empty)
                            {
                                Action = KeyDescriptionActionEnum.TypeADate,
                            },
                            new ParameterValueMember<string>("A Calendar or Fiscal Period", string.Empty)
                            {
                                Action = KeyDescriptionActionEnum.ExpandableTree,
                            },
                            new ParameterValueMember<string>("Relative to End Date", string.Empty)
                            {
                                Action = KeyDescriptionActionEnum.RelativeToEndDate,
                            },
                            new ParameterValueMember<string>("Today", "A literal string of today's date.")
                            {
                                Action = KeyDescriptionActionEnum.Today,
                            },
                            new ParameterValueMember<string>("Yesterday", "A literal string of yesterday's date.")
                            {
                                Action = KeyDescriptionActionEnum.Yesterday,
                            },
                            new ParameterValueMember<string>("Today Formula", "A formula for today's date.")
                            {
                                AltValue = "BToday()",
                                IsValueLiteral = true,
                                AppExclusions = new[] {HostingAppEnum.Tsox}
                            },
                            new ParameterValueMember<string>("Yesterday Formula", "A formula for yesterday's date.")
                            {
                                AltValue = "BToday()-1",
                                IsValueLiteral = true,
                                AppExclusions = new[] {HostingAppEnum.Tsox}
                            }
                        }
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// Maps DynamicParameterServiceType to the service's function enum. FxImpliedMid is the
        /// only case whose enum name differs from its own.
        /// </summary>
        private Talrotro.Services.FxToolkitServices.Enumerations.BFxFunctionEnum GetBFxFunction()
        {
            switch (DynamicParameterServiceType)
            {
                case DynamicParameterServicesEnum.FxImpliedMid:
                {
                    return BFxFunctionEnum.FxImplied;
                }
                case DynamicParameterServicesEnum.FxForward:
                {
                    return BFxFunctionEnum.FxForward;
                }
                case DynamicParameterServicesEnum.FxCurve:
                {
                    return BFxFunctionEnum.FxCurve;
                }
                case DynamicParameterServicesEnum.FxImpliedForward:
                {
                    return BFxFunctionEnum.FxImpliedForward;
                }
                case DynamicParameterServicesEnum.FxSwap:
                {
                    return BFxFunctionEnum.FxSwap;
                }
                case DynamicParameterServicesEnum.FxImpliedSwap:
                {
                    return BFxFunctionEnum.FxImpliedSwap;
                }
                // Any value not listed above, including values added to the enum later, falls back
                // to FxForward.
                default:
                    return BFxFunctionEnum.FxForward;
            }
        }

        private bool IsStringMatch(string parameterName, string filterString)
        {
            int filterIndex = filterString.IndexOf('*');
            if (filterIndex < 0) //no filter
            {
                return string.Equals(parameterName, filterString, StringComparison.InvariantCultureIgnoreCase);
            }
            // Text after the first '*' is ignored: "NEAR*" matches "NEARDATE", "A*B" behaves like
            // "A*", and a lone "*" leaves an empty prefix that matches every name.
            string filter = filterString.Substring(0, filterIndex);
            return parameterName.StartsWith(filter, StringComparison.InvariantCultureIgnoreCase);
        }
        #endregion
    }
}
