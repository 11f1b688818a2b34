/*
 * Flattens objects into a DataTable by reflection, with one column per public property, named by a
 * prefix plus the property name. Every column name seen is appended to the newline-separated Tags
 * string. Custom field lists become one "CF_" column per labelled field, and address properties
 * are expanded into sub-columns. Date-like values are rewritten as dd-MM-yyyy, and a few named
 * columns get special formatting. ListToDatatable adds a row before each ObjToDatatable call, and
 * ObjToDatatable always writes into the table's last row.
 */
using BOL;
using BOL.ZOHO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Utility;

namespace BOL
{
    public static partial class ZU
    {
        /// <summary>
        /// Returns the lstvalues of the first field whose label equals FildName. With no match or a
        /// null list, the thrown exception is swallowed and an empty list is returned.
        /// </summary>
        public static List<string> GetCustomFildlstValue(List<CustomField> lstCustomFields, string FildName)
        {
            try
            {
                return lstCustomFields.Where(o => (o.label == FildName)).ToList()[0].lstvalues;
            }
            catch { }
            return new List<string>();
        }

        /// <summary>
        /// Sets the value on the first field matched by label or placeholder, otherwise appends a
        /// new field. A null list is replaced by a new one, so callers must use the returned list.
        /// </summary>
        public static List<CustomField> SetCustomFieldValue(List<CustomField> lstCustomFields, string FieldName, string FieldValue)
        {
            if (lstCustomFields == null)
                lstCustomFields = new List<CustomField>();
            List<CustomField> lstobjfild = lstCustomFields.Where(o => (o.label == FieldName || o.placeholder == FieldName)).ToList();
            if (lstobjfild.Count > 0)
            {
                lstobjfild[0].value = FieldValue;
            }
            else
            {
                // A name starting with "cf_" in any case is stored as the placeholder with a null
                // label, so "CF_po" becomes placeholder "CF_po". Any other name becomes the label
                // with a null placeholder.
                lstCustomFields.Add(new CustomField { label = FieldName.ToLower().StartsWith("cf_") ? null : FieldName, placeholder = FieldName.ToLower().StartsWith("cf_") ? FieldName : null, value = FieldValue });
            }
            return lstCustomFields;
        }

        /// <summary>
        /// Columns are created lazily as properties are met. A column first seen on a later object
        /// leaves earlier rows holding DBNull. Tags grows for every object, so names repeat once
        /// per item.
        /// </summary>
        public static DataTable ListToDatatable<T>(List<T> lstInput, string Prefix, ref string Tags)
        {
            DataTable dt = new DataTable();
            for (int n = 0; n < lstInput.Count; n++)
            {
                // The row is added first so the table is never empty, and ObjToDatatable therefore
                // fills this row instead of adding its own.
                dt.Rows.Add();
                ObjToDatatable(lstInput[n], Prefix, ref dt, ref Tags);
            }
            return dt;
        }

