using Talrotro.FunctionBuilder.Common.Parsers;

namespace Talrotro.FunctionBuilder.Metadata.Parsers
{
    /// <summary>
    /// An external value reference is a cell reference or range.
    /// </summary>
    public class ExternalValueReferenceParser : IExternalValueReferenceParser
    {
        private readonly ExcelRefAndRangeParser _refAndRangeParser = new ExcelRefAndRangeParser();

        public bool GetIsExternalValueReference(string text)
        {
            return _refAndRangeParser.GetIsRefOrRange(text);
        }
    }
}
