/*
 * The signed-in user of this process, set by api/auth/login and read by the sync jobs.
 */
namespace ZBtoTally.Api.Session
{
    public static class SyncSession
    {
        public static int ClientId { get; set; }
        public static string LoginEmail { get; set; }
        public static string LicenseOrgId { get; set; }
    }
}