        /// <summary>
        /// Each property is wrapped in its own try, so a failing property is skipped while the rest
        /// are still written. A failure outside the loop, such as a null objInput, ends the call
        /// silently.
        /// </summary>
        public static void ObjToDatatable(Object objInput, string Prefix, ref DataTable dtInput, ref string Tags)
        {
            try
            {
                if (dtInput.Rows.Count == 0)
                    dtInput.Rows.Add();
                foreach (var item in objInput.GetType().GetProperties())
                {
                    try
                    {
                        Object value = item.GetValue(objInput, null);
                        string strcolName = Prefix + item.Name;
                        // The name is added to Tags even when the value is null and no column gets
                        // created.
                        Tags += strcolName + "\n";
                        if (value != null) //our check,if object is null then this will handle
                        {
                            // Any property whose name contains "custom_fields" is cast to
                            // List<CustomField>. If it is another type the cast throws, and the
                            // property is skipped.
                            if (item.Name.ToLower().Contains("custom_fields"))
                            {
                                foreach (CustomField cfitem in (List<CustomField>)value)
                                {
                                    if (cfitem.label != "")
                                    {
                                        string Labelcol = Prefix + "CF_" + cfitem.label.ReplaceSpecialCharacterForCFLable();
                                        if (!dtInput.Columns.Contains(Labelcol))
                                        {
                                            Tags += Labelcol + "\n";
                                            dtInput.Columns.Add(Labelcol, typeof(String));
                                        }
                                        else
                                        {
                                            // The label column already exists. With only one row,
                                            // the repeat goes to an alternate column that includes
                                            // the property name, so the first value is kept. With
                                            // several rows, the existing column is reused for the
                                            // current record.
                                            if (dtInput.Rows.Count == 1)//if only one record call
                                            {
                                                Labelcol = (Prefix + "_" + item.Name + "_CF_" + cfitem.label.ReplaceSpecialCharacterForCFLable()); // Set new columns name for Multiple record only 
                                                if (!dtInput.Columns.Contains(Labelcol))
                                                {
                                                    Tags += Labelcol + "\n";
                                                    dtInput.Columns.Add(Labelcol, typeof(String));
                                                }
                                            }
                                        }
                                        // The formatted value is preferred, and the raw value is
                                        // used when it is null or empty.
                                        dtInput.Rows[dtInput.Rows.Count - 1][Labelcol] = cfitem.value_formatted.zIsNullOrEmpty()?cfitem.value:cfitem.value_formatted;
                                    }
                                }
                            }
                            else
                            {
                                // Convert date format into dd-MM-yyyy from yyyy-MM-dd
                                if (value.GetType() == typeof(DateTime) || (strcolName.ToLower().Contains("date") && value.ToString().Contains("-")))
                                {
                                    // Parsing failure throws, which skips this property through
                                    // the inner catch.
                                    value = Convert.ToDateTime(value).ToString("dd-MM-yyyy");
                                }

                                // The column type comes from the first value's runtime type. After
                                // date conversion that type is string.
                                if (!dtInput.Columns.Contains(strcolName)) dtInput.Columns.Add(strcolName, value.GetType());
                                // Newlines become <br> so multi-line terms and descriptions keep
                                // their breaks in HTML-style output.
                                if (strcolName == "Bill_terms" || strcolName.EndsWith("_Item_description"))
                                    dtInput.Rows[dtInput.Rows.Count - 1][strcolName] = value == null ? "" : value.ToString().Replace("\n", "<br>");
                                else if (strcolName == "Inv_place_of_supply" || strcolName == "DC_place_of_supply" || strcolName == "Bill_source_of_supply")
                                {
                                    eGSTState objState;
                                    // The TryParse result is ignored, so an unparsable value
                                    // leaves objState at its default of 0. The cell gets
                                    // "description [code]", and the description and numeric code
                                    // are also split into _state and _code columns.
                                    Enum.TryParse((value == null ? "" : value.ToString()), out objState);
                                    dtInput.Rows[dtInput.Rows.Count - 1][strcolName] = BU.GetDescription(objState) + " [" + ((int)objState).ToString() + "]";
                                    if (!dtInput.Columns.Contains(strcolName + "_state")) dtInput.Columns.Add(strcolName + "_state");
                                    if (!dtInput.Columns.Contains(strcolName + "_code")) dtInput.Columns.Add(strcolName + "_code");
                                    dtInput.Rows[dtInput.Rows.Count - 1][strcolName + "_state"] = BU.GetDescription(objState);
                                    dtInput.Rows[dtInput.Rows.Count - 1][strcolName + "_code"] = ((int)objState).ToString();
                                }
                                else if (strcolName == "Bill_Item_item_order")
                                    dtInput.Rows[dtInput.Rows.Count - 1][strcolName] = value == null ? "" : (Validation.zToIntVal(value)+1).ToString();
                                else if (value.GetType() == typeof(List<LineItem>))
                                {
                                    // Line-item lists are not written to their own cell. They are
                                    // passed to SetTotalQuantity with the same prefix, table and
                                    // Tags.
                                    SetTotalQuantity((List<LineItem>)value, Prefix, ref dtInput, ref Tags);
                                }
                                else if(value.GetType() == typeof(ZOHO.Address))
                                {
                                    // Address is expanded one level into columns named
                                    // column_SubProperty. Its own column was already added above
                                    // but is left unset.
                                    foreach (var item1 in value.GetType().GetProperties())
                                    {
                                        Object value1 = item1.GetValue(value, null);
                                        string strcolName1 = strcolName + "_" + item1.Name;
                                        Tags += strcolName1 + "\n";
                                        if (value1 != null)
                                        {
                                            if (value1.GetType() == typeof(DateTime) || (strcolName1.ToLower().Contains("date") && value1.ToString().Contains("-")))
                                            {
                                                value1 = Convert.ToDateTime(value1).ToString("dd-MM-yyyy");
                                            }
                                            if (!dtInput.Columns.Contains(strcolName1)) dtInput.Columns.Add(strcolName1, value1.GetType());
                                            dtInput.Rows[dtInput.Rows.Count - 1][strcolName1] = value1 == null ? "" : value1;
                                        }
                                    }
                                }
                                else
                                    dtInput.Rows[dtInput.Rows.Count - 1][strcolName] = value == null ? "" : value;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message is kept only in a local, so the error is dropped and the
                        // loop moves to the next property.
                        string strmsg = ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                string strmsg = ex.Message;
            }
        }
    }
}
