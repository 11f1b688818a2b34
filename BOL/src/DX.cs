/*
 * Maps model objects to SQL Server statements by reflection and runs them through DBHelper, and
 * wraps SMS subscription saves with audit logging. GetSQLQuery reads the class-level
 * ModelAttribute for the table name and each property's ModelPropertyAttribute for the column name
 * and role. From these it emits parameterized INSERT, UPDATE, DELETE, SELECT or COUNT text, and
 * every parameter name ends with the element's 1-based position. Insert, Update, Delete, Select
 * and SelectCount pass that text to DBHelper, and the SelectList overloads turn result rows back
 * into new model instances matched by column name. ExeSP, ExeQuery and ExeNonQuery instead take a
 * stored procedure name or query text and bind parameters from same-named properties. The SMS
 * methods read the stored row before saving so they can log what changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using BOL;

namespace BOL
{
    /// <summary>
    /// Extension methods hang off object, so any model instance, or a list of them, can call
    /// Insert, Select and the rest. The SQL builders need types marked with ModelAttribute and
    /// ModelPropertyAttribute.
    /// </summary>
    public static class DX
    {
        /// <summary>
        /// Inserts the subscription, then queues a log row that records the assigned SMS count
        /// against the id Insert returned, and returns that id.
        /// </summary>
        public static int InsertSMSSubscription(this SMSSubscription objSMSSubscription, int? AssignSMS)
        {
            int RetValue = objSMSSubscription.Insert();
            // InsertAsync starts the log write on its own thread, so this method returns before
            // the log row exists and never sees its errors.
            new SMSSubscriptionLog() { SMSSubscriptionId = RetValue, Remark = "Assign Balance", AssignSMS = AssignSMS, eOperation = (int)eOperation.Insert, InsertClientId = objSMSSubscription.InsertClientId, LogDate = IndianDateTime.Now }.InsertAsync();
            return RetValue;
        }
        /// <summary>
        /// Updates a subscription and, when MaxSMS, EndDate or the supplied payment values differ
        /// from what is stored, queues one log row whose Remark lists every difference. Returns 0
        /// without updating anything when no row has this SMSSubscriptionId. The payment detail
        /// argument is only compared, not saved. It must be non-null whenever the subscription has
        /// payment rows.
        /// </summary>
        public static int UpdateSMSSubscription(this SMSSubscription obj, SMSSubscriptionPaymentDetail SMSSubscriptionPaymentDetail, int? AssignSMS)
        {
            int RetValue = 0;
            // The stored row is read before obj.Update runs; reading it afterwards would return
            // the new values, and no change could be detected.
            List<SMSSubscription> list = new SMSSubscription() { SMSSubscriptionId = obj.SMSSubscriptionId }.SelectList<SMSSubscription>();
            if (list.Count > 0)
            {
                SMSSubscription oldObj = list[0];
                RetValue = obj.Update();
                bool IsChangeFound = false;
                string Remark = string.Empty;
                // A null field on obj is left out of the UPDATE, because null properties are
                // skipped, so only fields that are set and differ count as changes. Example:
                // stored MaxSMS 100 and new MaxSMS 200 append "Change MaxSMS, Old MaxSMS : 100,
                // New MaxSMS : 200, ".
                if (obj.MaxSMS.HasValue && obj.MaxSMS != oldObj.MaxSMS)
                {
                    IsChangeFound = true;
                    Remark += "Change MaxSMS, Old MaxSMS : " + oldObj.MaxSMS + ", New MaxSMS : " + obj.MaxSMS + ", ";
                }
                if (obj.EndDate.HasValue && obj.EndDate != oldObj.EndDate)
                {
                    IsChangeFound = true;
                    Remark += "Change End Date, Old End Date : " + oldObj.EndDate + ", New End Date : " + obj.EndDate + ", ";
                }

                // Compares against the first payment row returned for the subscription. With
                // several rows, which one comes first depends on the order the query returns them
                // in.
                List<SMSSubscriptionPaymentDetail> obPay = new SMSSubscriptionPaymentDetail() { SMSSubscriptionId = obj.SMSSubscriptionId }.SelectList<SMSSubscriptionPaymentDetail>();
                if (obPay.Count > 0)
                {
                    SMSSubscriptionPaymentDetail oldPayObj = obPay[0];
                    if (SMSSubscriptionPaymentDetail.SMSRate.HasValue && SMSSubscriptionPaymentDetail.SMSRate != oldPayObj.SMSRate)
                    {
                        IsChangeFound = true;
                        Remark += "Change SMSRate, Old SMSRate : " + oldPayObj.SMSRate + ", New SMSRate : " + SMSSubscriptionPaymentDetail.SMSRate + ", ";
                    }
                    if (SMSSubscriptionPaymentDetail.IsTaxAdded.HasValue && SMSSubscriptionPaymentDetail.IsTaxAdded != oldPayObj.IsTaxAdded)
                    {
                        IsChangeFound = true;
                        Remark += "Change TaxAdded, Old TaxAdded : " + oldPayObj.IsTaxAdded + ", New TaxAdded : " + SMSSubscriptionPaymentDetail.IsTaxAdded + ", ";
                    }

                    if (SMSSubscriptionPaymentDetail.SubscriptionAmount.HasValue && SMSSubscriptionPaymentDetail.SubscriptionAmount != oldPayObj.SubscriptionAmount)
                    {
                        IsChangeFound = true;
                        Remark += "Change SubscriptionAmount, Old SubscriptionAmount : " + oldPayObj.SubscriptionAmount + ", New SubscriptionAmount : " + SMSSubscriptionPaymentDetail.SubscriptionAmount + ", ";
                    }
                }


                // Nothing is logged when every compared field is null or unchanged, even though
                // the update itself has already run. The Remark keeps its trailing ", ".
                if (IsChangeFound)
                {
                    new SMSSubscriptionLog() { SMSSubscriptionId = obj.SMSSubscriptionId, Remark = Remark, AssignSMS = AssignSMS, eOperation = (int)eOperation.Update, InsertClientId = obj.InsertClientId, LogDate = IndianDateTime.Now }.InsertAsync();
                }
            }
            return RetValue;
        }
        /// <summary>
        /// Inserts a payment detail, then synchronously writes a log row holding a copy of the
        /// inserted values under the new id that Insert returned. The InsertClientId argument goes
        /// only onto the log row.
        /// </summary>
        public static int InsertSMSSubscriptionPaymentDetail(this SMSSubscriptionPaymentDetail obj, int InsertClientId)
        {
            int RetValue = obj.Insert();
            new SMSSubscriptionPaymentDetailLog()
            {
                SMSSubscriptionId = obj.SMSSubscriptionId,
                SMSSubscriptionPaymentDetailId = RetValue,
                SMSRate = obj.SMSRate,
                DiscountAmount = obj.DiscountAmount,
                IsPaymentReceive = obj.IsPaymentReceive,
                IsShowTaxNo = obj.IsShowTaxNo,
                IsTaxAdded = obj.IsTaxAdded,
                Remarks = obj.Remarks,
                SubscriptionAmount = obj.SubscriptionAmount,
                SubscriptionDate = obj.SubscriptionDate,
                TaxAmount = obj.TaxAmount,
                TaxRate = obj.TaxRate,
                TotalAmount = obj.TotalAmount,
                eOperration = (int)eOperation.Insert,
                InsertClientId = InsertClientId,
            }.Insert();

            return RetValue;
        }

        /// <summary>
        /// Updates a payment detail by its id. If any set field differs from the stored row, it
        /// logs the stored pre-update values with operation Update, so the log holds the state that
        /// was replaced. Returns 0 and does nothing when the id is not found.
        /// </summary>
        public static int UpdateSMSSubscriptionPaymentDetail(this SMSSubscriptionPaymentDetail obj, int InsertClientId)
        {
            int RetValue = 0;
            List<SMSSubscriptionPaymentDetail> lst = new SMSSubscriptionPaymentDetail()
            {
                SMSSubscriptionPaymentDetailId = obj.SMSSubscriptionPaymentDetailId,
            }.SelectList<SMSSubscriptionPaymentDetail>();

            if (lst.Count > 0)
            {
                SMSSubscriptionPaymentDetail oldObj = lst[0];
                RetValue = obj.Update();
                // Each test counts only fields the caller set. A null nullable field is also left
                // out by Update, so it cannot be a change. Remarks counts only when non-empty.
                if ((obj.SMSSubscriptionId.HasValue && obj.SMSSubscriptionId != oldObj.SMSSubscriptionId) ||
                    (obj.SubscriptionAmount.HasValue && obj.SubscriptionAmount != oldObj.SubscriptionAmount) ||
                    (obj.SMSRate.HasValue && obj.SMSRate != oldObj.SMSRate) ||
                    (obj.SubscriptionDate.HasValue && obj.SubscriptionDate != oldObj.SubscriptionDate) ||
                    (obj.IsTaxAdded.HasValue && obj.IsTaxAdded != oldObj.IsTaxAdded) ||
                    (obj.IsShowTaxNo.HasValue && obj.IsShowTaxNo != oldObj.IsShowTaxNo) ||
                    (obj.IsPaymentReceive.HasValue && obj.IsPaymentReceive != oldObj.IsPaymentReceive) ||
                    (obj.TaxRate.HasValue && obj.TaxRate != oldObj.TaxRate) ||
                    (obj.TaxAmount.HasValue && obj.TaxAmount != oldObj.TaxAmount) ||
                    (obj.TotalAmount.HasValue && obj.TotalAmount != oldObj.TotalAmount) ||
                    (!string.IsNullOrEmpty(obj.Remarks) && obj.Remarks != oldObj.Remarks) ||
                    (obj.DiscountAmount.HasValue && obj.DiscountAmount != oldObj.DiscountAmount)
                    )
                {
                    // The snapshot copies oldObj, not obj, because the new values are already in
                    // the table after Update.
                    new SMSSubscriptionPaymentDetailLog()
                    {
                        SMSSubscriptionId = oldObj.SMSSubscriptionId,
                        SMSSubscriptionPaymentDetailId = oldObj.SMSSubscriptionPaymentDetailId,
                        SMSRate = oldObj.SMSRate,
                        DiscountAmount = oldObj.DiscountAmount,
                        IsPaymentReceive = oldObj.IsPaymentReceive,
                        IsShowTaxNo = oldObj.IsShowTaxNo,
                        IsTaxAdded = oldObj.IsTaxAdded,
                        Remarks = oldObj.Remarks,
                        SubscriptionAmount = oldObj.SubscriptionAmount,
                        SubscriptionDate = oldObj.SubscriptionDate,
                        TaxAmount = oldObj.TaxAmount,
                        TaxRate = oldObj.TaxRate,
                        TotalAmount = oldObj.TotalAmount,
                        eOperration = (int)eOperation.Update,
                        InsertClientId = InsertClientId,
                    }.Insert();

                }
            }
            return RetValue;
        }
        /// <summary>
        /// Copies an SMSAutoLog into a new SMSLog field for field, with SMSAutoLogId becoming
        /// SMSLogId. Nothing is written to the database.
        /// </summary>
        public static SMSLog ConvertSMSAutoLogToSMSLog(this SMSAutoLog objSMSAutoLog)
        {
            return new SMSLog()
            {
                SMSLogId = objSMSAutoLog.SMSAutoLogId,
                ClientId = objSMSAutoLog.ClientId,
                DeliveryResponseId = objSMSAutoLog.DeliveryResponseId,
                eRouteType = objSMSAutoLog.eRouteType,
                eSMSResponse = objSMSAutoLog.eSMSResponse,
                eSMSSource = objSMSAutoLog.eSMSSource,
                eSMSStatus = objSMSAutoLog.eSMSStatus,
                InsertDate = objSMSAutoLog.InsertDate,
                IsUnicode = objSMSAutoLog.IsUnicode,
                MessageId = objSMSAutoLog.MessageId,
                MobileNo = objSMSAutoLog.MobileNo,
                Response = objSMSAutoLog.Response,
                SenderName = objSMSAutoLog.SenderName,
                SMSDeduction = objSMSAutoLog.SMSDeduction,
                SMSProviderId = objSMSAutoLog.SMSProviderId,
                SMSText = objSMSAutoLog.SMSText,
                SMSSendTime = objSMSAutoLog.SMSSendTime,
                eSMSDisplayType = objSMSAutoLog.eSMSDisplayType
            };
        }
        /// <summary>
        /// Chooses which statement shape GetSQLQuery builds and which ModelPropertyAttribute flag
        /// marks a property as taking part.
        /// </summary>
        public enum eSQLOperation
        {
            Delete = 1,
            Insert = 2,
            Select = 3,
            SelectCount = 4,
            Update = 5
        }

        /// <summary>
        /// Runs Insert on a new thread and returns at once, so the caller gets neither the row
        /// count nor the identity and cannot catch its exceptions. DeleteAsync and UpdateAsync
        /// behave the same way.
        /// </summary>
        public static void InsertAsync(this object objModel)
        {
            new System.Threading.Thread(() => objModel.Insert()).Start();
        }

        /// <summary>
        /// Inserts one model, or every element of a list, in one multi-row INSERT and returns what
        /// DBHelper.ExecuteSqlNonQuery returns. InsertSMSSubscription treats that value as the new
        /// row id. An empty list produces no SQL and returns 0.
        /// </summary>
        public static int Insert(this object objModel)
        {
            List<SqlParameter> SQLParas = new List<SqlParameter>();

            string SQLQuery = GetSQLQuery(objModel, null, eSQLOperation.Insert, ref SQLParas);
            // A batch insert has several rows, so the trailing identity assignment is removed and
            // no @IDENTITY output parameter is added.
            if (objModel is IEnumerable)
            {
                SQLQuery = SQLQuery.Replace(" SET @IDENTITY = @@IDENTITY", "");
            }
            else
            {


                // The single model's type must carry ModelAttribute; otherwise attr stays null and
                // reading HasAutoID throws.
                object[] attrs = objModel.GetType().GetCustomAttributes(true);
                ModelAttribute attr = null;
                foreach (object obj in attrs)
                {
                    if (obj.GetType() == typeof(ModelAttribute))
                    {
                        attr = obj as ModelAttribute; break;
                    }

                }
                // With an auto-number key, @IDENTITY is declared as an output parameter so the "
                // SET @IDENTITY = @@IDENTITY" tail of the query can fill it. Without one, the tail
                // is stripped so the statement does not reference an undeclared variable.
                if (attr.HasAutoID)
                {
                    SqlParameter para = new SqlParameter("@IDENTITY", SqlDbType.Int);
                    para.Direction = ParameterDirection.Output;
                    para.Value = 0;
                    SQLParas.Add(para);
                }
                else
                    SQLQuery = SQLQuery.Replace(" SET @IDENTITY = @@IDENTITY", "");
            }
            if (!string.IsNullOrEmpty(SQLQuery))
                return DBHelper.ExecuteSqlNonQuery(SQLQuery, false, SQLParas);
            else return 0;
        }

        public static void DeleteAsync(this object objModel)
        {
            new System.Threading.Thread(() => objModel.Delete()).Start();
        }


        /// <summary>
        /// Deletes rows that match every non-null property flagged IsDeleteParameter, with one
        /// DELETE per list element. An element with no such values produces no statement, and if no
        /// element has any, 0 is returned without touching the database.
        /// </summary>
        public static int Delete(this object objModel)
        {
            List<SqlParameter> SQLParas = new List<SqlParameter>();
            string SQLQuery = GetSQLQuery(objModel, null, eSQLOperation.Delete, ref SQLParas);
            if (!string.IsNullOrEmpty(SQLQuery))
                return DBHelper.ExecuteSqlNonQuery(SQLQuery, false, SQLParas);
            else return 0;
        }
        public static void UpdateAsync(this object objModel)
        {
            new System.Threading.Thread(() => objModel.Update()).Start();
        }


        /// <summary>
        /// Updates each element's row. Non-null IsUpdateParameter properties become the SET list,
        /// and the IsIdentity property becomes the WHERE condition. Null properties are left out,
        /// so setting only the key and one field updates just that field. Returns 0 when no element
        /// has a value to set.
        /// </summary>
        public static int Update(this object objModel)
        {
            List<SqlParameter> SQLParas = new List<SqlParameter>();
            string SQLQuery = GetSQLQuery(objModel, null, eSQLOperation.Update, ref SQLParas);
            if (!string.IsNullOrEmpty(SQLQuery))
                return DBHelper.ExecuteSqlNonQuery(SQLQuery, false, SQLParas);
            else return 0;
        }



        /// <summary>
        /// Selects with the model as both filter and column source, so every column mapped by a
        /// ModelPropertyAttribute is returned.
        /// </summary>
        public static DataTable Select(this object objModel)
        {
            return Select(objModel, null);
        }
        /// <summary>
        /// Runs the SELECT built from objModel's IsSelectParameter values. When objSelect is given,
        /// only its non-null mapped properties name the columns returned.
        /// </summary>
        public static DataTable Select(this object objModel, object objSelect)
        {
            List<SqlParameter> SQLParas = new List<SqlParameter>();
            return DBHelper.ExecuteSqlDataTable(GetSQLQuery(objModel, objSelect, eSQLOperation.Select, ref SQLParas), false, SQLParas);
        }

        /// <summary>
        /// Runs Select and builds a List of objModel's runtime type, creating a fresh instance per
        /// row through the parameterless constructor. It copies each column whose name equals a
        /// property's ParameterName. Properties without the attribute, or without a matching
        /// column, keep their default.
        /// </summary>
        public static object SelectList(this object objModel, object objSelect)
        {
            Type listType = typeof(List<>).MakeGenericType(new Type[] { objModel.GetType() });
            object lst = Activator.CreateInstance(listType);
            Type objListType = typeof(List<>).MakeGenericType(new Type[] { objModel.GetType() });
            foreach (DataRow dr in objModel.Select(objSelect).Rows)
            {
                object objInput = Activator.CreateInstance(objModel.GetType());
                Type type = objInput.GetType();
                foreach (PropertyInfo pro in type.GetProperties())
                {

                    object[] attrs = pro.GetCustomAttributes(true);
                    string ParameterName = null;
                    bool flag = false;
                    foreach (object obj in attrs)
                    {
                        if (obj.GetType() == typeof(ModelPropertyAttribute))
                        {
                            flag = true;
                            ParameterName = (obj as ModelPropertyAttribute).ParameterName;
                            break;
                        }
                    }
                    if (flag == true && dr.Table.Columns.Contains(ParameterName))
                    {
                        try
                        {
                            // DBNull becomes null, double columns are parsed into float, and Guid
                            // columns become their string form. Any property whose SetValue fails
                            // keeps its default because the exception is swallowed.
                            if (dr[ParameterName] == DBNull.Value)
                                pro.SetValue(objInput, null, null);
                            else if (dr[ParameterName].GetType() == typeof(double))
                                pro.SetValue(objInput, float.Parse(dr[ParameterName].ToString()), null);
                            else if (dr[ParameterName].GetType() == typeof(decimal))
                                pro.SetValue(objInput, Convert.ToDecimal(dr[ParameterName]), null);
                            else if (dr[ParameterName].GetType() == typeof(Guid))
                                pro.SetValue(objInput, dr[ParameterName].ToString(), null);
                            else
                                pro.SetValue(objInput, dr[ParameterName], null);
                        }
                        catch
                        { }
                    }
                }
                ((IList)lst).Add(objInput);
            }
            return lst;
        }

        /// <summary>
        /// Passes the boxed value false as the column selector. A bool has no
        /// ModelPropertyAttribute properties, so GetColumnToSelect falls back to "*". T must be the
        /// model's runtime type or the cast throws InvalidCastException.
        /// </summary>
        public static List<T> SelectList<T>(this object objModel)
        {
            return (List<T>)objModel.SelectList(false);
        }
        /// <summary>
        /// Returns the list untyped as object; the columns are those mapped by the model's own
        /// properties.
        /// </summary>
        public static object SelectList(this object objModel)
        {
            return objModel.SelectList(null);
        }
        /// <summary>
        /// Maps rows that were already fetched into a List of the model's type without querying.
        /// Unlike the query-backed overload, a failed SetValue throws instead of being ignored, and
        /// string values have "&amp;quot;" turned back into a double quote.
        /// </summary>
        public static List<T> SelectList<T>(this object objModel, DataRow[] drInput)
        {
            Type listType = typeof(List<>).MakeGenericType(new Type[] { objModel.GetType() });
            object lst = Activator.CreateInstance(listType);
            foreach (DataRow dr in drInput)
            {
                object objInput = Activator.CreateInstance(objModel.GetType());
                Type type = objInput.GetType();
                foreach (PropertyInfo pro in type.GetProperties())
                {

                    string prop = pro.Name;
                    object[] attrs = pro.GetCustomAttributes(true);
                    string ParameterName = null;
                    bool flag = false;
                    foreach (object obj in attrs)
                    {
                        if (obj.GetType() == typeof(ModelPropertyAttribute))
                        {
                            flag = true;
                            ParameterName = (obj as ModelPropertyAttribute).ParameterName;
                            break;
                        }
                    }
                    if (flag == true)
                    {
                        if (dr.Table.Columns.Contains(ParameterName))
                        {
                            if (dr[ParameterName] == DBNull.Value)
                                pro.SetValue(objInput, null, null);
                            else if (dr[ParameterName].GetType() == typeof(double))
                                pro.SetValue(objInput, float.Parse(dr[ParameterName].ToString()), null);
                            else if (dr[ParameterName].GetType() == typeof(decimal))
                                pro.SetValue(objInput, Convert.ToDecimal(dr[ParameterName]), null);
                            else if (dr[ParameterName].GetType() == typeof(Guid))
                                pro.SetValue(objInput, dr[ParameterName].ToString(), null);
                            else if (dr[ParameterName] != null && dr[ParameterName].GetType() == typeof(string))
                                pro.SetValue(objInput, dr[ParameterName].ToString().Replace("&quot;", "\""), null);
                            else
                                pro.SetValue(objInput, dr[ParameterName], null);
                        }
                    }
                }
                ((IList)lst).Add(objInput);
            }
            // The list is built for objModel's runtime type, so T must be exactly that type or the
            // cast throws.
            return (List<T>)lst;
        }

        /// <summary>
        /// Runs SELECT COUNT(*) filtered by the model's non-null IsSelectParameter properties and
        /// returns the single cell of the first row.
        /// </summary>
        public static int SelectCount(this object objModel)
        {
            List<SqlParameter> SQLParas = new List<SqlParameter>();
            DataTable dt = DBHelper.ExecuteSqlDataTable(GetSQLQuery(objModel, null, eSQLOperation.SelectCount, ref SQLParas), false, SQLParas);
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// Builds the statement text for one operation and appends its parameters to SQLParas. A
        /// list argument is treated as a batch whose first element supplies the table, and an empty
        /// list returns an empty string. Every parameter name carries the element's 1-based Index,
        /// e.g. Name1 and Name2, so a batch can share one parameter list without clashes.
        /// </summary>
        public static string GetSQLQuery(object Model, object objSelect, eSQLOperation SQLOperation, ref List<SqlParameter> SQLParas)
        {
            List<object> list = new List<object>();
            if (Model is IEnumerable)
            {
                foreach (object obj in (IEnumerable)Model)
                    list.Add(obj);
            }
            else list.Add(Model);
            if (list.Count == 0) return string.Empty;
            object objModel = list[0];

            string srchQuery = string.Empty;
            string updtQuery = string.Empty;
            string insrtQuery = string.Empty;
            string valuesQuery = string.Empty;
            string retQuery = string.Empty;
            int Index = 0;
            // Only the first element's ModelAttribute is read, so all elements are expected to map
            // to the same table.
            object[] attrs = objModel.GetType().GetCustomAttributes(true);
            ModelAttribute attr = null;
            foreach (object obj in attrs)
            {
                if (obj.GetType() == typeof(ModelAttribute))
                {
                    attr = obj as ModelAttribute; break;
                }
            }

            foreach (object objDetail in list)
            {
                Index++;
                valuesQuery += "(";
                int DelimiterI = 0;
                foreach (PropertyInfo pro in objDetail.GetType().GetProperties())
                {
                    object proValue = pro.GetValue(objDetail, new object[] { });
                    // Outside Insert, null properties are skipped entirely: they neither filter,
                    // set nor name a column. Insert keeps them so every row has the same column
                    // count, and sends null as DBNull.
                    if (SQLOperation != eSQLOperation.Insert && proValue == null)
                        continue;
                    object[] attrsPro = pro.GetCustomAttributes(true);
                    ModelPropertyAttribute attrPro = null;
                    foreach (object obj in attrsPro)
                    {
                        if (obj.GetType() == typeof(ModelPropertyAttribute))
                        {
                            attrPro = obj as ModelPropertyAttribute;
                            break;
                        }
                    }
                    if (attrPro == null)
                        continue;
                    // Select and SelectCount filters join as " WHERE a=@a1 AND b=@b1". DelimiterI
                    // resets for each element, so it counts connectors within one element only.
                    if ((SQLOperation == eSQLOperation.Select || SQLOperation == eSQLOperation.SelectCount) && attrPro.IsSelectParameter)
                    {
                        srchQuery += (DelimiterI > 0 ? " AND " : " WHERE ");
                        srchQuery += GetNextElement(attrPro.ParameterName, attrPro.ParameterName + Index, proValue, ref SQLParas);
                        DelimiterI++;
                    }
                    else if (SQLOperation == eSQLOperation.Delete && attrPro.IsDeleteParameter)
                    {
                        srchQuery += (DelimiterI > 0 ? " AND " : " WHERE ");
                        srchQuery += GetNextElement(attrPro.ParameterName, attrPro.ParameterName + Index, proValue, ref SQLParas);
                        DelimiterI++;
                    }
                    else if (SQLOperation == eSQLOperation.Update && attrPro.IsUpdateParameter)
                    {
                        // The IsIdentity column forms the WHERE of the UPDATE. The other update
                        // columns collect in srchQuery as "Col=@Col1," and become the SET list.
                        if (attrPro.IsIdentity)
                        {
                            updtQuery += attrPro.ParameterName + "= @" + attrPro.ParameterName + Index;
                            SQLParas.Add(new SqlParameter("@" + attrPro.ParameterName + Index, proValue));
                        }
                        else
                            srchQuery += GetNextElement(attrPro.ParameterName, attrPro.ParameterName + Index, proValue, ref SQLParas) + ",";
                    }
                    else if (SQLOperation == eSQLOperation.Insert && attrPro.IsInsertParameter)
                    {
                        // Column names are collected from the first element only; later elements
                        // add only their value group.
                        if (Index == 1)
                            insrtQuery += attrPro.ParameterName + ", ";
                        valuesQuery += "@" + attrPro.ParameterName + Index + ",";

                        GetNextElement(attrPro.ParameterName, attrPro.ParameterName + Index, proValue, ref SQLParas);
                    }

                }
                // Closes this element's value group, so "(@Name1,@Age1," becomes
                // "(@Name1,@Age1),".
                if (SQLOperation == eSQLOperation.Insert)
                {
                    if (valuesQuery.Trim().EndsWith(","))
                        valuesQuery = valuesQuery.Trim().Substring(0, valuesQuery.LastIndexOf(",")) + "),";

                }
                else if (!string.IsNullOrEmpty(srchQuery) && (SQLOperation == eSQLOperation.Update || SQLOperation == eSQLOperation.Delete))
                {
                    // For one element with identity Id and Name set, Update yields "UPDATE T SET
                    // Name=@Name1 WHERE Id= @Id1 \n", and Delete yields "DELETE FROM T WHERE
                    // Id=@Id1 \n". Each element adds its own line to retQuery.
                    if (srchQuery.Trim().EndsWith(","))
                        srchQuery = srchQuery.Trim().Substring(0, srchQuery.LastIndexOf(","));
                    if (SQLOperation == eSQLOperation.Update)
                        retQuery += "UPDATE " + attr.TableName + " SET " + srchQuery + " WHERE " + updtQuery + " \n";
                    else
                        retQuery += "DELETE FROM " + attr.TableName + srchQuery + " \n";
                    // Clearing both buffers keeps one element's conditions out of the next
                    // element's statement.
                    srchQuery = updtQuery = string.Empty;
                }

            }
            if (srchQuery.Trim().EndsWith(","))
                srchQuery = srchQuery.Trim().Substring(0, srchQuery.LastIndexOf(","));
            // Select wraps the filters as "SELECT cols FROM table WHERE ...". With no filters the
            // query has no WHERE clause.
            if (SQLOperation == eSQLOperation.Select)
                srchQuery = "SELECT " + GetColumnToSelect(objSelect == null ? objModel : objSelect, objSelect != null) + " FROM " + attr.TableName + srchQuery;
            else if (SQLOperation == eSQLOperation.SelectCount)
                srchQuery = "SELECT COUNT(*) FROM " + attr.TableName + srchQuery;
            else if (SQLOperation == eSQLOperation.Update || SQLOperation == eSQLOperation.Delete)
                srchQuery = retQuery;
            else if (SQLOperation == eSQLOperation.Insert)
            {
                // For two elements with Name and Age the result is "INSERT INTO T(Name, Age)
                // VALUES (@Name1,@Age1),(@Name2,@Age2) SET @IDENTITY = @@IDENTITY". Insert later
                // drops the identity tail when it is not wanted.
                if (insrtQuery.Trim().EndsWith(","))
                    insrtQuery = insrtQuery.Trim().Substring(0, insrtQuery.LastIndexOf(","));
                if (valuesQuery.Trim().EndsWith(","))
                    valuesQuery = valuesQuery.Trim().Substring(0, valuesQuery.LastIndexOf(","));
                srchQuery = "INSERT INTO " + attr.TableName;
                srchQuery += "(" + insrtQuery + ") VALUES ";
                srchQuery += valuesQuery + " SET @IDENTITY = @@IDENTITY";
            }
            return srchQuery;
        }
        private static string GetNextElement(string ParameterName, string ParameterNameValue, object proValue, ref List<SqlParameter> param)
        {
            string retValue = "";
            retValue += ParameterName + "=@" + ParameterNameValue;
            object proVal = proValue;
            if (proValue == null
                || (proValue.GetType() == typeof(DateTime) && Convert.ToDateTime(proValue) == NullValue.datetimeNull)
                || (proValue.GetType() == typeof(TimeSpan) && (TimeSpan)proValue == NullValue.timeNull)
                || (proValue.GetType() == typeof(string) && proValue.ToString() == NullValue.stringNull)
                || (proValue.GetType() == typeof(int) && Convert.ToInt32(proValue) == NullValue.intNull)
                || (proValue.GetType() == typeof(decimal) && Convert.ToDecimal(proValue) == (decimal)NullValue.decimalNull)
                )
            {
                proVal = DBNull.Value;
            }

            param.Add(new SqlParameter("@" + ParameterNameValue, proVal));
            return retValue;
        }

        /// <summary>
        /// Lists the mapped column names for the SELECT. With an explicit selector only its
        /// non-null properties count; with the model itself every mapped property counts regardless
        /// of its value. No match yields "*".
        /// </summary>
        private static string GetColumnToSelect(object objSelect, bool IsobjSelectPassed)
        {
            string retValue = string.Empty;
            foreach (PropertyInfo pro in objSelect.GetType().GetProperties())
            {
                object proValue = pro.GetValue(objSelect, new object[] { });
                if (proValue == null & IsobjSelectPassed)
                    continue;
                object[] attrsPro = pro.GetCustomAttributes(true);
                ModelPropertyAttribute attrPro = null;
                foreach (object obj in attrsPro)
                {
                    if (obj.GetType() == typeof(ModelPropertyAttribute))
                    {
                        attrPro = obj as ModelPropertyAttribute;
                        break;
                    }
                }
                if (attrPro == null)
                    continue;
                retValue += attrPro.ParameterName + ",";
            }
            if (retValue.EndsWith(","))
                retValue = retValue.Substring(0, retValue.LastIndexOf(","));
            if (string.IsNullOrEmpty(retValue))
                retValue = "*";
            return retValue;
        }

        /// <summary>
        /// Enum names starting with QRY, in any case, run the query text from Queries.GetQuery. All
        /// other names run as a stored procedure of the same name.
        /// </summary>
        public static DataTable Select(this object objModel, eSP SP)
        {
            return SP.ToString().ToUpper().StartsWith("QRY") ? objModel.ExeQuery(new Queries().GetQuery(SP)) : objModel.ExeSP(SP);
        }

        public static DataTable ExeSP(this object objModel, eSP SP)
        {
            List<SqlParameter> SQLParas = new List<SqlParameter>();

            foreach (PropertyInfo pro in objModel.GetType().GetProperties())
            {
                object proValue = pro.GetValue(objModel, new object[] { });
                if (proValue == null || (string.IsNullOrEmpty(proValue.ToString())))
                    continue;
                SQLParas.Add(new SqlParameter("@" + pro.Name, proValue));
            }
            return DBHelper.ExecuteSqlDataTable(SP.ToString(), true, SQLParas);
        }
        public static DataTable ExeQuery(this object objModel, eSP SP)
        {
            return objModel.ExeQuery(new Queries().GetQuery(SP));
        }

        public static DataTable ExeQuery(this object objModel, string SQLQuery)
        {
            return DBHelper.ExecuteSqlDataTable(SQLQuery.ToString(), false, objModel.GetSQLPara(SQLQuery));
        }
        /// <summary>
        /// Calls the stored procedure named by SP with the same property-to-parameter binding as
        /// ExeSP and returns its result table.
        /// </summary>
        public static DataTable ExeNonSP(this object objModel, eSP SP)
        {
            object[] attrs = objModel.GetType().GetCustomAttributes(true);
            ModelAttribute attr = null;
            foreach (object obj in attrs)
            {
                if (obj.GetType() == typeof(ModelAttribute))
                {
                    attr = obj as ModelAttribute; break;
                }
            }
            List<SqlParameter> SQLParas = new List<SqlParameter>();

            foreach (PropertyInfo pro in objModel.GetType().GetProperties())
            {
                object proValue = pro.GetValue(objModel, new object[] { });
                if (proValue == null || (string.IsNullOrEmpty(proValue.ToString())))
                    continue;
                SQLParas.Add(new SqlParameter("@" + pro.Name, proValue));
            }

            return DBHelper.ExecuteSqlDataTable(SP.ToString(), true, SQLParas);
        }

        /// <summary>
        /// Runs the query text looked up for SP without a result set and returns DBHelper's
        /// non-query result.
        /// </summary>
        public static int ExeNonQuery(this object objModel, eSP SP)
        {
            return objModel.ExeNonQuery(new Queries().GetQuery(SP));
        }

        public static int ExeNonQuery(this object objModel, string SQLQuery)
        {

            return DBHelper.ExecuteSqlNonQuery(SQLQuery.ToString(), false, objModel.GetSQLPara(SQLQuery));
        }

        private static List<SqlParameter> GetSQLPara(this object objModel, string SQLQuery)
        {
            List<SqlParameter> SQLParas = new List<SqlParameter>();
            List<string> lstAdded = new List<string>();
            PropertyInfo[] props = objModel.GetType().GetProperties();
            if (SQLQuery.Contains("@"))
            {
                string ParamStr = SQLQuery.Substring(SQLQuery.IndexOf("@"));
                string[] parr = ParamStr.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string p in parr)
                {
                    // A name ends at the first space, tab, carriage return, comma, angle bracket,
                    // plus sign or closing parenthesis. Each distinct name is bound once, and
                    // names ending in DelimiterO or IndexO are never bound.
                    string psplit = p.Split(new char[] { ' ', '\t', '\r', ',', '<', '>', '+', ')' }, StringSplitOptions.RemoveEmptyEntries)[0];
                    if (!lstAdded.Contains(psplit) && !psplit.EndsWith("DelimiterO") && !psplit.EndsWith("IndexO"))
                    {
                        try
                        {
                            // A name with no matching property makes GetProperty return null, so
                            // the call throws and the exception is swallowed, and no parameter is
                            // added for it. The name is still recorded and is not tried again.
                            object proValue = objModel.GetType().GetProperty(psplit).GetValue(objModel, null);
                            if (proValue == null || (string.IsNullOrEmpty(proValue.ToString())))
                                SQLParas.Add(new SqlParameter("@" + psplit, DBNull.Value));
                            else
                                SQLParas.Add(new SqlParameter("@" + psplit, proValue));

                        }
                        catch { }
                        lstAdded.Add(psplit);
                    }
                }
            }

            return SQLParas;
        }


        /// <summary>
        /// Builds a DataTable with one row per list element and one column per mapped
        /// ParameterName. The list must be non-empty, since lst[0] is read. A column is created the
        /// first time a non-null value is seen, typed DateTime when Utility.Validation.zIsDate
        /// accepts the value and otherwise by the value's runtime type. Rows added earlier hold
        /// DBNull in that column.
        /// </summary>
        public static DataTable ToDataTable(this IList lst)
        {

            DataTable dt = new DataTable();
            object[] attrs = lst[0].GetType().GetCustomAttributes(true);
            ModelAttribute attr = null;
            foreach (object obj in attrs)
            {
                if (obj.GetType() == typeof(ModelAttribute))
                {
                    attr = obj as ModelAttribute; break;
                }
            }
            foreach (object objDetail in lst)
            {
                // The row is added before its values, so writes target the last row; null values
                // leave the cell as DBNull.
                dt.Rows.Add();
                foreach (PropertyInfo pro in objDetail.GetType().GetProperties())
                {
                    object proValue = pro.GetValue(objDetail, new object[] { });
                    object[] attrsPro = pro.GetCustomAttributes(true);
                    ModelPropertyAttribute attrPro = null;
                    foreach (object obj in attrsPro)
                    {
                        if (obj.GetType() == typeof(ModelPropertyAttribute))
                        {
                            attrPro = obj as ModelPropertyAttribute;
                            break;
                        }
                    }
                    if (attrPro == null)
                        continue;
                    if (proValue != null)
                    {
                        if (!dt.Columns.Contains(attrPro.ParameterName))
                        {
                            dt.Columns.Add(attrPro.ParameterName, Utility.Validation.zIsDate(proValue) ?
                                typeof(DateTime) : proValue.GetType());
                        }
                        dt.Rows[dt.Rows.Count - 1][attrPro.ParameterName] = proValue;
                    }
                }
            }
            return dt;
        }

    }
}
