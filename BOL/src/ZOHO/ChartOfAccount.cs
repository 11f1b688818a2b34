/*
 * Holds one account's id, name, type and parent_account_id, all as strings, with organization and
 * error strings. account_type is free text and is checked against no list here.
 */
namespace BOL.ZOHO
{
    public class ChartOfAccount
    {
        public string ErrorMessage { get; set; }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string account_id { get; set; }
        public string account_name { get; set; }
        public string account_type { get; set; }
        public string parent_account_id { get; set; }
        public string ModuleName = "chartofaccounts";
        public string ObjectName = "chart_of_account";
    }
}
