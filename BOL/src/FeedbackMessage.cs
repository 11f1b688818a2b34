/*
 * Fixed user-facing message texts exposed as static read-only properties, plus one formatter for a
 * missing record id.
 */
using System.Linq;
namespace BOL
{
    public class FeedbackMessage
    {
        /// <summary>
        /// Suffix reused by ErrorMsg and FailedToLoadDataMsg; editing it changes both messages.
        /// </summary>
        public static string ContactFenvadorICT => "contact Fabrikam Helpdesk.";
        /// <summary>
        /// Several texts end with a trailing space, which keeps any text appended after them
        /// separated.
        /// </summary>
        public static string OperationFailedMsg => "Operation Failed, Please try again. ";
        public static string InsuficientAmountToWithdrawMsg => "This Account doesn't have enough amount to withdraw, please check his balance! ";
        public static string InsuficientAmountToTransferMsg => "This Account doesn't have enough amount to transfer from, please check his balance! ";
        public static string ZeroWithdrawalMsg => "You can't make zero amount withdrawal, please check amount! ";
        public static string ZeroDepositMsg => "You can't deposit zero amount, please check amount! ";
        public static string ZeroTransferMsg => "This can't make zero amount transfer, please check your inputs! ";
        public static string JournalAlreadyClosedMsg => "Sorry, this journal already closed by someone!";
        public static string SuccessMsg => "Record Successfully Saved. ";
        /// <summary>
        /// Expression-bodied, so the concatenation runs on each read and gives "An error occured,
        /// please " followed by the ContactFenvadorICT text.
        /// </summary>
        public static string ErrorMsg => "An error occured, please " + ContactFenvadorICT;
        public static string FailedToLoadDataMsg => "Error : Failed to load Data, please try again or " + ContactFenvadorICT;
        public static string failedDeleteMsg => "Delete Operation Failed, please try Again Later.";
        public static string InvalidUser => "Invalid user, Please enter a valid username and password!";
        public static string LoginFailed => "Login Failed! ";
        public static string InvalidUsername => "Invalid Username";
        public static string InvalidPassword => "Invalid Password";
        public static string AccessDeniedForPage => "Access Denied, You are not permitted to access this page, please contact administration.";
        public static string AdminPrevillagesNeeded => "Access Denied, you need admin previleges in order to access this page.";
        /// <summary>
        /// Formats the id into the text; for id 42 it returns "Error !.. Record with this id: 42
        /// doesnt exists". It takes an int, so long ids must be cast first.
        /// </summary>
        public static string recordDoesntExist(int id) { return string.Format("Error !.. Record with this id: {0} doesnt exists", id.ToString()); }
        public static string DisabledUser => "Access Denied, Your Account Has Been Disabled!, please contact your administration Office.";
    }
}
