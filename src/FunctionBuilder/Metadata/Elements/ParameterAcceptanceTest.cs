/*
 * An identified, named acceptance test whose constraint list has a setter and stays null until one
 * is assigned.
 */
using System.Collections.Generic;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Elements
{
    public class ParameterAcceptanceTest : IParameterAcceptanceTest
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public List<IParameterValueConstraintAbstract> SourceParameterValueConstraints { get; set; }
    }
}
