/*
 * A settable parameter definition that allows one value unless MaxValueCount is raised.
 * ApplyPrototype overlays a prototype's description and tests on it.
 */
using System;
using System.Collections.Generic;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Elements
{
    public class ParameterMetadata : IParameterMetadata
    {
        public string Id { get; set; }

        public string ShortDescription { get; set; }

        public bool IsDynamic { get; set; }

        public bool IsMandatory { get; set; }

        public uint MaxValueCount { get; set; } = 1;

        public string BbParameterDataType { get; set; }

        public Type ValueType { get; set; }

        public List<IParameterAcceptanceTest> AcceptanceTests { get; set; }

        public void ApplyPrototype(IParameterMetadata prototype)
        {
            // A null or empty prototype description keeps the current one.
            if (!string.IsNullOrEmpty(prototype.ShortDescription))
            {
                ShortDescription = prototype.ShortDescription;
            }

            // The test list is shared with the prototype, not copied, so changes made through
            // either one show in both.
            if (prototype.AcceptanceTests != null)
            {
                AcceptanceTests = prototype.AcceptanceTests;
            }
        }
    }
}
