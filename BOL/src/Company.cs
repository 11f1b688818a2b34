/*
 * Company settings whose name and decimal point count start with default values, so a new Company,
 * such as the one each User builds, is already filled in.
 */
using System;
namespace BOL
{
    public class Company
    {
        public Int32 CompanyID { get; set; }
        private string _companyName = "Contoso Trading";
        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }
        /// <summary>
        /// Starts at 2 unless a caller sets it.
        /// </summary>
        private int _decimalPoint = 2;
        public int DecimalPoint
        {
            get { return _decimalPoint; }
            set { _decimalPoint = value; }
        }
    }
}
