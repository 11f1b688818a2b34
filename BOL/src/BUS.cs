using System;
using System.Data;
using System.Net;
namespace BOL
{
    public static class BUS
    {
        public static string zToHTML(this System.Data.DataTable dtInput)
        {
            string 返回_字串 = " <table border=" + 1 + " cellpadding=" + 0 + " cellspacing=" + 0 + " style = 'width:100%;text-align: center;'>" +
                 "<tr style='background-color: antiquewhite;'>";

            //Create Heading with Column Byname
            for (int 匯入_索引 = 0; 匯入_索引 < dtInput.Columns.Count; 匯入_索引++)
                返回_字串 = 返回_字串 + "<td style = 'padding:5px;'><b>" + WebUtility.HtmlEncode(dtInput.Columns[匯入_索引].ColumnName) + "</b></td>";

            返回_字串 = 返回_字串 + "</tr>";
            for (int 匯入_索引 = 0; 匯入_索引 < dtInput.Rows.Count; 匯入_索引++)
            {
                    返回_字串 = 返回_字串 + "<tr>";

                for (int 匯入_欄位 = 0; 匯入_欄位 < dtInput.Columns.Count; 匯入_欄位++)
                {
                    string alignment = dtInput.Columns[匯入_欄位].ColumnName.ToUpper().Contains("AMOUNT") ? "right;" : "left;";
                    返回_字串 = 返回_字串 + "<td style = 'padding:5px;text-align:" + alignment + "'>" + WebUtility.HtmlEncode(dtInput.Rows[匯入_索引][匯入_欄位]?.ToString()) + "</td>";
                }
                返回_字串 = 返回_字串 + "</tr>";
            }

            返回_字串 = 返回_字串 + "</table>";

            return 返回_字串;
        }


        public static T ToEnum<T>(this string value)
    {
            return (T)Enum.Parse(typeof(T), value, true);
        }
    }
}
