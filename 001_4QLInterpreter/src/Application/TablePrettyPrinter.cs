using FourQLInterpreter.Reasoning;
using System;
using System.Linq;

namespace FourQLInterpreter.Application
{
    class TablePrettyPrinter
    {
        static int tableWidth = 77;

        public static void PrintLine()
        {
            Console.WriteLine(new string('-', tableWidth));
        }

        /// <summary>
        /// Split every column into cells of equal size and align the value in, so the visualisation will be nice
        /// </summary>
        /// <param name="columns">Column of a table that contains variables names, or logic values</param>
        public static void PrintRow(params string[] columns)
        {
            // Example with 3 columns: (77 - 3) / 3 = 24 characters per cell, and the row is 1 + 3
            // * 25 = 76 wide. Zero columns would divide by zero.
            int width = (tableWidth - columns.Length) / columns.Length;
            string row = "|";

            foreach (string column in columns)
            {
                row += AlignCentre(column, width) + "|";
            }
            Console.WriteLine(row);
        }

        public static string AlignCentre(string text, int width)
        {
            // Overlong text keeps width - 3 characters plus "...". For width 24 and 30 characters,
            // that gives 21 characters plus "...".
            text = text.Length > width ? text.Substring(0, width - 3) + "..." : text;

            if (string.IsNullOrEmpty(text))
            {
                return new string(' ', width);
            }
            else
            {
                // Example with width 24 and 9 characters: PadRight(24 - 7) then PadLeft(24) gives
                // 7 spaces left and 8 right. An odd remainder puts the extra space on the right.
                return text.PadRight(width - (width - text.Length) / 2).PadLeft(width);
            }
        }

        /// <summary>
        /// Prints result of user's query
        /// </summary>
        /// <param name="result">Result of user's query</param>
        public static void PrintResult(Result result)
        {
            var headers = result.ColumnHeaders.Select(header => header.Name).ToList();
            // Always adds a column, so PrintRow never gets zero columns.
            headers.Add("Logic value");

            PrintLine();
            PrintRow(headers.ToArray());
            PrintLine();
            // A double line separates the header from the rows.
            PrintLine();

            foreach (var row in result.Rows) { //row <=> tuple
                var data = row.Values.Select(cell => cell.Value.ToString()).ToList();
                data.Add(row.Value.ToString());

                PrintRow(data.ToArray());
                PrintLine();
            }
        }
    }
}
