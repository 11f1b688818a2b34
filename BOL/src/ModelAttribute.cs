/*
 * An attribute naming the table a model class maps to and whether its ID is generated
 * automatically. The one-argument constructor sets HasAutoID to false.
 */
using System;

namespace BOL
{
    public class ModelAttribute : Attribute
    {
        public string TableName { get; set; }
        public bool HasAutoID { get; set; }

        public ModelAttribute(string TableName)
        {
            this.TableName = TableName;
            this.HasAutoID = false;
        }

        public ModelAttribute(string TableName, bool isPrimaryKey)
        {
            this.TableName = TableName;
            this.HasAutoID = isPrimaryKey;
        }
    }
}
