using System.Collections.Generic;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Elements
{
    /// <summary>
    /// The value must be one of Values (or a synonym of one).
    /// </summary>
    public class ParameterValueConstraintByInSet<T> : IParameterValueConstraintAbstract
    {
        public IEnumerable<IParameterValueMember<T>> Values { get; set; }
    }
}
