/*
 * Lookup entry that names a kind of customer document, referenced by DocumentTypeID.
 */
using System;

namespace BOL
{
    public class DocumentType
    {
        public Int64 DocumentTypeID { get; set; }
        public string DocumentTypeName { get; set; }
        public Guid? RowGuid { get; set; }
    }
}
