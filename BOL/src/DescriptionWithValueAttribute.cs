/*
 * Defines an attribute that carries a description plus three extra string values, readable through
 * the DescriptionAttribute base by code that reflects over attributes.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using Utility;

namespace BOL
{
    //Add DescriptionAttribute to your attributes and set the value for the last three parameters
    [AttributeUsage(AttributeTargets.All)]
    public class DescriptionWithValueAttribute : DescriptionAttribute
    {
        public DescriptionWithValueAttribute(string description, string value, string value2 = null, string value3 = null) :
            base(description)
        {
            Value = value;
            Value2 = value2;
            Value3 = value3;
        }

        /// <summary>
        /// The three values are set only by the constructor, and the private setters keep them
        /// fixed afterwards.
        /// </summary>
        public string Value { get; private set; }
        public string Value2 { get; private set; }
        public string Value3 { get; private set; }
    }
}
