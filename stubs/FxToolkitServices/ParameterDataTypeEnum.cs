// Stand-in for the remote FX function-parameters service (Talrotro.Services.FxToolkitServices):
// the data type of a parameter.
namespace Talrotro.Services.FxToolkitServices.Enumerations
{
    public enum ParameterDataTypeEnum
    {
        String,
        Double,
        Boolean,
        Date
    }
}
