namespace Talrotro.FunctionBuilder.ParamsService
{
    /// <summary>
    /// The data type of a function parameter served by the parameters service.
    /// </summary>
    public enum ParameterDataTypeEnum
    {
        String,
        Double,
        Boolean,
        Date
    }
}
