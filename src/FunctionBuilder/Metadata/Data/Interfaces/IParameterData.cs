using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.Metadata.Data.Interfaces
{
    /// <summary>
    /// The values entered for one parameter.
    /// </summary>
    public interface IParameterData
    {
        IEnumerable<IParameterValueData> Values { get; }

        /// <summary>
        /// The first value's text; false when there is no value.
        /// </summary>
        bool TryGetStringValue(out string value);
    }
}
