namespace Talrotro.FunctionBuilder.Common.Enumerations
{
    /// <summary>
    /// The kind of chain a BQL field belongs to, as the "ChainType" setting names it.
    /// </summary>
    public enum ChainTypeEnum
    {
        Undefined,
        SyndicatedBankLoans,
        Bonds,
        Options,
        MunicipalBonds,
        MortgageBackedSecurities,
        PreferredSecurities,
        Equities
    }
}
