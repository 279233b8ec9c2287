using System;

namespace Talrotro.FunctionBuilder.Metadata.Interfaces
{
    /// <summary>
    /// A set lookup in the Begin/End pattern: End takes what Begin returned.
    /// </summary>
    public interface IAsyncService<TFunctionData, TAdditionalInfo, TResult>
    {
        IAsyncResult BeginGetValuesOfSet(TFunctionData functionData, TAdditionalInfo additionalInfo);

        TResult EndGetValuesOfSet(IAsyncResult asyncResult);
    }
}
