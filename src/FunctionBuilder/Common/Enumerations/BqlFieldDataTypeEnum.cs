namespace Talrotro.FunctionBuilder.Common.Enumerations
{
    /// <summary>
    /// The data type of a BQL field, as the metadata names it.
    /// </summary>
    public enum BqlFieldDataTypeEnum
    {
        Invalid,
        String,
        Double,
        Int,
        Long,
        Number,
        Boolean,
        Date,
        RelativeDate
    }
}
