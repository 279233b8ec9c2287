/*
 * Contract for obtaining a BqlMetadata instance.
 */
using Talrotro.FunctionBuilder.Metadata.BQL;

namespace Talrotro.FunctionBuilder.Services.Bql
{
    public interface IBqlMetadataProvider
    {
        BqlMetadata GetBqlMetadata();
    }
}
