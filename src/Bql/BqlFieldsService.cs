using Talrotro.FunctionBuilder.Common.Interfaces;
using System.Linq;
using Talrotro.FunctionBuilder.Metadata.BQL;

namespace Talrotro.FunctionBuilder.Services.Bql
{
    /// <summary>
    /// Field search service whose metadata is cut down to the fields a user may pick.
    /// </summary>
    public class BqlFieldsService : BaseBqlFieldsService, ISearchService
    {
        /// <summary>
        /// Ids of fields tagged "CR" that are still allowed. Any other "CR" field is dropped unless
        /// it is also tagged "DataNext".
        /// </summary>
        private static readonly string[] PermittedCrFields = new string[]
            {"DS215","PR005","PR006","PR007","PR008","DS275","RR902"};

        /// <summary>
        /// Builds a filtered copy of the shared metadata. Parameters and parameter groups are
        /// passed through unchanged.
        /// </summary>
        protected override BqlMetadata GetFunctionSpecificBqlMetadata()
        {
            var bqlMetadata = BqlMetadataProvider.GetBqlMetadata();
            // Remove fields that are not valid

            var retVal = new BqlMetadata()
            {
                Parameters = bqlMetadata.Parameters,
                ParameterGroups = bqlMetadata.ParameterGroups
            };

            // Fields with a null Id or null Saos are dropped first, so the Contains checks never
            // see null. The result is a lazy query over the source fields.
            retVal.Fields =
                bqlMetadata.Fields.Where(f => f.Id != null && f.Saos != null).Where(f => f.Saos.Contains("DataNext")||
                                                           (f.Saos.Contains("CR") && 
                                                            PermittedCrFields.Contains(f.Id)
                                                           ) 
                                                          );

            // *** MarketCap exception ***
            // BQL enhancement: FilteredFields is a special field that we do not want user to know
            //  so we remove it from display and replace it with MARKET_CAP to make it more clearer 
            //  for users
            var filterFieldsField =
                retVal.Fields.FirstOrDefault(f => f.Id == "filteredFields");
            // Renaming changes the field object that the provider's cached metadata also holds.
            // Because Fields is re-evaluated on each enumeration, a later filter pass no longer
            // finds "filteredFields".
            if (filterFieldsField != null)
                filterFieldsField.Id = "MARKET_CAP";
            // ***

            return retVal;
        }
    }
}
