/*
 * Integer keys for named settings, grouped in bands: general keys at 3, 4 and 11, SMS settings at
 * 101 to 106 with no member at 105, report, email and barcode settings at 201 to 213, RFQ settings
 * at 301 and 302, and WASendingSpeed at 401.
 */
namespace BOL
{
    public enum eNameValue
    {
        ForgotPasswordSMSText = 3,
        OTPValidMinute = 4,
        ServerDBVersion = 11,
        SMSAPIKey = 101,
        SMSUsername = 102,
        SMSPassword = 103,
        SMSSenderID = 104,
        StaticSMSStatus = 106,
        ReportFont = 201,
        PageHeaderFontSize = 202,
        ReportFontSize = 203,
        EmailFromEmailId = 204,
        EmailFromEmailIdPassword = 205,
        EmailFromUserName = 206,
        EmailFromHost = 207,
        EmailFromPort = 208,
        EmailFromUseSSL = 209,
        EmailFromCC = 210,
        EmailFromBCC = 211,
        BarcodeWidth = 212,
        BarcodeHeight = 213,
        RFQTermsAndCondition = 301,
        RFQPrefix = 302,
        WASendingSpeed = 401,

    }
}
