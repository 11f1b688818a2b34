/*
 * Flattens a JSON object into the last row of a DataTable. A column is added for each leaf key the
 * first time it appears, and each new column name plus a newline is appended to Tags. Nested
 * objects recurse with underscore-joined prefixes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

namespace BOL
{
    public static partial class ZU
    {
        /// <summary>
        /// convert dyamic dictionary object to datatable
        /// </summary>
        /// <param name="dynInput"></param>
        /// <param name="Prefix"></param>
        /// <param name="dtInput"></param>
        /// <param name="Tags"></param>
        public static void DynamicToDatatable(string dynInput, string Prefix, ref DataTable dtInput, ref string Tags)
        {
            try
            {
                // Values always go into the last row. An empty table gets one row first, and in a
                // non-empty table the last row is filled or overwritten.
                if (dtInput.Rows.Count == 0) dtInput.Rows.Add();
                Dictionary<string, dynamic> dyn = JU.zDeserializeJSON<Dictionary<string, dynamic>>(dynInput);
                foreach (string s in dyn.Keys)
                {
                    try
                    {
                        // Null values and values with empty text are skipped and create no column.
                        if (dyn[s] != null && !string.IsNullOrEmpty(dyn[s].ToString()))
                        {
                            string propName = Prefix + s;
                            var value = dyn[s];
                            var type = value.GetType();
                            // Nested dictionaries are re-serialized and flattened by recursion.
                            // Example: Prefix "x_" and key "a" holding {"b":1} produce column
                            // "x_a_b".
                            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                            {
                                DynamicToDatatable(JU.zSerializeJSON(value), propName + "_", ref dtInput, ref Tags);
                            }
                            else
                            {
                                // DateTime values become dd-MM-yyyy strings. So does text
                                // containing a hyphen under a key whose name contains "date" in
                                // any case.
                                if (type == typeof(DateTime) || (propName.ToLower().Contains("date") && value.ToString().Contains("-")))
                                {
                                    value = Convert.ToDateTime(value).ToString("dd-MM-yyyy");
                                }
                                if (!dtInput.Columns.Contains(propName))
                                {
                                    Tags += propName + "\n";
                                    // The column's type comes from the first value stored under
                                    // that name.
                                    dtInput.Columns.Add(propName, value.GetType());
                                }
                                dtInput.Rows[dtInput.Rows.Count - 1][propName] = value;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing key is dropped so the remaining keys still get written.
                        var exMessage = ex.Message;
                    }
                }
            }
            catch (Exception e)
            {
                var error = e.Message;
                // Errors outside the key loop, such as JSON that won't deserialize, are rethrown
                // to the caller.
                throw;
            }
        }
    }
}
