/*
 * Holds the function definitions given to the constructor, in their order, and sets the list only
 * there.
 */
using System.Collections.Generic;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Elements
{
    public class FunctionBuilderMetadata : IFunctionBuilderMetadata
    {
        public FunctionBuilderMetadata(params IFunctionMetadata[] functions)
        {
            Functions = functions;
        }

        public IEnumerable<IFunctionMetadata> Functions { get; private set; }
    }
}
