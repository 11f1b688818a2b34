/*
 * Extension helpers on DataTable and string. zToHTML renders a table as a single HTML string: a
 * header row of column names, then one row per data row, with every name and value HTML-encoded.
 * ToEnum parses a string into an enum member, ignoring case.
 */
using System;
using System.Data;
using System.Net;
namespace BOL
{
    public static class BUS
    {
        public static string zToHTML(this System.Data.DataTable dtInput)
        {
            string HTML = " <table border=" + 1 + " cellpadding=" + 0 + " cellspacing=" + 0 + " style = 'width:100%;text-align: center;'>" +
                 "<tr style='background-color: antiquewhite;'>";

            //Create Heading with Column Byname
            for (int ColumnIndex = 0; ColumnIndex < dtInput.Columns.Count; ColumnIndex++)
                HTML = HTML + "<td style = 'padding:5px;'><b>" + WebUtility.HtmlEncode(dtInput.Columns[ColumnIndex].ColumnName) + "</b></td>";

            HTML = HTML + "</tr>";
            for (int RowIndex = 0; RowIndex < dtInput.Rows.Count; RowIndex++)
            {
                    HTML = HTML + "<tr>";

                for (int ColumnIndex = 0; ColumnIndex < dtInput.Columns.Count; ColumnIndex++)
                {
                    // Any column whose name contains "amount" in any case, such as "TotalAmount",
                    // is right-aligned; all other columns are left-aligned.
                    string alignment = dtInput.Columns[ColumnIndex].ColumnName.ToUpper().Contains("AMOUNT") ? "right;" : "left;";
                    HTML = HTML + "<td style = 'padding:5px;text-align:" + alignment + "'>" + WebUtility.HtmlEncode(dtInput.Rows[RowIndex][ColumnIndex]?.ToString()) + "</td>";
                }
                HTML = HTML + "</tr>";
            }

            HTML = HTML + "</table>";

            return HTML;
        }


        public static T ToEnum<T>(this string value)
    {
            // Case is ignored, so "active" matches a member named Active; a name that matches no
            // member makes Enum.Parse throw.
            return (T)Enum.Parse(typeof(T), value, true);
        }
    }
}
