/*
 * Marks a model property with the column it maps to and the operations DX uses it in:
 * "insert-select-delete-update", a DataUI flag set or an eCRUD shortcut. An identity column
 * takes part in an update only as its WHERE key.
 */
using System;
using System.Linq;

namespace BOL
{
    public interface IModel
    {
    }

    [Flags]
    public enum DataUI
    {
        identity = 1,
        insert = 2,
        select = 4,
        delete = 8,
        update = 16
    }

    public enum eCRUD
    {
        InsertSelectDeleteUpdate = DataUI.insert | DataUI.select | DataUI.delete | DataUI.update,
        Select = DataUI.select
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ModelPropertyAttribute : Attribute
    {
        public string ParameterName { get; private set; }
        private readonly DataUI Operations;

        public ModelPropertyAttribute(string ParameterName, DataUI Operations)
        {
            this.ParameterName = ParameterName;
            this.Operations = Operations;
        }

        public ModelPropertyAttribute(string ParameterName, eCRUD Operations)
            : this(ParameterName, (DataUI)Operations)
        {
        }

        public ModelPropertyAttribute(string ParameterName, string Operations)
            : this(ParameterName, Operations.Split('-').Aggregate((DataUI)0, (all, op) => all | (DataUI)Enum.Parse(typeof(DataUI), op, true)))
        {
        }

        public bool IsIdentity { get { return Operations.HasFlag(DataUI.identity); } }
        public bool IsInsertParameter { get { return Operations.HasFlag(DataUI.insert); } }
        public bool IsSelectParameter { get { return Operations.HasFlag(DataUI.select); } }
        public bool IsDeleteParameter { get { return Operations.HasFlag(DataUI.delete); } }
        public bool IsUpdateParameter { get { return Operations.HasFlag(DataUI.update); } }
    }
}
