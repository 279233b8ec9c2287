namespace Talrotro.FunctionBuilder.ParamsService
{
    /// <summary>
    /// One value of a parameter's value list.
    /// </summary>
    public class FunctionParameterValue
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
