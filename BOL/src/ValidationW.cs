/*
 * The WebForms side of Utility.Validation: each check or conversion runs on a TextBox's Text or a
 * list control's SelectedValue.
 */
using System.Web.UI.WebControls;
using Utility;

namespace BOL.ValidationW
{
    /// <summary>
    /// Every method reads the control's current Text, or a list control's SelectedValue, and
    /// returns the result of the same-named Utility.Validation method unchanged. A null control
    /// throws NullReferenceException before any check runs.
    /// </summary>
    public static class ValidationW
    {
        public static bool zIsDate(TextBox txtInput)
        {
            return Validation.zIsDate(txtInput.Text);
        }
        public static bool zIsDecimal(TextBox txtInput)
        {
            // Defaults AllowNegative to false, so a text such as "-5" gets whatever
            // Validation.zIsDecimal returns when negatives are not allowed.
            return zIsDecimal(txtInput, false);
        }
        public static bool zIsDecimal(TextBox txtInput, bool AllowNegative)
        {
            return Validation.zIsDecimal(txtInput.Text, AllowNegative);
        }
        public static bool zIsEmail(TextBox txtInput)
        {
            return Validation.zIsEmail(txtInput.Text);
        }
        public static bool zIsMobile(TextBox txtInput)
        {
            return Validation.zIsMobile(txtInput.Text);
        }
        public static bool zIsNumber(TextBox txtInput)
        {
            return Validation.zIsNumber(txtInput.Text);
        }
        public static bool zIsURL(TextBox txtInput)
        {
            return Validation.zIsURL(txtInput.Text);
        }
        public static decimal? zToDecimal(TextBox txtInput)
        {
            return Validation.zToDecimal(txtInput.Text);
        }
        public static int? zToInt(TextBox txtInput)
        {
            return Validation.zToInt(txtInput.Text);
        }
        /// <summary>
        /// Converts the selected item's Value, not its display text, so a list that shows names but
        /// stores numeric values still yields the number.
        /// </summary>
        public static int? zToInt(ListControl ddlInput)
        {
            return Validation.zToInt(ddlInput.SelectedValue);
        }
    }
}
