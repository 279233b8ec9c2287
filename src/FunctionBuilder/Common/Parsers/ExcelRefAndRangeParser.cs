using System.Text.RegularExpressions;

namespace Talrotro.FunctionBuilder.Common.Parsers
{
    /// <summary>
    /// Tells whether a text is an A1-style cell reference or range: B12, $B$12, B12:C14,
    /// Sheet1!B12 or 'My Sheet'!$B$12:$C$14. Columns run from A to XFD and rows from 1 to 1048576.
    /// </summary>
    public class ExcelRefAndRangeParser
    {
        private const string CELL = @"\$?([A-Za-z]{1,3})\$?([0-9]{1,7})";

        private static readonly Regex RefOrRange =
            new Regex(@"^(?:(?:'[^']+'|[A-Za-z0-9_.]+)!)?" + CELL + "(?::" + CELL + ")?$");

        public bool GetIsRefOrRange(string text)
        {
            var match = RefOrRange.Match(text == null ? string.Empty : text.Trim());

            if (!match.Success)
            {
                return false;
            }

            return IsCell(match.Groups[1].Value, match.Groups[2].Value) &&
                   (!match.Groups[3].Success || IsCell(match.Groups[3].Value, match.Groups[4].Value));
        }

        private static bool IsCell(string column, string row)
        {
            var rowNumber = int.Parse(row);

            return rowNumber >= 1 && rowNumber <= 1048576 &&
                   (column.Length < 3 || string.CompareOrdinal(column.ToUpperInvariant(), "XFD") <= 0);
        }
    }
}
