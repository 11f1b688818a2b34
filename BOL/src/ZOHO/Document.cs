/*
 * Holds a document's id and file type, both as unparsed strings.
 */
namespace BOL.ZOHO
{
    public class Document
    {
        public string document_id { get; set; }
        public string file_type { get; set; }
    }
}
