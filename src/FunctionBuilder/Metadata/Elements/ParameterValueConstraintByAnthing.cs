using System.Collections.Generic;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Elements
{
    /// <summary>
    /// Any value is accepted; Values are only offered as choices.
    /// </summary>
    public class ParameterValueConstraintByAnthing<T> : IParameterValueConstraintAbstract
    {
        public IEnumerable<IParameterValueMember<T>> Values { get; set; }
    }
}
