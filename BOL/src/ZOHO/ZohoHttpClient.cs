using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Web;

namespace BOL.ZOHO
{
    /// <summary>
    /// All HTTP calls of the Zoho layer. The set [ModelProperty] properties of a ZPara (not null,
    /// and for a plain bool not false) are sent under their ParameterName, which is used as written
    /// (some are pre-encoded, e.g. "page%5Boffset%5D") while values are escaped: in the query
    /// string, except JSONString, inputData and the OAuth grant fields, which go in a form body
    /// (POST/PUT/PATCH), and image / ContentPath, which name a local file that is uploaded (as
    /// "image" / "content"). authtoken goes as "Authorization: Zoho-oauthtoken", ZAnalyticsOrgId
    /// as the "ZANALYTICS-ORGID" header. A reply that is not 2xx throws HttpRequestException.
    /// </summary>
    public static class ZohoHttpClient
    {
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromMinutes(10) };
        private static readonly string[] BodyParameters = { "JSONString", "inputData", "grant_type", "client_id", "client_secret", "redirect_uri", "code", "refresh_token" };
        private static readonly Dictionary<string, string> FileParameters = new Dictionary<string, string> { { "image", "image" }, { "ContentPath", "content" } };

        public static HttpResponseMessage get(string url, ZPara objZPara) { return Send(HttpMethod.Get, url, objZPara); }
        public static HttpResponseMessage delete(string url, ZPara objZPara) { return Send(HttpMethod.Delete, url, objZPara); }
        public static HttpResponseMessage post(string url, ZPara objZPara) { return Send(HttpMethod.Post, url, objZPara); }
        public static HttpResponseMessage put(string url, ZPara objZPara) { return Send(HttpMethod.Put, url, objZPara); }
        public static HttpResponseMessage patch(string url, ZPara objZPara) { return Send(new HttpMethod("PATCH"), url, objZPara); }

        /// <summary>
        /// Multipart upload: objZPara goes as for the other calls, the parameters of objFormPara as
        /// form fields, and each path of files.Value as a file part named files.Key.
        /// </summary>
        public static HttpResponseMessage post(string url, ZPara objZPara, ZPara objFormPara, KeyValuePair<string, string[]> files)
        {
            MultipartFormDataContent content = new MultipartFormDataContent();
            foreach (KeyValuePair<string, object> kvp in getDicParameters(objFormPara, true))
                content.Add(new StringContent(ToText(kvp.Value), Encoding.UTF8), kvp.Key);
            foreach (string path in files.Value ?? new string[0])
                content.Add(new ByteArrayContent(File.ReadAllBytes(path)), files.Key, Path.GetFileName(path));
            return Send(HttpMethod.Post, url, objZPara, content);
        }

        /// <summary>
        /// Name/value pairs of the object's non-null public properties, named by their
        /// [ModelProperty] ParameterName when they have one, else by the property name.
        /// </summary>
        public static Dictionary<string, object> getDicParameters(object obj)
        {
            return getDicParameters(obj, false);
        }

        /// <summary>
        /// With IsSkipFalseBool a plain (non-nullable) bool that is false counts as not set, as
        /// ZPara's show_transacted_out and include_empty_batches always hold a value.
        /// </summary>
        private static Dictionary<string, object> getDicParameters(object obj, bool IsSkipFalseBool)
        {
            Dictionary<string, object> dicParameters = new Dictionary<string, object>();
            if (obj == null) return dicParameters;
            foreach (PropertyInfo pro in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (pro.GetIndexParameters().Length > 0) continue;
                object value = pro.GetValue(obj);
                if (value == null || (IsSkipFalseBool && pro.PropertyType == typeof(bool) && !(bool)value)) continue;
                ModelPropertyAttribute attr = pro.GetCustomAttributes(typeof(ModelPropertyAttribute), true).OfType<ModelPropertyAttribute>().FirstOrDefault();
                dicParameters[attr != null ? attr.ParameterName : pro.Name] = value;
            }
            return dicParameters;
        }

        private static HttpResponseMessage Send(HttpMethod method, string url, ZPara objZPara, HttpContent content = null)
        {
            bool IsFormBody = content == null && method != HttpMethod.Get && method != HttpMethod.Delete;
            StringBuilder query = new StringBuilder();
            List<KeyValuePair<string, string>> body = new List<KeyValuePair<string, string>>();
            List<KeyValuePair<string, string>> files = new List<KeyValuePair<string, string>>();
            string token = null, analyticsOrgId = null;
            foreach (KeyValuePair<string, object> kvp in getDicParameters(objZPara, true))
            {
                string value = ToText(kvp.Value);
                if (kvp.Key == "authtoken") token = value;
                else if (kvp.Key == "ZAnalyticsOrgId") analyticsOrgId = value;
                else if (IsFormBody && FileParameters.ContainsKey(kvp.Key)) files.Add(new KeyValuePair<string, string>(FileParameters[kvp.Key], value));
                else if (IsFormBody && BodyParameters.Contains(kvp.Key)) body.Add(new KeyValuePair<string, string>(kvp.Key, value));
                else query.Append(query.Length == 0 && !url.Contains("?") ? "?" : "&").Append(kvp.Key).Append('=').Append(Uri.EscapeDataString(value));
            }

            HttpRequestMessage request = new HttpRequestMessage(method, url + query.ToString());
            if (!string.IsNullOrEmpty(token)) request.Headers.TryAddWithoutValidation("Authorization", "Zoho-oauthtoken " + token);
            if (!string.IsNullOrEmpty(analyticsOrgId)) request.Headers.TryAddWithoutValidation("ZANALYTICS-ORGID", analyticsOrgId);
            if (IsFormBody && files.Count > 0)
            {
                MultipartFormDataContent multipart = new MultipartFormDataContent();
                foreach (KeyValuePair<string, string> field in body)
                    multipart.Add(new StringContent(field.Value, Encoding.UTF8), field.Key);
                foreach (KeyValuePair<string, string> file in files)
                    multipart.Add(new ByteArrayContent(File.ReadAllBytes(file.Value)), file.Key, Path.GetFileName(file.Value));
                content = multipart;
            }
            else if (IsFormBody)
                content = new StringContent(string.Join("&", body.Select(o => o.Key + "=" + HttpUtility.UrlEncode(o.Value, Encoding.UTF8))), Encoding.UTF8, "application/x-www-form-urlencoded");
            request.Content = content;

            HttpResponseMessage response = Client.SendAsync(request).GetAwaiter().GetResult();
            if (!response.IsSuccessStatusCode)
            {
                string reply = response.Content == null ? "" : response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                throw new HttpRequestException("Response status code " + (int)response.StatusCode + " (" + response.ReasonPhrase + ") from " + method + " " + url + ": " + reply);
            }
            return response;
        }

        private static string ToText(object value)
        {
            if (value is bool) return value.ToString().ToLower();
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
