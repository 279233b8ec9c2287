using System.Collections.Generic;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Data.Interfaces
{
    /// <summary>
    /// A function being edited: the values of its parameters and the parameter being edited.
    /// </summary>
    public interface IFunctionData
    {
        Dictionary<IParameterMetadata, IParameterData> Parameters { get; }

        IParameterMetadata CurrentParameter { get; }

        /// <summary>
        /// What the user has typed so far for the current parameter.
        /// </summary>
        object CurrentParameterValue { get; }

        /// <summary>
        /// The values of the function's Security parameter, in order.
        /// </summary>
        IEnumerable<string> GetSecurities();
    }
}
