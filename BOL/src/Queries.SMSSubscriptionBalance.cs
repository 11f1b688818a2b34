/*
 * Adds @SMSDeduction to UsedSMS for one subscription in a single UPDATE statement.
 */
using System.Web;

namespace BOL
{
    public partial class Queries
    {
        public static string qry_Custom_Update_SMSSubscription_Balance()
        {
            return @"
UPDATE SMSSubscription
	SET
		UsedSMS = UsedSMS + @SMSDeduction
	WHERE
		SMSSubscriptionId = @SMSSubscriptionId
";
        }
    }
}
