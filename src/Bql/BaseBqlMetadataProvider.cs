using System;
using System.Linq;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.ExtensionMethods;
using Talrotro.FunctionBuilder.Metadata.BQL;

namespace Talrotro.FunctionBuilder.Services.Bql
{
    /// <summary>
    /// Shared post-processing applied to metadata from either the bundle or the file.
    /// </summary>
    public abstract class BaseBqlMetadataProvider
    {
        /// <summary>
        /// Mnemonics compared ignoring case. Only fields whose type is already Date are affected.
        /// </summary>
        private static readonly string[] DateFieldsThatPermitRelativeDate = new[]
        {
            "MATURITY"
        };

        /// <summary>
        /// Changes the given metadata in place and returns the same instance. Null passes through
        /// unchanged.
        /// </summary>
        protected BqlMetadata AddLocalExtensionsToMetadata(BqlMetadata metadata)
        {
            // Only the metadata object is null-checked. A null Fields collection would throw here.
            if (metadata != null)
            {
                // Hack:=> Global/backend bql metadata treats dates that permit 'relative dates' as simple dates, and hence
                // we need to fix the metadata locally to recognize that these dates would permit relative dates. Eg, maturity.

                metadata.Fields.Where(f => f.BqlFieldDataType == BqlFieldDataTypeEnum.Date &&
                                           DateFieldsThatPermitRelativeDate.Contains(f.Mnemonic, StringComparer.InvariantCultureIgnoreCase)).
                    ForEach(f =>
                    {
                        // After this, a "maturity" Date field is typed RelativeDate, so downstream
                        // code treats it as permitting relative dates.
                        f.BqlFieldDataType = BqlFieldDataTypeEnum.RelativeDate;
                    });
            }
            return metadata;
        }
    }
}
