/*
 * Fills an HTML template with one repeated row per data row, picks contact phone numbers with a
 * country code, records short-link entries, and turns analytics report JSON into a DataTable. The
 * members are independent helpers. The single-number GetMobileNumber overload delegates to the
 * list overload with IsAllContact false.
 */
using BOL.ZOHO;
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace BOL
{
    public static partial class ZU
    {
        /// <summary>
        /// The row template is the text between the first and second trTag. Each data row gets a
        /// copy of it with ##&lt;Prefix&gt;SrNo## set to a 1-based counter and its ## column tags
        /// filled by BU.ReplaceHashTag. For "A&lt;tr&gt;R&lt;tr&gt;B" and two rows the result is
        /// "A"+R1+R2+"B". With no rows the template collapses to nothing. With fewer than two
        /// markers, HTML is left unchanged.
        /// </summary>
        public static void AddListDetail(System.Data.DataTable dtInput, string Prefix, string trTag, ref string HTML, ref string Tags)
        {
            string[] arr = HTML.Split(new string[] { trTag }, StringSplitOptions.None);
            if (arr.Length > 1)
            {
                string trHTM = arr[1];
                int SrNo = 1;
                string Rows = "";
                foreach (System.Data.DataRow dr in dtInput.Rows)
                {
                    string rowHTM = trHTM;
                    rowHTM = rowHTM.Replace("##" + Prefix + "SrNo##", SrNo.ToString());
                    BU.ReplaceHashTag(dr, ref rowHTM, "##");
                    Rows += rowHTM;
                    SrNo++;
                }
                HTML = HTML.Replace(trHTM, Rows);
                HTML = HTML.Replace(trTag, "");
            }
        }

        public static bool IsDecimalColumn(Type DataType)
        {
            return DataType == typeof(decimal);
        }
        /// <summary>
        /// Returns the first number found, or an empty string when no contact has one.
        /// </summary>
        public static string GetMobileNumber(List<ContactPerson> lstContactPerson, string OrgId, string CountryCode = "91")
        {
            List<string> lstMobile = GetMobileNumber(lstContactPerson, OrgId, false, CountryCode);
            if (lstMobile.Count > 0)
                return lstMobile[0];
            return "";
        }
        /// <summary>
        /// Mobile is tried before phone for each contact, and the loop stops after the first hit
        /// unless IsAllContact is true. An exception leaves the list holding whatever numbers were
        /// collected before it.
        /// </summary>
        public static List<string> GetMobileNumber(List<ContactPerson> lstContactPerson, string OrgId, bool IsAllContact, string CountryCode)
        {
            // One organisation id forces 971. For any other organisation a missing code falls back
            // to 91.
            if (OrgId == "681092130")
                CountryCode = "971";
            else if (Validation.zIsNullOrEmpty(CountryCode))
                CountryCode = "91";
            List<string> returnMobile = new List<string>();
            try
            {
                // Sorting puts true before false, so primary contacts are tried first. Only the
                // local variable is reassigned, so the caller's list keeps its order.
                lstContactPerson = lstContactPerson.OrderByDescending(o => o.is_primary_contact).ToList();
                foreach (ContactPerson conPer in lstContactPerson)
                {
                    string Mobile = BU.GetMobileNumberWithCode(conPer.mobile, CountryCode);
                    if (Validation.zIsNullOrEmpty(Mobile))
                        Mobile = BU.GetMobileNumberWithCode(conPer.phone, CountryCode);
                    if (!Validation.zIsNullOrEmpty(Mobile))
                    {
                        returnMobile.Add(Mobile);
                        if (!IsAllContact)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {

            }
            return returnMobile;
        }


        /// <summary>
        /// Upserts the short-link record keyed on FileShortCode = ModuleId, storing ModuleNumber in
        /// FileName and the target URL in FileExtention. UploadTime is set only when a new row is
        /// inserted.
        /// </summary>
        public static void GenerateMinifyURL(int ClientId, string ModuleId, string ModuleNumber, string ModuleURL)
        {
            var smsFile = new SMSFiles
            {
                ClientId = ClientId,
                FileName = ModuleNumber,
                FileShortCode = ModuleId,
                FileExtention = ModuleURL,
                FileType = (int)eFileType.URL,
                eStatus = (int)eStatus.Active,
                ViewCount = 0
            };
            var lstfile = DX.SelectList<SMSFiles>(new SMSFiles { FileShortCode = ModuleId });
            if (lstfile.Count > 0)
            {
                smsFile.FilesId = lstfile[0].FilesId;
                DX.Update(smsFile);
            }
            else
            {
                smsFile.UploadTime = IndianDateTime.Now;
                DX.Insert(smsFile);
            }
        }
        /// <summary>
        /// Deserializes the JSON returned by SelectZAV2JSon straight into a DataTable with
        /// Newtonsoft.Json.
        /// </summary>
        public static System.Data.DataTable SelectZAV2(int ClientId, string WorkspaceId, string ReportViewId, string Criteria, string ZAOrgId,eZAModuleName ZAModuleName = eZAModuleName.reportdata)
        {
            String str = SelectZAV2JSon(ClientId, WorkspaceId, ReportViewId, Criteria, ZAOrgId, ZAModuleName, 0);
            var dt = (System.Data.DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(str, typeof(System.Data.DataTable));
            return dt;
        }
    }
}
