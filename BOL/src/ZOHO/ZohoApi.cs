/*
 * Builds REST endpoint URLs for each eZohoApp target, sends record, list, status and attachment
 * requests through ZohoHttpClient, and turns the replies into typed models, DataTables or message
 * strings. Every request method first calls GetURL. GetURL reads routing metadata (ModuleName,
 * SubModuleName, parent id and name, form actions) by reflection from a fresh T or from the passed
 * model. The request method then adds ids, query strings or body data, and passes a ZPara that
 * getZPera fills with the token and organization id. Replies first go through
 * ReplaceIncorrectElement, which rewrites the payload text before Newtonsoft.Json reads it. Then
 * either GetObjectFromJSon unwraps the member named by the model's object-name field, or
 * GetListFromJSon maps the whole body. The static LastZBUrl and LastZIUrl strings are shared by
 * all callers and keep the first Books and Inventory base URLs that GetURL picked.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Net.Http;
using System.Web;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;
using BOL.ZOHO.CRM;
using Utility;
using System.Text.RegularExpressions;
using BOL.ZOHO.WorkDrive;
using BOL.ZOHO.Analytics;

namespace BOL.ZOHO
{
    public static class ZohoAPI
    {
        /// <summary>
        /// Shared cache for the Books base URL. Every GetURL call passes through here, so the first
        /// call stores it and later calls reuse the stored string. It is stored before the regional
        /// host rewrite at the end of GetURL, so it keeps the .com host.
        /// </summary>
        public static string LastZBUrl = "";
        /// <summary>
        /// Same cache for the Inventory base, written only by calls made with
        /// eZohoApp.ZohoInventory.
        /// </summary>
        public static string LastZIUrl = "";
        /// <summary>
        /// Holds the base URL of the latest GetURL call for the apps that assign it. Inventory,
        /// People, both Analytics targets and unlisted apps leave it unchanged.
        /// </summary>
        public static string LastZUrl = "";
        /// <summary>
        /// Assembles base URL + optional parent segment (_APIModelID) + module path (_ModuleName),
        /// then moves the host to a regional domain based on OrganizationId. objModel holds parent
        /// fields for CRM, Cliq, WorkDrive and Books, and a form model or ZPara for People. A
        /// string objModel is appended to the module path for every app except People and the two
        /// Analytics targets. objZPara supplies path parts for Analytics and a fallback module
        /// name.
        /// </summary>
        public static string GetURL<T>(object objModel, string OrganizationId, eZohoApp ZohoApp, ZPara objZPara = null)
        {
            string _APIModelID = "";
            // Books base. It is also the starting value for any app that no branch below replaces.
            string _URL = BU.IsDevelopeMode.Value ? "https://www.zohoapis.com/books/v3" : "https://www.zohoapis.com/books/v3";
            if (Validation.zIsNullOrEmpty(LastZBUrl)) LastZBUrl = _URL;
            else _URL = LastZBUrl;

            // Each branch sets the base host for one app. CRM, Cliq, WorkDrive and Books also
            // build a parent segment "URLParentName/URLParentId" from the model. For example, name
            // "Deals" and id "42" give "Deals/42", which lands between the base and the module
            // name.
            if (ZohoApp == eZohoApp.ZohoInventory)
            {
                _URL = BU.IsDevelopeMode.Value ? "https://www.zohoapis.com/inventory/v1" : "https://www.zohoapis.com/inventory/v1";
                if (Validation.zIsNullOrEmpty(LastZIUrl)) LastZIUrl = _URL;
                else _URL = LastZIUrl;
            }
            else if (ZohoApp == eZohoApp.ZohoInvoices)
            {
                _URL = "https://invoice.zoho.com/api/v3";
                LastZUrl = _URL;
            }
            else if (ZohoApp == eZohoApp.ZohoExpenses)
            {
                _URL = "https://www.zohoapis.com/expense/v1";
                LastZUrl = _URL;
            }
            else if (ZohoApp == eZohoApp.ZohoCRM)
            {
                _URL = "https://www.zohoapis.com/crm/v2";
                LastZUrl = _URL;
                // CRM reads URLParentId and URLParentName as public fields. The segment is skipped
                // when the id field is missing or the name is empty.
                if (objModel != null)
                {
                    FieldInfo ParentId = objModel.GetType().GetField("URLParentId");
                    if (ParentId != null)
                    {
                        string ParentName = objModel.GetType().GetField("URLParentName").GetValue(objModel).ToString();
                        if (ParentName != null && !Validation.zIsNullOrEmpty(ParentName))
                            _APIModelID = ParentName + "/" + ParentId.GetValue(objModel).ToString();
                    }
                }
            }
            else if (ZohoApp == eZohoApp.ZohoCliq)
            {
                _URL = "https://cliq.zoho.com/api/v2";
                LastZUrl = _URL;
                if (objModel != null)
                {
                    // Cliq reads the same two names as properties rather than fields.
                    PropertyInfo ParentId = objModel.GetType().GetProperty("URLParentId");
                    if (ParentId != null)
                    {
                        string ParentName = objModel.GetType().GetProperty("URLParentName").GetValue(objModel).ToString();
                        if (ParentName != null && !Validation.zIsNullOrEmpty(ParentName))
                            _APIModelID = ParentName + "/" + ParentId.GetValue(objModel).ToString();
                    }
                }
            }
            else if (ZohoApp == eZohoApp.ZohoWorkDrive)
            {
                _URL = "https://workdrive.zoho.com/api/v1";
                LastZUrl = _URL;
                if (objModel != null)
                {
                    // WorkDrive accepts either shape: fields first, then properties when the model
                    // has no URLParentId field.
                    FieldInfo ParentId = objModel.GetType().GetField("URLParentId");
                    if (ParentId != null)
                    {
                        string ParentName = objModel.GetType().GetField("URLParentName").GetValue(objModel).ToString();
                        if (ParentName != null && !Validation.zIsNullOrEmpty(ParentName))
                            _APIModelID = ParentName + "/" + ParentId.GetValue(objModel).ToString();
                    }
                    else { 
                        PropertyInfo ParentId1 = objModel.GetType().GetProperty("URLParentId");
                        if (ParentId1 != null)
                        {
                            string ParentName = objModel.GetType().GetProperty("URLParentName").GetValue(objModel).ToString();
                            if (ParentName != null && !Validation.zIsNullOrEmpty(ParentName))
                                _APIModelID = ParentName + "/" + ParentId1.GetValue(objModel).ToString();
                        }
                    }
                }
            }
            else if (ZohoApp == eZohoApp.ZohoBooks)
            {
                // Books keeps the base chosen above, possibly the cached one. The try swallows
                // reflection errors, for example a model with URLParentId but no URLParentName
                // field, and then no parent segment is added.
                LastZUrl = _URL;
                if (objModel != null)
                {
                    try
                    {
                        FieldInfo ParentId = objModel.GetType().GetField("URLParentId");
                        if (ParentId != null)
                        {
                            string ParentName = objModel.GetType().GetField("URLParentName").GetValue(objModel).ToString();
                            if (ParentName != null && !Validation.zIsNullOrEmpty(ParentName))
                                _APIModelID = ParentName + "/" + ParentId.GetValue(objModel).ToString();
                        }
                    }
                    catch { }
                }
            }
            else if (ZohoApp == eZohoApp.ZohoBilling)
            {
                _URL = "https://billing.zoho.com/api/v3";
                LastZUrl = _URL;
            }
            else if (ZohoApp == eZohoApp.ZohoPOS)
            {
                // POS host. It gets the same regional rewrite as the other hosts at the end.
                _URL = "https://api.zakya.com/inventory/v1";
                LastZUrl = _URL;
            }

            // A fresh T exists only to read routing fields such as ModuleName and SubModuleName.
            // Activator needs a public parameterless constructor, and GetURL has no new()
            // constraint to enforce it, so other T types fail at run time.
            T obj = (T)Activator.CreateInstance(typeof(T));
            string _ModuleName = "";

            if (ZohoApp == eZohoApp.ZohoPeople)
            {
                // People puts T's module name into the base itself, so _ModuleName stays empty
                // here unless T also has SubModuleName.
                _URL = "https://people.zoho.com/people/api/" + obj.GetType().GetField("ModuleName").GetValue(obj).ToString();

                object _objModel = obj;
                if (objModel != null)
                {
                    // A ZPara model marks a list call. The segment then comes from T's own
                    // CS.ViewName and CS.ListAction fields, giving "view/action".
                    if (objModel.GetType() == typeof(ZPara))
                    {
                        FieldInfo FormAction = obj.GetType().GetField(CS.ListAction);
                        if (FormAction != null)
                        {
                            string FormLinkName = obj.GetType().GetField(CS.ViewName).GetValue(obj).ToString();
                            if (FormLinkName != null && !Validation.zIsNullOrEmpty(FormLinkName))
                                _APIModelID = FormLinkName + "/" + FormAction.GetValue(obj).ToString();
                        }
                    }
                    else if (objModel.GetType() != typeof(string))
                        _objModel = objModel;
                }

                // If no list segment was built, the form model supplies CS.FormLinkName and
                // CS.FormAction; the fresh T stands in when the model is null or a string. Create
                // and Update copy the insert or update action into CS.FormAction before calling
                // here.
                if (Validation.zIsNullOrEmpty(_APIModelID))
                {
                    FieldInfo FormAction = _objModel.GetType().GetField(CS.FormAction);
                    if (FormAction != null)
                    {
                        string FormLinkName = _objModel.GetType().GetField(CS.FormLinkName).GetValue(_objModel).ToString();
                        if (FormLinkName != null && !Validation.zIsNullOrEmpty(FormLinkName))
                            _APIModelID = FormLinkName + "/" + FormAction.GetValue(_objModel).ToString();
                    }
                }
            }
            else if (ZohoApp == eZohoApp.ZohoAnalytics)
            {
                // The Analytics v1 path is /api/owner/workspace/report. Each part is path-encoded
                // and added only when ZPara exposes that property.
                _URL = "https://analyticsapi.zoho.com/api";
                if (objZPara != null)
                {
                    PropertyInfo OwnerEmailId = objZPara.GetType().GetProperty("OwnerEmailId");
                    if (OwnerEmailId != null)
                        _URL += "/" + HttpUtility.UrlPathEncode(OwnerEmailId.GetValue(objZPara).ToString());
                    PropertyInfo WorkspaceName = objZPara.GetType().GetProperty("WorkspaceName");
                    // UrlSplCharReplace runs before encoding, so a slash inside a workspace or
                    // report name does not add an extra path segment.
                    if (WorkspaceName != null)
                        _URL += "/" + HttpUtility.UrlPathEncode(UrlSplCharReplace(WorkspaceName.GetValue(objZPara).ToString()));
                    PropertyInfo ReportName = objZPara.GetType().GetProperty("ReportName");
                    if (ReportName != null)
                        _URL += "/" + HttpUtility.UrlPathEncode(UrlSplCharReplace(ReportName.GetValue(objZPara).ToString()));
                }
            }
            else if (ZohoApp == eZohoApp.ZohoAnalyticsV2)
            {
                // V2 segments are appended in this fixed order, each only when set. For example,
                // ModuleName "bulkdata", WorkspaceId "W1" and BulkViewId "V1" give
                // .../restapi/v2/bulk/workspaces/W1/views/V1/data.
                _URL = "https://analyticsapi.zoho.com/restapi/v2";
                if (objZPara != null)
                {
                    if (objZPara.ModuleName == "bulkdata") _URL += "/bulk";
                    if (!Validation.zIsNullOrEmpty(objZPara.WorkspaceId)) _URL += "/workspaces/" + objZPara.WorkspaceId;
                    if (!Validation.zIsNullOrEmpty(objZPara.BulkViewId)) _URL += "/views/" + objZPara.BulkViewId;
                    if (!Validation.zIsNullOrEmpty(objZPara.ReportViewId)) _URL += "/views/" + objZPara.ReportViewId;
                    if (!Validation.zIsNullOrEmpty(objZPara.ExportJobId)) _URL += "/exportjobs/" + objZPara.ExportJobId;
                    // Both "bulkdata" and "reportdata" map to the final segment "data". Any other
                    // module name is used as it stands.
                    if (!Validation.zIsNullOrEmpty(objZPara.ModuleName)) _URL += "/" + (objZPara.ModuleName == "bulkdata" || objZPara.ModuleName == "reportdata" ? "data" : objZPara.ModuleName);
                }
            }
            else
            {
                try
                {
                    // Other apps take the module path from T's ModuleName field. If T has no such
                    // field, GetField returns null and the call throws. objZPara.ModuleName is
                    // then used instead, so objZPara must be non-null for such types.
                    _ModuleName = obj.GetType().GetField("ModuleName").GetValue(obj).ToString();
                }
                catch
                {
                    _ModuleName = objZPara.ModuleName;
                }

                // A string model is treated as an entity id. For example, ModuleName "invoices"
                // and "123" give "invoices/123".
                if (objModel != null && objModel.GetType() == typeof(string))
                    _ModuleName = _ModuleName + "/" + objModel.ToString();
            }

            // T's SubModuleName is appended with a trailing slash. For example, "items" and "x"
            // give "items/x/".
            FieldInfo _SubModuleName = obj.GetType().GetField("SubModuleName");
            if (_SubModuleName != null)
                _ModuleName += "/" + _SubModuleName.GetValue(obj).ToString() + "/";

            // Leading slashes are added only to non-empty parts, so an empty part adds nothing to
            // the result.
            if (!Validation.zIsNullOrEmpty(_APIModelID)) _APIModelID = "/" + _APIModelID;

            if (!Validation.zIsNullOrEmpty(_ModuleName)) _ModuleName = "/" + _ModuleName;
            if (OrganizationId != null && OrganizationId.Length > 9)
            {
                if (OrganizationId.StartsWith("20"))
                {
                    _URL = _URL.Replace("zoho.com", "zoho.eu").Replace("zohoapis.com", "zohoapis.eu").Replace("zakya.com", "zakya.eu");
                }
                else
                {
                    _URL = _URL.Replace("zoho.com", "zoho.in").Replace("zohoapis.com", "zohoapis.in").Replace("zakya.com", "zakya.in");
                }
                // Turns an http books host into https.
                _URL = _URL.Replace("http://books.zoho", "https://books.zoho");
            }

            return _URL + _APIModelID + _ModuleName;
        }

        /// <summary>
        /// Marks slashes and backslashes so a name stays one path segment. "Sales/Q1" becomes
        /// "Sales(/)Q1", and each backslash becomes "(//)".
        /// </summary>
        public static string UrlSplCharReplace(string data)
        {
            data = data.Replace("/", "(/)");
            data = data.Replace("\\", "(//)");
            return data;
        }

        /// <summary>
        /// Reads a reply into T. A JSON body is normalized by ReplaceIncorrectElement and parsed as
        /// a top-level dictionary. The entry named by T's CS.ObjectName field is then deserialized
        /// into T; when that key is absent, the empty T is returned. Any exception, including T
        /// lacking that field, falls back to mapping the whole body with GetListFromJSon. Other
        /// media types are stored as bytes in a "byteFile" property, and a T without it comes back
        /// empty.
        /// </summary>
        private static T GetObjectFromJSon<T>(HttpResponseMessage response) where T : new()
        {
            T obj = (T)Activator.CreateInstance(typeof(T));

            // Matches any media type containing both "application" and "json", such as
            // "application/json" or "application/problem+json".
            var MediaType = response.Content.Headers.ContentType.MediaType.ToLower();
            if (MediaType.Contains("application") && MediaType.Contains("json"))
            {
                string _Data = response.Content.ReadAsStringAsync().Result;
                _Data = ReplaceIncorrectElement(_Data);
                
                try
                {
                    string _ObjectName = obj.GetType().GetField(CS.ObjectName).GetValue(obj).ToString();
                    Dictionary<string, object> jsonData = JsonConvert.DeserializeObject<Dictionary<string, object>>(_Data, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    // DefaultValueHandling.Ignore leaves T's initializer values in place where the
                    // payload carries a type's default value.
                    if (jsonData.ContainsKey(_ObjectName))
                        obj = JsonConvert.DeserializeObject<T>(jsonData[_ObjectName].ToString(), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
                }
                catch (Exception) {
                    obj = GetListFromJSon<T>(_Data);
                }
            }
            else
            {
                byte[] _Data = response.Content.ReadAsByteArrayAsync().Result;
                try
                {
                    obj.GetType().GetProperty("byteFile").SetValue(obj, _Data);
                }
                catch (Exception)
                {
                }
            }

            return obj;
        }

        /// <summary>
        /// String overload: tries a direct typed deserialize, then the quote-escaping path of
        /// GetListFromJSon on failure. Unlike the reply overload, it neither runs
        /// ReplaceIncorrectElement nor unwraps an object-name key.
        /// </summary>
        public static T GetObjectFromJSon<T>(string rawJSON) where T : new()
        {
            T obj = (T)Activator.CreateInstance(typeof(T));
            try
            {
                obj = JsonConvert.DeserializeObject<T>(rawJSON, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
            }
            catch (Exception) {
                obj = GetListFromJSon<T>(rawJSON);
            }
            return obj;
        }

        /// <summary>
        /// Rewrites raw payload text with literal string replacements, so each rule matches only
        /// the exact spacing written. For example, the dimension rules below match only with a
        /// space after the colon.
        /// </summary>
        public static string ReplaceIncorrectElement(string rawJSON)
        {
            // Drops an empty invoice_sub_statuses array that precedes taxes, and an empty
            // documents array that precedes subject_content. A documents key that follows an empty
            // subject_content is renamed documentsDUPLICATE.
            rawJSON = rawJSON.Replace("\"invoice_sub_statuses\":[],\"taxes\":", "\"taxes\":");
            rawJSON = rawJSON.Replace("\"documents\":[],\"subject_content\":", "\"subject_content\":");
            rawJSON = rawJSON.Replace("\"subject_content\":\"\",\"documents\":", "\"subject_content\":\"\",\"documentsDUPLICATE\":");

            // Empty strings in these numeric and boolean fields become 0.0 or false, so they are
            // read as numbers and booleans instead of text.
            rawJSON = rawJSON.Replace("\"reorder_level\": \"\",", "\"reorder_level\": 0.0,");
            rawJSON = rawJSON.Replace("\"reorder_level\":\"\",", "\"reorder_level\": 0.0,");
            rawJSON = rawJSON.Replace("\"tax_percentage\": \"\",", "\"tax_percentage\": 0.0,");
            rawJSON = rawJSON.Replace("\"tax_percentage\":\"\",", "\"tax_percentage\": 0.0,");
            rawJSON = rawJSON.Replace("\"is_tds_applied\": \"\",", "\"is_tds_applied\": false,");
            rawJSON = rawJSON.Replace("\"is_tds_applied\":\"\",", "\"is_tds_applied\": false,");

            // Arrays under "value" become "lstvalues". Create and Update rename "lstvalues" back
            // to "value" when serializing, so models map both ways.
            rawJSON = rawJSON.Replace("\"value\": [", "\"lstvalues\": [");
            rawJSON = rawJSON.Replace("\"value\":[", "\"lstvalues\":[");
            
            // Empty dimension strings become null, and an empty label_rate becomes 0.00.
            rawJSON = rawJSON.Replace("\"length\": \"\",", "\"length\": null,");
            rawJSON = rawJSON.Replace("\"width\": \"\",", "\"width\": null,");
            rawJSON = rawJSON.Replace("\"height\": \"\",", "\"height\": null,");
            rawJSON = rawJSON.Replace("\"weight\": \"\",", "\"weight\": null,");
            rawJSON = rawJSON.Replace("\"label_rate\": \"\",", "\"label_rate\": 0.00,");
            // Removes the two characters backslash and f, the JSON escape for a form feed. It also
            // removes empty tableDetails arrays.
            rawJSON = rawJSON.Replace("\\f", "" );
            rawJSON = rawJSON.Replace("\"tableDetails\":[]", "" );
            // Arrays under "result" become "lstobjresult".
            rawJSON = rawJSON.Replace("\"result\": [", "\"lstobjresult\": [" );
            rawJSON = rawJSON.Replace("\"result\":[", "\"lstobjresult\":[" );

            // Repeated keys get numbered suffixes so each one maps to its own member.
            RenameDuplicateCaption(ref rawJSON, "submitted_date");
            RenameDuplicateCaption(ref rawJSON, "submitted_by");
            RenameDuplicateCaption(ref rawJSON, "submitter_id");
            RenameDuplicateCaption(ref rawJSON, "approver_id");
            RenameDuplicateCaption(ref rawJSON, "shipment_id");
            RenameDuplicateCaption(ref rawJSON, "eway_bill_details" );

            // Renames an all-digit (or empty) key whose value opens an array of objects to
            // lstPeopleResult. For example, {"7":[{"a":1}]} becomes {"lstPeopleResult":[{"a":1}]}.
            Regex r = new Regex(@"\{""\d*""\:\[\{""");
            rawJSON = r.Replace(rawJSON, @"{""lstPeopleResult"":[{""");
            // When that renamed array sits first inside response.result (already turned into
            // lstobjresult above), the outer key becomes lstresult instead.
            rawJSON = rawJSON.Replace(@"{""response"":{""lstobjresult"":[{""lstPeopleResult"":[{""", @"{""response"":{""lstresult"":[{""lstPeopleResult"":[{""");
            return rawJSON;
        }

        /// <summary>
        /// Replaces only the first occurrence and returns the text unchanged when search is absent.
        /// For example, ("a,b,a", "a", "x") gives "x,b,a".
        /// </summary>
        public static string ReplaceFirst(string text, string search, string replace)
        {
            int pos = text.IndexOf(search);
            if (pos < 0)
            {
                return text;
            }
            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        /// <summary>
        /// Counts the bare caption anywhere in the text. When the count is above one, quoted keys
        /// are numbered in order: two "submitted_date" keys become "submitted_date1" and
        /// "submitted_date2". A renamed key no longer matches the quoted search, so each pass
        /// reaches the next one, and surplus passes change nothing.
        /// </summary>
        private static void RenameDuplicateCaption(ref string rawJSON, string DuplicateCaption)
        {
            int matchCount = Regex.Matches(rawJSON, DuplicateCaption).Count;
            if (matchCount > 1)
            {
                for (int i = 1; i <= matchCount; i++)
                {
                    rawJSON = ReplaceFirst(rawJSON, "\"" + DuplicateCaption + "\"", "\"" + DuplicateCaption + i.ToString() + "\"");
                }
            }
        }

        /// <summary>
        /// Reads the body, applies ReplaceIncorrectElement, then maps the whole body to T.
        /// </summary>
        public static T GetListFromJSon<T>(HttpResponseMessage response) where T : new()
        {
            string _Data = response.Content.ReadAsStringAsync().Result;

            _Data = ReplaceIncorrectElement(_Data);

            return GetListFromJSon<T>(_Data);
        }

        /// <summary>
        /// Tries a plain deserialize first. On failure it assumes unescaped double quotes inside
        /// string values and retries once after escaping them.
        /// </summary>
        public static T GetListFromJSon<T>(string response) where T : new()
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(response, new JsonSerializerSettings {
                    NullValueHandling = NullValueHandling.Ignore
                });
            }
            catch (Exception)
            {
                // Newlines and tabs are dropped. Structural quote patterns are then masked with
                // placeholders, every remaining quote is escaped, and the masks are restored. For
                // example, {"a":"say "hi""} becomes {"a":"say \"hi\""}. If the second deserialize
                // also throws, the exception reaches the caller.
                response = response.Replace("\n", "");
                response = response.Replace("\t", "");
                response = response.Replace("\",\"", "SOO,OO");
                // The three-character pattern is masked before its pieces ": and :" so it is not
                // split between two placeholders.
                response = response.Replace("\":\"", "COO:OO");
                response = response.Replace("\":", "COO:");
                response = response.Replace(":\"", "C:OO");
                response = response.Replace("\"}", "BOO}OO");
                response = response.Replace("{\"", "BOO{OO");
                response = response.Replace("\"", "\\\"");
                response = response.Replace("SOO,OO", "\",\"");
                response = response.Replace("COO:OO", "\":\"");
                // COO:OO is restored before its prefix COO:. In the other order, the longer
                // placeholder would be left half-replaced.
                response = response.Replace("COO:", "\":");
                response = response.Replace("C:OO", ":\"");
                response = response.Replace("BOO}OO", "\"}");
                response = response.Replace("BOO{OO", "{\"");
                return JsonConvert.DeserializeObject<T>(response, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
            }
        }

        /// <summary>
        /// Turns the array under T's CS.ObjectName key into a DataTable. The key must exist in the
        /// top-level object, or the dictionary indexer throws KeyNotFoundException.
        /// </summary>
        private static DataTable GetDataTableFromJSon<T>(HttpResponseMessage response)
        {
            T obj = (T)Activator.CreateInstance(typeof(T));
            string _ObjectName = obj.GetType().GetField(CS.ObjectName).GetValue(obj).ToString();

            string _Data = response.Content.ReadAsStringAsync().Result;
            // Lazily empties each custom_fields array up to the first following ],"cf. For
            // example, "custom_fields":[{..}],"cf_x":1 becomes "custom_fields":[],"cf_x":1.
            // Without Singleline, the match does not cross line breaks.
            var r = new Regex("\"custom_fields\":\\[.*?\\],\"cf");
            _Data = r.Replace(_Data, "\"custom_fields\":[],\"cf");
            // Removes product_tax_category objects with an optional trailing comma. The lazy match
            // ends at the first closing brace after the key.
            _Data = Regex.Replace(_Data, "\"product_tax_category\":\\{.*?\\},?", "", RegexOptions.Singleline);
            // Removes these empty arrays together with their keys.
            _Data = _Data.Replace("\"item_tax_preferences\":[],", "");
            _Data = _Data.Replace("\"tax_groups_details\":[],", "");
            _Data = _Data.Replace("\"tags\":[],", "");
            _Data = _Data.Replace("\"tags\":[]", "");

            Dictionary<string, object> jsonData = JsonConvert.DeserializeObject<Dictionary<string, object>>(_Data);

            // Normalization runs again, this time on the extracted array text alone.
            string TableList = jsonData[_ObjectName].ToString();

            TableList = ReplaceIncorrectElement(TableList);

            // An empty array gives a table with no columns and no rows.
            if (TableList == "[]")
            {
                return new System.Data.DataTable();
            }
            else
            {
                try
                {
                    return (DataTable)JsonConvert.DeserializeObject(TableList, typeof(DataTable), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
                }
                catch
                {
                    // When direct conversion throws, each row is rebuilt from its scalar
                    // properties only. Properties holding arrays or objects are dropped, so the
                    // table keeps flat columns.
                    JArray arr = JArray.Parse(TableList);
                    JArray arr_new = new JArray();
                    foreach (JObject jobject in arr)
                    {
                        JObject _jObject = new JObject();
                        // Navigate all children in object
                        foreach (JProperty item in jobject.Children<JProperty>())
                        {
                            // Check if it's an Array 
                            if (item.Value.Type == JTokenType.Array || item.Value.Type == JTokenType.Object)
                                continue; // Don't add this property to _jObject
                            _jObject[item.Name] = item.Value; // Add it.
                        }
                        arr_new.Add(_jObject);
                    }
                    // Now let's convert our new flatten object to your DataTable
                    return (DataTable)JsonConvert.DeserializeObject(arr_new.ToString(), typeof(DataTable), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
                }
            }
        }

        /// <summary>
        /// Writes the token and org id into the passed ZPara only when they are non-empty, so
        /// existing values are kept otherwise. Returns the same instance.
        /// </summary>
        public static ZPara getZPera(ZPara objZPera, string AuthToken, string OrganizationId)
        {
            if (!Validation.zIsNullOrEmpty(AuthToken)) objZPera.authtoken = AuthToken;
            if (!Validation.zIsNullOrEmpty(OrganizationId)) objZPera.organization_id = OrganizationId;
            return objZPera;
        }

        /// <summary>
        /// Fetches one record. objModel is either a string id or a ZPara whose ModuleId is the id;
        /// null throws at GetType, and any other type fails the cast. The id reaches GetURL as a
        /// string, so most apps get it appended to the module path. objCRMDynamic is passed through
        /// as GetURL's objZPara.
        /// </summary>
        public static T Get<T>(object objModel, string AuthToken, string OrganizationId, bool IsTrackLog, string Source, eZohoApp ZohoApp, ZPara objCRMDynamic = null) where T : new()
        {
            string EntityId = "";
            ZPara objZPara = new ZPara();

            if (objModel.GetType() == typeof(string))
                EntityId = objModel.ToString();
            else
            {
                objZPara = (ZPara)objModel;
                EntityId = objZPara.ModuleId;
            }

            T obj = (T)Activator.CreateInstance(typeof(T));
            string ModuleURL = GetURL<T>(EntityId, OrganizationId, ZohoApp, objCRMDynamic);

            // People sends the id as a query parameter named by the value of T's CS.PKFieldName
            // field. For example, a field holding "recordId" and id "55" add "?recordId=55".
            if (ZohoApp == eZohoApp.ZohoPeople)
            {
                if (!Validation.zIsNullOrEmpty(EntityId))
                {
                    FieldInfo FormPKField = obj.GetType().GetField(CS.PKFieldName);
                    if (FormPKField != null && !Validation.zIsNullOrEmpty(FormPKField))
                    {
                        ModuleURL += "?" + FormPKField.GetValue(obj).ToString() + "=" + EntityId;
                    }
                }
            }
            else if (ZohoApp == eZohoApp.ZohoBooks)
            {
                // Books contact addresses are read from the /address sub path.
                if(typeof(T)==typeof(ContactAddresses))
                    ModuleURL += "/address";
            }

            // For a string objModel, the ZPara sent is a fresh one carrying only the token and org
            // id.
            HttpResponseMessage response = ZohoHttpClient.get(ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));

            if (IsTrackLog)
            {
                FileWriteW.Log("Get", true, true, "Source : " + Source, "url : " + ModuleURL);
            }

            // ExpandoObject targets, CRM and People map the whole body. Other apps unwrap the
            // object-name entry.
            if (obj.GetType() == new System.Dynamic.ExpandoObject().GetType())
            {
                return GetListFromJSon<T>(response);
            }
            else if (ZohoApp == eZohoApp.ZohoCRM || ZohoApp == eZohoApp.ZohoPeople)
                return GetListFromJSon<T>(response);
            else
                return GetObjectFromJSon<T>(response);
        }

        /// <summary>
        /// Lists records. One ZPara supplies the GetURL path parts, the criteria, and the request
        /// parameters that go through getZPera.
        /// </summary>
        public static T GetList<T>(ZPara objZPara, string AuthToken, string OrganizationId, bool IsTrackLog, string Source, eZohoApp ZohoApp) where T : new()
        {
            string ModuleURL = GetURL<T>(objZPara, OrganizationId, ZohoApp, objZPara);

            HttpResponseMessage response = new HttpResponseMessage();
            // People lists go through ZohoHttpClient.post with the URL built from T's view and
            // list action.
            if (ZohoApp == eZohoApp.ZohoPeople)
            {
                response = ZohoHttpClient.post(ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            }
            else if (ZohoApp == eZohoApp.ZohoAnalytics)
            {
                // Analytics v1 export query: JSON errors and output, action EXPORT, API version
                // 1.0. ZOHO_CRITERIA is added, URL-encoded, only when criteria is set.
                ModuleURL += "?";
                ModuleURL += "ZOHO_ERROR_FORMAT=json&ZOHO_ACTION=" + HttpUtility.UrlEncode("EXPORT", Encoding.UTF8) + "&ZOHO_OUTPUT_FORMAT=" + HttpUtility.UrlEncode("json") + "&ZOHO_API_VERSION=1.0";
                if (!Validation.zIsNullOrEmpty(objZPara.criteria)) ModuleURL += "&ZOHO_CRITERIA=" + HttpUtility.UrlEncode(objZPara.criteria, Encoding.UTF8);

                response = ZohoHttpClient.post(ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            }
            else if(ZohoApp == eZohoApp.ZohoAnalyticsV2)
            {
                // V2 adds a URL-encoded CONFIG JSON unless the module name is empty or
                // "datasources" in any case. Quotes in criteria are escaped, so criteria A="x"
                // gives {"responseFormat":"json","criteria":"A=\"x\""}.
                if (!Validation.zIsNullOrEmpty(objZPara.ModuleName) && objZPara.ModuleName.ToLower() != "datasources")
                {
                    ModuleURL += "?CONFIG=";
                    string tmp = "{";
                    tmp += "\"responseFormat\":\"json\"";
                    if (!Validation.zIsNullOrEmpty(objZPara.criteria)) tmp += ",\"criteria\":\"" + objZPara.criteria.Replace("\"","\\\"") + "\"";
                    tmp += "}";
                    ModuleURL += HttpUtility.UrlEncode(tmp, Encoding.UTF8);
                }
                response = ZohoHttpClient.get(ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            }
            else
            {
                // CRM with criteria targets the module's /search path.
                if(ZohoApp == eZohoApp.ZohoCRM && !Validation.zIsNullOrEmpty(objZPara.criteria))
                    ModuleURL += "/search";
                response = ZohoHttpClient.get(ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            }

            if (IsTrackLog)
            {
                FileWriteW.Log("GetList", true, true, "Source : " + Source, "url : " + ModuleURL);
            }

            // Every list reply is mapped as a whole body to T.
            return GetListFromJSon<T>(response);
        }

        /// <summary>
        /// The URL comes only from T's module fields because the model is null, so ids and filters
        /// reach the request only through objZPera.
        /// </summary>
        public static System.Data.DataTable GetDataTable<T>(ZPara objZPera, string AuthToken, string OrganizationId, bool IsTrackLog, string Source, eZohoApp ZohoApp)
        {
            string ModuleURL = GetURL<T>(null, OrganizationId, ZohoApp, null);

            HttpResponseMessage response = ZohoHttpClient.get(ModuleURL, getZPera(objZPera, AuthToken, OrganizationId));

            if (IsTrackLog)
            {
                FileWriteW.Log("GetDataTable", true, true, "Source : " + Source, "url : " + ModuleURL);
            }

            return GetDataTableFromJSon<T>(response);
        }

        /// <summary>
        /// Creates a record. objZPara only feeds GetURL and is then replaced by a fresh ZPara for
        /// the request itself.
        /// </summary>
        public static T Create<T>(object objModule, string AuthToken, string OrganizationId, eZohoApp ZohoApp, ZPara objZPara = null, bool IsPatchMethod = false) where T : new()
        {
            // People copies the insert action into CS.FormAction before GetURL, which builds the
            // form segment from it. Missing fields are ignored, and the form segment is then left
            // out.
            if (ZohoApp == eZohoApp.ZohoPeople)
            {
                try
                {
                    string FormAction = objModule.GetType().GetField(CS.InsertAction).GetValue(objModule).ToString();
                    objModule.GetType().GetField(CS.FormAction).SetValue(objModule, FormAction);
                }
                catch { }
            }

            string _ModuleURL = GetURL<T>(objModule, OrganizationId, ZohoApp, objZPara);

            objZPara = new ZPara();
            if (ZohoApp == eZohoApp.ZohoPeople)
            {
                // People sends the model as inputData JSON; Analytics targets put it in the query,
                // and the rest use JSONString.
                objZPara.inputData = JsonConvert.SerializeObject(objModule, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
            }
            else if (ZohoApp == eZohoApp.ZohoAnalytics)
            {
                _ModuleURL += "?";
                _ModuleURL += "ZOHO_ERROR_FORMAT=json&ZOHO_ACTION=" + HttpUtility.UrlEncode("ADDROW", Encoding.UTF8) + "&ZOHO_OUTPUT_FORMAT=" + HttpUtility.UrlEncode("json") + "&ZOHO_API_VERSION=1.0";
                StringBuilder sbContent = new StringBuilder(string.Empty);
                // Each pair from ZohoHttpClient.getDicParameters is URL-encoded and appended as
                // &key=value after the ADDROW action parameters.
                foreach (var kvp in ZohoHttpClient.getDicParameters(objModule))
                {
                    sbContent.Append('&').Append(HttpUtility.UrlEncode(kvp.Key.ToString(), Encoding.UTF8)).Append('=').Append(HttpUtility.UrlEncode(kvp.Value.ToString(), Encoding.UTF8));
                }
                _ModuleURL += sbContent.ToString();
            }
            else if (ZohoApp == eZohoApp.ZohoAnalyticsV2)
            {
                // V2 sends the model as a path-encoded CONFIG JSON in the query string.
                _ModuleURL += "?CONFIG=";
                string tmp = JsonConvert.SerializeObject(objModule, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
                _ModuleURL += HttpUtility.UrlPathEncode(tmp);
            }
            else
            {
                objZPara.JSONString = JsonConvert.SerializeObject(objModule, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
                // Restores the "value" key that ReplaceIncorrectElement renamed to "lstvalues"
                // when reading.
                objZPara.JSONString = objZPara.JSONString.Replace("\"lstvalues\":[", "\"value\":[");
            }

            // Sub-resources named by the URL ending take parent ids from the model's properties.
            // Purchase receives need purchaseorder_id, packages need salesorder_id, and shipment
            // orders need both salesorder_id and package_ids. The property must exist, or the
            // lookup throws.
            if (_ModuleURL.EndsWith(CS.purchasereceives))
                objZPara.purchaseorder_id = objModule.GetType().GetProperty(CS.purchaseorder_id).GetValue(objModule).ToString();
            else if (_ModuleURL.EndsWith(CS.packages))
                objZPara.salesorder_id = objModule.GetType().GetProperty(CS.salesorder_id).GetValue(objModule).ToString();
            else if (_ModuleURL.EndsWith(CS.shipmentorders))
            {
                objZPara.salesorder_id = objModule.GetType().GetProperty(CS.salesorder_id).GetValue(objModule).ToString();
                objZPara.package_ids = objModule.GetType().GetProperty(CS.package_ids).GetValue(objModule).ToString();
            }
            else if (_ModuleURL.EndsWith("uncategorized/match"))
            {
                // An uncategorized match puts the statement ids in the query string and the
                // account id in ZPara.
                _ModuleURL = _ModuleURL + "?" + CS.statement_ids + "=" + objModule.GetType().GetProperty(CS.statement_ids).GetValue(objModule).ToString();
                objZPara.account_id = objModule.GetType().GetProperty(CS.account_id).GetValue(objModule).ToString();
            }

            HttpResponseMessage response = new HttpResponseMessage();
            // IsPatchMethod routes the request through ZohoHttpClient.patch instead of post.
            if (IsPatchMethod)
            {
                response = ZohoHttpClient.patch(_ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            }
            else { 
                response = ZohoHttpClient.post(_ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            }
            
            // CRM, Cliq, People and both Analytics targets map the whole body. Other apps unwrap
            // the object-name entry.
            if (ZohoApp == eZohoApp.ZohoCRM || ZohoApp == eZohoApp.ZohoCliq || ZohoApp == eZohoApp.ZohoPeople || ZohoApp == eZohoApp.ZohoAnalytics || ZohoApp == eZohoApp.ZohoAnalyticsV2)
                return GetListFromJSon<T>(response);
            else
                return GetObjectFromJSon<T>(response);
        }

        /// <summary>
        /// Sets the CS.ModuleName field and the CS.URLParentId and CS.URLParentName properties to
        /// null. Each runs in its own try, so a missing or non-nullable member skips only itself.
        /// Returns the same instance.
        /// </summary>
        public static object RemoveExtraKey(object obj)
        {
            try { obj.GetType().GetField(CS.ModuleName).SetValue(obj, null); } catch { }
            try { obj.GetType().GetProperty(CS.URLParentId).SetValue(obj, null); } catch { }
            try { obj.GetType().GetProperty(CS.URLParentName).SetValue(obj, null); } catch { }
            return obj;
        }

        /// <summary>
        /// Copies the three routing members from objCopy to obj as strings. All values are read
        /// before any is written, and a value that cannot be read is written as "".
        /// </summary>
        public static object SetExtraKey(object obj, object objCopy)
        {
            string _ModuleName = ""; string _URLParentId = ""; string _URLParentName = "";
            try { _ModuleName = objCopy.GetType().GetField(CS.ModuleName).GetValue(objCopy).ToString(); } catch { }
            try { _URLParentId = objCopy.GetType().GetProperty(CS.URLParentId).GetValue(objCopy).ToString(); } catch { }
            try { _URLParentName = objCopy.GetType().GetProperty(CS.URLParentName).GetValue(objCopy).ToString(); } catch { }

            try { obj.GetType().GetField(CS.ModuleName).SetValue(obj, _ModuleName); } catch { }
            try { obj.GetType().GetProperty(CS.URLParentId).SetValue(obj, _URLParentId); } catch { }
            try { obj.GetType().GetProperty(CS.URLParentName).SetValue(obj, _URLParentName); } catch { }

            return obj;
        }

        /// <summary>
        /// Updates record ModuleId. People first copies the update action into CS.FormAction so
        /// GetURL builds the right form segment.
        /// </summary>
        public static T Update<T>(string ModuleId, object objModule, string AuthToken, string OrganizationId, eZohoApp ZohoApp, ZPara objZPara = null) where T : new()
        {
            if (ZohoApp == eZohoApp.ZohoPeople)
            {
                try
                {
                    string FormAction = objModule.GetType().GetField(CS.UpdateAction).GetValue(objModule).ToString();
                    objModule.GetType().GetField(CS.FormAction).SetValue(objModule, FormAction);
                }
                catch { }
            }

            string _ModuleURL = GetURL<T>(objModule, OrganizationId, ZohoApp, objZPara);

            // People sends the id as a primary-key query parameter, and Analytics uses it as
            // criteria below. Other apps append "/ModuleId".
            if (ZohoApp == eZohoApp.ZohoPeople)
            {
                T obj = (T)Activator.CreateInstance(typeof(T));
                FieldInfo FormPKField = obj.GetType().GetField(CS.PKFieldName);
                if (FormPKField != null && !Validation.zIsNullOrEmpty(FormPKField) && !Validation.zIsNullOrEmpty(ModuleId))
                    _ModuleURL = _ModuleURL + "?" + FormPKField.GetValue(obj).ToString() + "=" + ModuleId;
            }
            else if (ZohoApp != eZohoApp.ZohoAnalytics && ZohoApp != eZohoApp.ZohoAnalyticsV2)
                _ModuleURL = _ModuleURL + "/" + ModuleId;

            // Address models get their own SubModuleName after the id. For example, id "9" and
            // SubModuleName "address" give ".../9/address".
            if (objModule != null && objModule.GetType() == typeof(Address))
            {
                try
                {
                    FieldInfo SubModuleName = objModule.GetType().GetField(CS.SubModuleName);
                    if (SubModuleName != null)
                        _ModuleURL = _ModuleURL + "/" + SubModuleName.GetValue(objModule).ToString();
                }
                catch { }
            }

            HttpResponseMessage response = new HttpResponseMessage();
            // The request always gets a fresh ZPara; the caller's objZPara only affected GetURL.
            objZPara = new ZPara();
            if (ZohoApp == eZohoApp.ZohoPeople)
            {
                objZPara.inputData = JsonConvert.SerializeObject(objModule, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
                response = ZohoHttpClient.post(_ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            }
            else if (ZohoApp == eZohoApp.ZohoAnalytics)
            {
                _ModuleURL += "?";
                // ModuleId is sent as ZOHO_CRITERIA with action UPDATE, and the model's pairs
                // follow as query parameters.
                _ModuleURL += "ZOHO_ERROR_FORMAT=json&ZOHO_ACTION=" + HttpUtility.UrlEncode("UPDATE", Encoding.UTF8) + "&ZOHO_OUTPUT_FORMAT=" + HttpUtility.UrlEncode("json") + "&ZOHO_API_VERSION=1.0";
                _ModuleURL += "&ZOHO_CRITERIA=" + HttpUtility.UrlEncode(ModuleId, Encoding.UTF8);
                StringBuilder sbContent = new StringBuilder(string.Empty);
                foreach (var kvp in ZohoHttpClient.getDicParameters(objModule))
                {
                    sbContent.Append('&').Append(HttpUtility.UrlEncode(kvp.Key.ToString(), Encoding.UTF8)).Append('=').Append(HttpUtility.UrlEncode(kvp.Value.ToString(), Encoding.UTF8));
                }
                _ModuleURL += sbContent.ToString();

                response = ZohoHttpClient.post(_ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            }
            else if (ZohoApp == eZohoApp.ZohoAnalyticsV2)
            {
                _ModuleURL += "?CONFIG=";
                string tmp = JsonConvert.SerializeObject(objModule, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
                _ModuleURL += HttpUtility.UrlPathEncode(tmp);

                // V2 and the default apps send the update through ZohoHttpClient.put.
                response = ZohoHttpClient.put(_ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            }
            else
            {
                objZPara.JSONString = JsonConvert.SerializeObject(objModule, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
                objZPara.JSONString = objZPara.JSONString.Replace("\"lstvalues\":[", "\"value\":[");
                response = ZohoHttpClient.put(_ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            }

            // CRM, People and both Analytics targets map the whole body. Other apps unwrap the
            // object-name entry.
            if (ZohoApp == eZohoApp.ZohoCRM || ZohoApp == eZohoApp.ZohoPeople || ZohoApp == eZohoApp.ZohoAnalytics || ZohoApp == eZohoApp.ZohoAnalyticsV2)
                return GetListFromJSon<T>(response);
            else
                return GetObjectFromJSon<T>(response);
        }

        /// <summary>
        /// Deletes by id and returns a message. Analytics returns its error message, or "" when no
        /// error is reported.
        /// </summary>
        public static string Delete<T>(string ModuleId, string AuthToken, string OrganizationId, eZohoApp ZohoApp, ZPara objZPara=null)
        {
            string _ModuleURL = GetURL<T>(null, OrganizationId, ZohoApp, objZPara);

            if (ZohoApp == eZohoApp.ZohoAnalytics)
            {
                _ModuleURL += "?";
                _ModuleURL += "ZOHO_ERROR_FORMAT=json&ZOHO_ACTION=" + HttpUtility.UrlEncode("DELETE", Encoding.UTF8) + "&ZOHO_OUTPUT_FORMAT=" + HttpUtility.UrlEncode("json") + "&ZOHO_API_VERSION=1.0";
                _ModuleURL += "&ZOHO_CRITERIA=" + HttpUtility.UrlEncode(ModuleId, Encoding.UTF8);

                HttpResponseMessage response = ZohoHttpClient.post(_ModuleURL, getZPera(new ZPara(), AuthToken, OrganizationId));
                string _Data = response.Content.ReadAsStringAsync().Result;
                // The Analytics reply is normalized and mapped to AnalyticDataTable, and only its
                // response member is kept.
                Analytics.Response _resData = GetListFromJSon<Analytics.AnalyticDataTable>(ReplaceIncorrectElement(_Data)).response;
                if (_resData.error != null && !Validation.zIsNullOrEmpty(_resData.error.message))
                    return _resData.error.message.ToString();
                else
                    return "";
            }
            else {
                // People passes the id as a primary-key query parameter. Other apps append
                // "/ModuleId" to the path.
                if (ZohoApp == eZohoApp.ZohoPeople)
                {
                    T obj = (T)Activator.CreateInstance(typeof(T));
                    FieldInfo FormPKField = obj.GetType().GetField(CS.PKFieldName);
                    if (FormPKField != null && !Validation.zIsNullOrEmpty(FormPKField) && !Validation.zIsNullOrEmpty(ModuleId))
                        _ModuleURL = _ModuleURL + "?" + FormPKField.GetValue(obj).ToString() + "=" + ModuleId;
                }
                else
                    _ModuleURL = _ModuleURL + "/" + ModuleId;

                HttpResponseMessage response = ZohoHttpClient.delete(_ModuleURL, getZPera(new ZPara(), AuthToken, OrganizationId));
                var _Response = response.Content.ReadAsStringAsync().Result;
                // Returns the "message" entry of the parsed reply. A reply without that key throws
                // KeyNotFoundException.
                return JU.zDeserializeJSON<Dictionary<string, object>>(_Response)["message"].ToString();
            }
        }

        /// <summary>
        /// Posts to base/id/[status|substatus]/name. "cs_review" gives .../id/substatus/cs_review,
        /// and "review_cs" gives .../id/substatus/review. "void" gives .../id/status/void. A name
        /// equal, ignoring case, to the description of eZohoStatus.Active or Inactive gets no
        /// status segment.
        /// </summary>
        public static string ChangeStatus<T>(string ModuleId, string APIStatusName, string AuthToken, string OrganizationId, eZohoApp ZohoApp)
        {
            string _ModuleURL = GetURL<T>(null, OrganizationId, ZohoApp, null) + "/" + ModuleId;
            string StatusType = "status";
            // The prefix and suffix checks ignore case. A "cs_" prefix stays in the name, while a
            // "_cs" suffix is removed.
            if (APIStatusName.ToLower().StartsWith("cs_"))
                StatusType = "substatus";
            else if (APIStatusName.ToLower().EndsWith("_cs")) {
                StatusType = "substatus";
                APIStatusName = APIStatusName.Replace("_cs", "");
            }

            if (APIStatusName.ToLower() != BU.GetDescription(eZohoStatus.Active).ToLower() && APIStatusName.ToLower() != BU.GetDescription(eZohoStatus.Inactive).ToLower())
                _ModuleURL = _ModuleURL + "/" + StatusType;

            _ModuleURL = _ModuleURL + "/" + APIStatusName;
            HttpResponseMessage response = ZohoHttpClient.post(_ModuleURL, getZPera(new ZPara(), AuthToken, OrganizationId));
            var _Response = response.Content.ReadAsStringAsync().Result;
            return JU.zDeserializeJSON<Dictionary<string, object>>(_Response)["message"].ToString();
        }

        /// <summary>
        /// The URL ends with BU.GetDescription of the approval status. The reason carries the enum
        /// member's name.
        /// </summary>
        public static string ChangeApprovalStatus<T>(string ModuleId, eZohoApprovalStatus ZohoApprovalStatus, string AuthToken, string OrganizationId, eZohoApp ZohoApp)
        {
            string _ModuleURL = GetURL<T>(null, OrganizationId, ZohoApp, null) + "/" + ModuleId + "/" + BU.GetDescription(ZohoApprovalStatus);
            HttpResponseMessage response = ZohoHttpClient.post(_ModuleURL, getZPera(new ZPara { reason = ZohoApprovalStatus.ToString() }, AuthToken, OrganizationId));
            var _Response = response.Content.ReadAsStringAsync().Result;
            return JU.zDeserializeJSON<Dictionary<string, object>>(_Response)["message"].ToString();
        }

        /// <summary>
        /// GetURL receives the CRMTag as its model, so for CRM its parent fields shape the path.
        /// ids are sent as given, and tag_names are URL-encoded. A reply without a readable message
        /// returns "".
        /// </summary>
        public static string ManageTag<T>(CRMTag objCRMTag, string AuthToken, string OrganizationId, eZohoApp ZohoApp)
        {
            string _ModuleURL = GetURL<T>(objCRMTag, OrganizationId, ZohoApp);
            _ModuleURL = _ModuleURL + "?ids=" + objCRMTag.ids + "&tag_names=" + HttpUtility.UrlEncode(objCRMTag.tag_names, Encoding.UTF8);
            HttpResponseMessage response = ZohoHttpClient.post(_ModuleURL, getZPera(new ZPara(), AuthToken, OrganizationId));
            var _Response = response.Content.ReadAsStringAsync().Result;
            try
            {
                return JU.zDeserializeJSON<Dictionary<string, object>>(_Response)["message"].ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Books host, T's module, the id, then /bills. The body is obj serialized without nulls or
        /// defaults.
        /// </summary>
        public static string ApplyVendorCredit<T>(string ModuleId, object obj, string AuthToken, string OrganizationId)
        {
            string _ModuleURL = GetURL<T>(null, OrganizationId, eZohoApp.ZohoBooks, null) + "/" + ModuleId + "/bills";
            ZPara objZPara = new ZPara();
            objZPara.JSONString = JsonConvert.SerializeObject(obj, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
            HttpResponseMessage response = ZohoHttpClient.post(_ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            var _Response = response.Content.ReadAsStringAsync().Result;
            return JU.zDeserializeJSON<Dictionary<string, object>>(_Response)["message"].ToString();
        }

        /// <summary>
        /// Same pattern as ApplyVendorCredit, ending in /landedcosts.
        /// </summary>
        public static string ApplyLandedCost<T>(string ModuleId, object obj, string AuthToken, string OrganizationId)
        {
            string _ModuleURL = GetURL<T>(null, OrganizationId, eZohoApp.ZohoBooks, null) + "/" + ModuleId + "/landedcosts";
            ZPara objZPara = new ZPara();
            objZPara.JSONString = JsonConvert.SerializeObject(obj, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
            HttpResponseMessage response = ZohoHttpClient.post(_ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            var _Response = response.Content.ReadAsStringAsync().Result;
            return JU.zDeserializeJSON<Dictionary<string, object>>(_Response)["message"].ToString();
        }

        /// <summary>
        /// Posts to .../id/images, with the image path carried in ZPara.image.
        /// </summary>
        public static string AttachImageToItem<T>(string ModuleId, string ImagePath, string AuthToken, string OrganizationId, eZohoApp ZohoApp)
        {
            string _ModuleURL = GetURL<T>(null, OrganizationId, ZohoApp, null) + "/" + ModuleId + "/images";
            ZPara objZPara = new ZPara { image = ImagePath };
            HttpResponseMessage response = ZohoHttpClient.post(_ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            var _Response = response.Content.ReadAsStringAsync().Result;
            return JU.zDeserializeJSON<Dictionary<string, object>>(_Response)["message"].ToString();
        }

        /// <summary>
        /// The URL comes from T's module fields on the WorkDrive host. All upload data rides in
        /// objZPara.
        /// </summary>
        public static T UploadFileToWorkDrive<T>(ZPara objZPara, string AuthToken, string OrganizationId) where T : new()
        {
            string ModuleURL = GetURL<T>(null, OrganizationId, eZohoApp.ZohoWorkDrive, null);
            HttpResponseMessage response = ZohoHttpClient.post(ModuleURL, getZPera(objZPara, AuthToken, OrganizationId));
            return GetListFromJSon<T>(response);
        }

        /// <summary>
        /// Parameters come in OrganizationId, AuthToken order, the reverse of the other methods.
        /// The file is passed under the key "file" as a single path posted to .../id/Attachments.
        /// </summary>
        public static T AttachDocumentToCRM<T>(string ModuleId, string FilePath, string OrganizationId, string AuthToken) where T : new()
        {
            string _ModuleURL = GetURL<T>(null, OrganizationId, eZohoApp.ZohoCRM, null) + "/" + ModuleId + "/Attachments";
            KeyValuePair<string, string[]> fileKvp = new KeyValuePair<string, string[]>("file", new[] { FilePath });
            System.Net.Http.HttpResponseMessage response = ZohoHttpClient.post(_ModuleURL,getZPera(new ZPara(), AuthToken, OrganizationId),new ZPara(), fileKvp);
            return GetListFromJSon<T>(response);
        }

        /// <summary>
        /// A SendMailStatement object posts to /statements/email, and SOEmailSend or POEmailSend
        /// posts to /email. Any other type posts to base/id. objZPera is modified in place.
        /// </summary>
        public static string SendMailStatement<T>(ZPara objZPera, string ModuleId, object obj, string AuthToken, string OrganizationId, eZohoApp ZohoApp)
        {
            string _ModuleURL = GetURL<T>(null, OrganizationId, ZohoApp, null) + "/" + ModuleId;

            if (obj.GetType() == typeof(SendMailStatement))
                _ModuleURL += "/statements/email";
            else if (obj.GetType() == typeof(SOEmailSend) || obj.GetType() == typeof(POEmailSend))
                _ModuleURL += "/email";
            objZPera.JSONString = JsonConvert.SerializeObject(obj, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
            HttpResponseMessage response = ZohoHttpClient.post(_ModuleURL, getZPera(objZPera, AuthToken, OrganizationId));
            var _Response = response.Content.ReadAsStringAsync().Result;
            return JU.zDeserializeJSON<Dictionary<string, object>>(_Response)["message"].ToString();
        }
    }
}
