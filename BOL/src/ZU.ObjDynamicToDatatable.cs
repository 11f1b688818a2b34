/*
 * Flattens one JSON object into the last row of a DataTable so its values can fill a template.
 * Each scalar property becomes a column named Prefix + key. A nested object is flattened into the
 * same row with "key_" added to the prefix. An array is flattened element by element into a
 * separate table, which is handed to AddListDetail with a "##key##" placeholder. Tags collects
 * every column name the first time it is added, and HTML is only passed through to AddListDetail.
 * Failures are caught per property and for the whole call, so bad input leaves the row partly
 * filled and raises nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.Mail;
using System.Linq.Expressions;
using System.Collections.Concurrent;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using System.Dynamic;
using static BOL.BU;
using System.Runtime.CompilerServices;

namespace BOL
{
    public static partial class ZU
    {
        #region qResultEntity

        public static void objDynamicToDatatable(string dynInput, string Prefix, ref string HTML, ref DataTable dtInput, ref string Tags, bool IsAppendRow = false)
        {
            try
            {
                // Values are always written to the last row. A row is added only when the table is
                // empty or the caller asks for a new one. The nested-object call below keeps the
                // default false, so its fields land on the row already being filled.
                if (dtInput.Rows.Count == 0 || IsAppendRow) dtInput.Rows.Add();
                Dictionary<string, dynamic> myData = JU.zDeserializeJSON<Dictionary<string, dynamic>>(dynInput);

                foreach (string pd in myData.Keys)
                {
                    try
                    {
                        if (myData[pd] != null && !string.IsNullOrEmpty(myData[pd].ToString()))
                        {
                            string pKey = Prefix + pd;
                            dynamic myObj = myData[pd];
                            // Depending on how the JSON was deserialized, an array can arrive as
                            // either ArrayList or JArray, so both types are checked.
                            if (myObj.GetType() == typeof(System.Collections.ArrayList) || myObj.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                            {
                                DataTable tbl2 = new DataTable();
                                foreach (object i in myObj)
                                {
                                    // Each element gets its own empty table, so the recursive call
                                    // adds exactly one row to it.
                                    DataTable dt = new DataTable();
                                    objDynamicToDatatable(JU.zSerializeJSON(i), pKey + "_", ref HTML, ref dt, ref Tags);
                                    try
                                    {
                                        // MissingSchemaAction.Add widens tbl2 with any columns
                                        // that this element has and earlier elements lacked. If
                                        // the merge throws, for example on a column type conflict,
                                        // the element's values are appended by position instead.
                                        // If that also fails, the element is dropped.
                                        tbl2.Merge(dt, true, MissingSchemaAction.Add);
                                    }
                                    catch (Exception Ecp)
                                    {
                                        string ms = Ecp.Message;
                                        try
                                        {
                                            tbl2.Rows.Add(dt.Rows[0].ItemArray);
                                        }
                                        catch (Exception Ecp2)
                                        {
                                            string ms2 = Ecp2.Message;
                                        }
                                    }
                                }
                                // Example: with Prefix "" and key "items", the list columns are
                                // named "items_…" and the placeholder is "##items##".
                                AddListDetail(tbl2, pKey + "_", "##" + pKey + "##", ref HTML, ref Tags);
                            }
                            else if (myObj.GetType().IsGenericType && myObj.GetType().GetGenericTypeDefinition() == typeof(Dictionary<,>))
                            {
                                // Example: key "address" holding {"city": …} produces the column
                                // "address_city" on the current row of dtInput.
                                objDynamicToDatatable(JU.zSerializeJSON(myObj), pKey + "_", ref HTML, ref dtInput, ref Tags);
                            }
                            else
                            {
                                // Any value whose key contains a T (in either case) and whose text
                                // contains "-", "+" and ":" is treated as a date-time. It gets two
                                // extra string columns, key_Date and key_Time. The value itself is
                                // also replaced by its CS.ddMMyyyyHHmmtt text before being stored
                                // under the plain key below.
                                if (pKey.ToUpper().Contains("T") && myObj.ToString().Contains("-") && myObj.ToString().Contains("+") && myObj.ToString().Contains(":"))
                                {
                                    myObj = Convert.ToDateTime(myObj).ToString(CS.ddMMyyyyHHmmtt);
                                    if (!dtInput.Columns.Contains(pKey + "_Date"))
                                    {
                                        Tags += pKey + "_Date\n";
                                        dtInput.Columns.Add(pKey + "_Date", myObj.GetType());
                                    }
                                    dtInput.Rows[dtInput.Rows.Count - 1][pKey + "_Date"] = Convert.ToDateTime(myObj).ToString(CS.ddMMyyyy);

                                    if (!dtInput.Columns.Contains(pKey + "_Time"))
                                    {
                                        Tags += pKey + "_Time\n";
                                        dtInput.Columns.Add(pKey + "_Time", myObj.GetType());
                                    }
                                    dtInput.Rows[dtInput.Rows.Count - 1][pKey + "_Time"] = Convert.ToDateTime(myObj).ToString(CS.hhmmtt);
                                }
                                // A 10-character value that splits on "-" into three non-empty
                                // parts is parsed as a date and stored in CS.ddMMyyyy form.
                                if (myObj.ToString().Length == 10 && myObj.ToString().Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries).Length == 3)
                                {
                                    myObj = Convert.ToDateTime(myObj).ToString(CS.ddMMyyyy);
                                }
                                // The column type is fixed by the first value seen for that key.
                                // If a later value cannot be stored in that type, the assignment
                                // throws, and the catch below skips only that key. Any key
                                // containing "custom_fields" is always typed as string.
                                if (!dtInput.Columns.Contains(pKey))
                                {
                                    Tags += pKey + "\n";
                                    if (pKey.ToLower().Contains("custom_fields")) dtInput.Columns.Add(pKey, typeof(string));
                                    else dtInput.Columns.Add(pKey,  myObj.GetType());
                                }

                                // Decimal values are normalised through GetFixDecimalPoint. If
                                // that fails, the raw value is stored instead.
                                if (IsDecimalColumn(myObj.GetType()))
                                {
                                    try
                                    {
                                        dtInput.Rows[dtInput.Rows.Count - 1][pKey] = BU.GetFixDecimalPoint(myObj.ToString());
                                    }
                                    catch (Exception Ecp)
                                    {
                                        dtInput.Rows[dtInput.Rows.Count - 1][pKey] = myObj;
                                    }
                                }
                                else
                                {
                                    dtInput.Rows[dtInput.Rows.Count - 1][pKey] = myObj;
                                }
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        // Per-property failures are swallowed so that the remaining keys are still
                        // processed.
                        string imsg = ex1.InnerException != null ? ex1.InnerException.Message : ex1.Message;
                    }
                }
            }
            catch (Exception ex2)
            {
                string imsg = ex2.InnerException != null ? ex2.InnerException.Message : ex2.Message;
            }
        }
        #endregion
    }
}
