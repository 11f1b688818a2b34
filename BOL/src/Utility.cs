/*
 * Extension helpers for moving objects to and from text. JU converts JSON with
 * JavaScriptSerializer, re-indents compact JSON and can relabel DateTime properties as UTC. XU
 * writes XML with XmlSerializer and reads it back after a regex cleanup pass. On failure, JSON
 * reading returns a new object, XML writing returns an error string, and XML reading logs and
 * rethrows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Concurrent;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.XPath;
using System.Reflection;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Web;
using System.Web.Script.Serialization;
using System.Linq;
using System.Net.Http;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO.Compression;

namespace BOL
{
    public static class JU
    {
        #region Common JSON Comparison

        /// <summary>
        /// Deserialize JSON to C# Object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static T zDeserializeJSON<T>(this String data) where T : new()
        {
            // T must have a public parameterless constructor. This object is what comes back if
            // parsing fails.
            T objXML = new T();
            try
            {
                var jss = new JavaScriptSerializer() { MaxJsonLength = int.MaxValue };
                objXML = jss.Deserialize<T>(data);
            }
            catch (Exception ex)
            {
                var s = ex.Message;
            }

            // JSON that reads as null also ends here as a new T, so callers never receive null.
            return objXML == null ? new T() : objXML;
        }

        /// <summary>
        /// Serialize C# Object to JSON
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string zSerializeJSON(this Object obj)
        {
            var jss = new JavaScriptSerializer() { MaxJsonLength = int.MaxValue };
            return jss.Serialize(obj);
        }

        /// <summary>
        /// set all date fields to UTC date so it convert to local timezone automatically
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static object SetUTCDate(this Object obj)
        {
            // Relabels the object in place and returns obj. For a boxed struct only the box
            // changes, so the caller must use the returned value.
            ConvertToUTCDate(ref obj);
            return obj;
        }

        /// <summary>
        /// set UTC date to object to it will convert to local timezone
        /// </summary>
        /// <param name="obj"></param>
        private static void ConvertToUTCDate(ref Object obj)
        {
            // Only public properties of the object itself are visited. Fields, and dates inside
            // nested objects or list items, are left as they are.
            Type objType = obj.GetType();
            PropertyInfo[] lstProp = objType.GetProperties();
            for (int iPI = 0; iPI < lstProp.Length; iPI++)
            {
                PropertyInfo p = lstProp[iPI];
                if (p.PropertyType == typeof(DateTime))
                {
                    DateTime dt = (DateTime)p.GetValue(obj, null);
                    // Keeps the ticks and changes only the Kind, so the clock time does not shift:
                    // 10:00 Local becomes 10:00 Utc, which a client then shows in its own zone.
                    dt = new DateTime(dt.Ticks, DateTimeKind.Utc);
                    p.SetValue(obj, dt, null);
                }
                else if (p.PropertyType == typeof(DateTime?))
                {
                    var dt = (DateTime?)p.GetValue(obj, null);
                    if (dt.HasValue)
                    {
                        DateTime? dt2 = new DateTime(dt.Value.Ticks, DateTimeKind.Utc);
                        p.SetValue(obj, dt2, null);
                    }
                }
            }
        }

        /// <summary>
        /// Re-indents JSON text one character at a time without parsing it. Braces and brackets
        /// open an indented line, commas break lines and colons gain a space. Anything inside a
        /// string literal is copied unchanged, and whitespace in the input is kept as is.
        /// </summary>
        public static String FormatJson(string str)
        {
            int INITIAL_INDENT = 0;
            String INDENT_STRING = "    ";

            var indent = INITIAL_INDENT;
            var quoted = false;
            var sb = new StringBuilder();
            for (var i = 0; i < str.Length; i++)
            {
                var ch = str[i];
                switch (ch)
                {
                    case '{':
                    case '[':
                        sb.Append(ch);
                        if (!quoted)
                        {
                            sb.AppendLine();
                            // Depth rises before indenting. So {"a":1} becomes three lines: {,
                            // then four spaces followed by "a": 1, then }.
                            Enumerable.Range(0, ++indent).ForEach(item => sb.Append(INDENT_STRING));
                        }
                        break;

                    case '}':
                    case ']':
                        if (!quoted)
                        {
                            sb.AppendLine();
                            // Depth drops before the closing mark is written, so it lines up with
                            // its opener. An unmatched closer drives depth negative, and
                            // Enumerable.Range then throws.
                            Enumerable.Range(0, --indent).ForEach(item => sb.Append(INDENT_STRING));
                        }
                        sb.Append(ch);
                        break;

                    case '"':
                        sb.Append(ch);
                        bool escaped = false;
                        var index = i;
                        // Counts the backslashes right before this quote. An odd count means the
                        // quote is escaped and stays inside the string; with two backslashes, they
                        // escape each other and the quote still toggles.
                        while (index > 0 && str[--index] == '\\')
                            escaped = !escaped;
                        if (!escaped)
                            quoted = !quoted;
                        break;

                    case ',':
                        sb.Append(ch);
                        if (!quoted)
                        {
                            sb.AppendLine();
                            Enumerable.Range(0, indent).ForEach(item => sb.Append(INDENT_STRING));
                        }
                        break;

                    case ':':
                        sb.Append(ch);
                        if (!quoted)
                            sb.Append(" ");
                        break;

                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

        private static DateTime UTC(this DateTime dateTime)
        {
            return new DateTime(dateTime.Ticks, DateTimeKind.Utc);
        }

        private static DateTime? UTC(this DateTime? dateTime)
        {
            if (dateTime.HasValue)
                return dateTime.Value.UTC();
            else
                return dateTime;
        }

        #endregion Common JSON Comparison
    }

    static class Extensions
    {
        public static void ForEach<T>(this IEnumerable<T> ie, Action<T> action)
        {
            foreach (var i in ie)
            {
                action(i);
            }
        }
    }

    public static class XU
    {
        #region Common XML Comparison

        private static readonly ConcurrentDictionary<Type, XmlSerializer> xmlSerializerCache = new ConcurrentDictionary<Type, XmlSerializer>();

        /// <summary>
        /// Serialize C# Object to xml string
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string zSerializeXML(this Object obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }

            try
            {
                // The serializer is built for the runtime type, so a derived object is written
                // with its own members. A type XmlSerializer cannot handle ends in the catch
                // below.
                var s = new XmlSerializer(obj.GetType());
                var sw = new StringWriter();
                XmlWriterSettings xws = new XmlWriterSettings();
                xws.OmitXmlDeclaration = true;
                using (XmlWriter axml = XmlWriter.Create(sw, xws))
                {
                    s.Serialize(axml, obj);
                    return sw.ToString();
                }
            }
            catch (Exception ex)
            {
                // Failure comes back as text starting with "XMLError: ", not as an exception, so
                // callers must check for that prefix.
                return "XMLError: " + ex.Message + " | " + ex.InnerException?.Message;
            }
        }

        public static T zDeserializeXML<T>(this string strXML)
        {
            T objXML = Activator.CreateInstance<T>();
            try
            {
                // Strips numeric character references. Each match stops at the first semicolon, so
                // "&#1;abc&#2;" keeps the text between the two references.
                strXML = Regex.Replace(strXML, "&#.*?;", "", RegexOptions.Compiled);
                // Removes empty self-closing elements such as <NAME TYPE="String"/>. It only
                // matches when the text before "/>" contains none of the characters ( ) < > or a
                // dot.
                strXML = Regex.Replace(strXML, "<[a-zA-Z].[^(><.)]+/>", "", RegexOptions.Compiled);
                strXML = Regex.Replace(strXML, "<STATKEY>(.*?)<\\/STATKEY>", "", RegexOptions.Compiled);
                // Declares the UDF prefix on each COLLECTION start tag, so elements named
                // UDF:something parse instead of failing on an undeclared prefix.
                strXML = strXML.Replace("<COLLECTION ", "<COLLECTION " + "xmlns:UDF=\"TallyUDF\"" + " ");

                XmlSerializer ser = xmlSerializerCache.GetOrAdd(typeof(T), t => new XmlSerializer(t, new XmlRootAttribute()));
                StringReader readerstr = new StringReader(strXML);
                objXML = (T)ser.Deserialize(readerstr);
                readerstr.Close();
                readerstr.Dispose();
                GC.SuppressFinalize(readerstr);
            }
            catch (Exception ex)
            {
                Utility.FileWriteD.Log("zDeserializeXML", true, true, "zDeserializeXML", strXML);
                throw ex;
            }

            return objXML;
        }
        #endregion Common XML Comparison

    }
}
