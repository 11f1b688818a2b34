/*
 * Declares @TotalRecord and sets it to the row count of TableName, which is pasted into the SQL as
 * given.
 */
using System.Web;

namespace BOL
{
    public partial class Queries
    {
        static string AddTotalRecord(string TableName)
        {
            return @"
DECLARE @TotalRecord INT = 0;
SELECT @TotalRecord = COUNT(1) FROM " + TableName;
        }
    }
}
