/*
 * Holds the plain result and transfer objects exchanged with the Zoho, WhatsApp and e-way bill
 * parts of the program, plus one log model that extends the WhatsApp message table with read-only
 * columns. Most constructors set strings to string.Empty and lists to new instances, so callers
 * can append to or compare them without a null check. Success is a string on every one of these
 * types, not a bool. Properties without an initializer, such as ClientId, keep their default of
 * null.
 */
using System;
using System.Collections.Generic;

namespace BOL
{
    /// <summary>
    /// Result object for a client and the organizations fetched for it. It implements IModel even
    /// though it carries no ModelProperty tags.
    /// </summary>
    public class ZOHOAppComm : IModel
    {
        public ZOHOAppComm()
        {
            this.Success = string.Empty;
            this.Message = string.Empty;
            // Created empty here, so a caller can Add organizations straight away.
            this.lstOrganization = new List<ZOHOOrganizationAPI>();
        }
        public string Success { get; set; }
        public string Message { get; set; }
        public int? ClientId { get; set; }
        public string ClientName { get; set; }
        public string MobileNo { get; set; }
        public string Email { get; set; }
        public string AuthToken { get; set; }
        public List<ZOHOOrganizationAPI> lstOrganization { get; set; }
    }
    /// <summary>
    /// Status and message pair. Unlike its neighbours it does not implement IModel.
    /// </summary>
    public class ZohoValidation
    {
        public ZohoValidation()
        {
            status = string.Empty;
            message = string.Empty;
        }
        public string status { get; set; }
        public string message { get; set; }
    }
    public class ZOHOBOLComm
    {
        public ZOHOBOLComm()
        {
            // The chained assignment sets all four strings to string.Empty in one statement.
            Message = AuthToken = AccessToken = Success = string.Empty;
            // A fresh ZohoOrganization is created here, so objZohoOrganization is never null on a
            // new instance.
            objZohoOrganization = new ZohoOrganization();
            IsUpdateZtoTallyApp = false;
        }
        public string Success { get; set; }
        public string Message { get; set; }
        public string AuthToken { get; set; }
        public string AccessToken { get; set; }
        public ZohoOrganization objZohoOrganization { get; set; }
        public Boolean IsUpdateZtoTallyApp { get; set; }
    }

    public class ZohoWhatsAppComm
    {
        public ZohoWhatsAppComm()
        {
            this.Success = this.Message = string.Empty;
            TotalPendingMsg = 0;
            // Slow is the default speed. Callers must set another eWASendingSpeed value explicitly
            // if they want one.
            this.WASendingSpeed = eWASendingSpeed.Slow;
            // Three separate lists are created, so the send data and the log entries never share a
            // list instance.
            this.lstWASendData = new List<ZohoWhatsAppMsgLog>();
            this.lstZBWhatsAppLog = new List<ZohoWhatsAppMsgLog>();
            this.lstClient = new List<Client>();
        }
        public string Success { get; set; }
        public string Message { get; set; }
        public Int32 TotalPendingMsg { get; set; }
        public eWASendingSpeed WASendingSpeed { get; set; }
        public List<ZohoWhatsAppMsgLog> lstWASendData { get; set; }
        public List<ZohoWhatsAppMsgLog> lstZBWhatsAppLog { get; set; }
        public List<Client> lstClient { get; set; }
    }
    /// <summary>
    /// Adds to the inherited WhatsApp message columns the fields that are tagged select only. These
    /// include paging values such as RowIndex and TotalRecord and preformatted display strings.
    /// </summary>
    public class ZohoWhatsAppMsgLog : ZohoWhatsAppMsg
    {
        /// <summary>
        /// Tagged select alone, unlike the inherited columns, which also list insert, delete and
        /// update.
        /// </summary>
        [ModelProperty("RowIndex", "select")]
        public int? RowIndex { get; set; }

        [ModelProperty("TotalRecord", "select")]
        public int? TotalRecord { get; set; }

        [ModelProperty("InsertTimeFormatted", "select")]
        public string InsertTimeFormatted { get; set; }

        [ModelProperty("LastUpdateTimeFormatted", "select")]
        public string LastUpdateTimeFormatted { get; set; }

        [ModelProperty("SentTimeFormatted", "select")]
        public string SentTimeFormatted { get; set; }

        [ModelProperty("ScheduleTimeFormatted", "select")]
        public string ScheduleTimeFormatted { get; set; }

        [ModelProperty("ModuleFormatted", "select")]
        public string ModuleFormatted { get; set; }

        [ModelProperty("StatusFormatted", "select")]
        public string StatusFormatted { get; set; }

        [ModelProperty("TotalFiles", "select")]
        public int? TotalFiles { get; set; }
    }
    public class ZohoeWayBillAppComm
    {
        public ZohoeWayBillAppComm()
        {
            this.Success = Message = string.Empty;
        }
        public string Success { get; set; }
        public string Message { get; set; }
    }
    public class ZOHOOrganizationAPI : IModel
    {
        /// <summary>
        /// Empty constructor: OrganizationId and OrganizationName remain null until they are set.
        /// </summary>
        public ZOHOOrganizationAPI()
        {

        }
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
    }
}
