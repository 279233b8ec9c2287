// Stand-in for the remote FX function-parameters service (Talrotro.Services.FxToolkitServices):
// the functions it serves parameters for.
namespace Talrotro.Services.FxToolkitServices.Enumerations
{
    public enum BFxFunctionEnum
    {
        FxForward,
        FxCurve,
        FxImplied,
        FxImpliedForward,
        FxSwap,
        FxImpliedSwap
    }
}
