namespace Talrotro.FunctionBuilder.Metadata.Enumerations
{
    /// <summary>
    /// Which function of the remote parameters service a dynamic parameter service asks.
    /// </summary>
    public enum DynamicParameterServicesEnum
    {
        FxForward,
        FxCurve,
        FxImpliedMid,
        FxImpliedForward,
        FxSwap,
        FxImpliedSwap
    }
}
