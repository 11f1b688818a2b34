/*
 * Returns the highest SerialNo among SMSGroupDetailMaster rows that match the optional filters. A
 * NULL parameter skips its filter, and @eStatusNot leaves out one status. When no rows match,
 * SerialNo is NULL.
 */
using System.Web;

namespace BOL
{
    public partial class Queries
    {
        public static string qry_GetMaxSMSGroupDetailMasterSerialNo()
        {
            return @"
SELECT MAX(SerialNo) as SerialNo

From SMSGroupDetailMaster
Where 
	(@ClientId		    IS NULL OR SMSGroupDetailMaster.ClientId	        = @ClientId)
AND	(@SMSMemberGroupId	IS NULL OR SMSGroupDetailMaster.SMSMemberGroupId	= @SMSMemberGroupId)

AND	(@eStatus			IS NULL OR SMSGroupDetailMaster.eStatus		    = @eStatus)
AND	(@eStatusNot		IS NULL OR SMSGroupDetailMaster.eStatus		    <> @eStatusNot)
RETURN
";
        }
    }
}
