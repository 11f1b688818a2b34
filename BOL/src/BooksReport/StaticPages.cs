/*
 * Holds the content of one page as 135 string properties: organization id and name, pageName,
 * docTitle, docL1 and docL2, then numbered runs. Every property is tagged
 * eCRUD.InsertSelectDeleteUpdate with an attribute string equal to its name. The runs d1t1, d1t2,
 * d2t1, d2t2, d3t1 and d3t2 each hold v1 to v16, d4t1 holds v1 to v16, and d5t1 holds v1 to v17.
 * That gives 6×16 + 16 + 17 = 129 numbered fields.
 */
using Utility;

namespace BOL.BooksReport
{
    [Model("StaticPages", true)]
    public class StaticPages : IModel
    {
        [ModelProperty("organization_id", eCRUD.InsertSelectDeleteUpdate)]
        public string organization_id { get; set; }

        [ModelProperty("OrganizationName", eCRUD.InsertSelectDeleteUpdate)]
        public string OrganizationName { get; set; }

        /// <summary>
        /// pageName is a plain string with no uniqueness rule in this class, so two instances with
        /// the same pageName are not told apart by anything here.
        /// </summary>
        [ModelProperty("pageName", eCRUD.InsertSelectDeleteUpdate)]
        public string pageName { get; set; }

        /// <summary>
        /// docTitle, docL1 and docL2 sit before the numbered runs and have no counterpart inside
        /// them.
        /// </summary>
        [ModelProperty("docTitle", eCRUD.InsertSelectDeleteUpdate)]
        public string docTitle { get; set; }

        [ModelProperty("docL1", eCRUD.InsertSelectDeleteUpdate)]
        public string docL1 { get; set; }

        [ModelProperty("docL2", eCRUD.InsertSelectDeleteUpdate)]
        public string docL2 { get; set; }

        /// <summary>
        /// Starts the d1t1 run, v1 to v16. Every run follows this pattern, so a field is found by
        /// its run prefix plus its v number; the 10th field of d2t2, for example, is d2t2v10. All
        /// values are strings, so numeric content must be converted by the reader.
        /// </summary>
        [ModelProperty("d1t1v1", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v1 { get; set; }

        [ModelProperty("d1t1v2", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v2 { get; set; }

        [ModelProperty("d1t1v3", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v3 { get; set; }

        [ModelProperty("d1t1v4", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v4 { get; set; }

        [ModelProperty("d1t1v5", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v5 { get; set; }

        [ModelProperty("d1t1v6", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v6 { get; set; }

        [ModelProperty("d1t1v7", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v7 { get; set; }

        [ModelProperty("d1t1v8", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v8 { get; set; }

        [ModelProperty("d1t1v9", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v9 { get; set; }

        [ModelProperty("d1t1v10", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v10 { get; set; }

        [ModelProperty("d1t1v11", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v11 { get; set; }

        [ModelProperty("d1t1v12", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v12 { get; set; }

        [ModelProperty("d1t1v13", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v13 { get; set; }

        [ModelProperty("d1t1v14", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v14 { get; set; }

        [ModelProperty("d1t1v15", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v15 { get; set; }

        /// <summary>
        /// Ends d1t1. The next run, d1t2, restarts at v1 rather than continuing at v17.
        /// </summary>
        [ModelProperty("d1t1v16", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t1v16 { get; set; }

        /// <summary>
        /// Starts d1t2, the second run under d1, again v1 to v16.
        /// </summary>
        [ModelProperty("d1t2v1", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v1 { get; set; }

        [ModelProperty("d1t2v2", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v2 { get; set; }

        [ModelProperty("d1t2v3", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v3 { get; set; }

        [ModelProperty("d1t2v4", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v4 { get; set; }

        [ModelProperty("d1t2v5", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v5 { get; set; }

        [ModelProperty("d1t2v6", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v6 { get; set; }

        [ModelProperty("d1t2v7", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v7 { get; set; }

        [ModelProperty("d1t2v8", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v8 { get; set; }

        [ModelProperty("d1t2v9", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v9 { get; set; }

        [ModelProperty("d1t2v10", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v10 { get; set; }

        [ModelProperty("d1t2v11", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v11 { get; set; }

        [ModelProperty("d1t2v12", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v12 { get; set; }

        [ModelProperty("d1t2v13", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v13 { get; set; }

        [ModelProperty("d1t2v14", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v14 { get; set; }

        [ModelProperty("d1t2v15", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v15 { get; set; }

        /// <summary>
        /// Ends d1t2 and the d1 fields. d2 follows with the same two 16-field runs.
        /// </summary>
        [ModelProperty("d1t2v16", eCRUD.InsertSelectDeleteUpdate)]
        public string d1t2v16 { get; set; }

        /// <summary>
        /// Starts d2t1, v1 to v16.
        /// </summary>
        [ModelProperty("d2t1v1", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v1 { get; set; }

        [ModelProperty("d2t1v2", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v2 { get; set; }

        [ModelProperty("d2t1v3", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v3 { get; set; }

        [ModelProperty("d2t1v4", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v4 { get; set; }

        [ModelProperty("d2t1v5", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v5 { get; set; }

        [ModelProperty("d2t1v6", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v6 { get; set; }

        [ModelProperty("d2t1v7", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v7 { get; set; }

        [ModelProperty("d2t1v8", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v8 { get; set; }

        [ModelProperty("d2t1v9", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v9 { get; set; }

        [ModelProperty("d2t1v10", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v10 { get; set; }

        [ModelProperty("d2t1v11", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v11 { get; set; }

        [ModelProperty("d2t1v12", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v12 { get; set; }

        [ModelProperty("d2t1v13", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v13 { get; set; }

        [ModelProperty("d2t1v14", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v14 { get; set; }

        [ModelProperty("d2t1v15", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v15 { get; set; }

        /// <summary>
        /// Ends d2t1; d2t2 below restarts at v1.
        /// </summary>
        [ModelProperty("d2t1v16", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t1v16 { get; set; }

        /// <summary>
        /// Starts d2t2, v1 to v16.
        /// </summary>
        [ModelProperty("d2t2v1", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v1 { get; set; }

        [ModelProperty("d2t2v2", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v2 { get; set; }

        [ModelProperty("d2t2v3", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v3 { get; set; }

        [ModelProperty("d2t2v4", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v4 { get; set; }

        [ModelProperty("d2t2v5", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v5 { get; set; }

        [ModelProperty("d2t2v6", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v6 { get; set; }

        [ModelProperty("d2t2v7", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v7 { get; set; }

        [ModelProperty("d2t2v8", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v8 { get; set; }

        [ModelProperty("d2t2v9", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v9 { get; set; }

        [ModelProperty("d2t2v10", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v10 { get; set; }

        [ModelProperty("d2t2v11", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v11 { get; set; }

        [ModelProperty("d2t2v12", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v12 { get; set; }

        [ModelProperty("d2t2v13", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v13 { get; set; }

        [ModelProperty("d2t2v14", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v14 { get; set; }

        [ModelProperty("d2t2v15", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v15 { get; set; }

        /// <summary>
        /// Ends d2t2 and the d2 fields. d3 repeats the two-run layout.
        /// </summary>
        [ModelProperty("d2t2v16", eCRUD.InsertSelectDeleteUpdate)]
        public string d2t2v16 { get; set; }

        /// <summary>
        /// Starts d3t1, v1 to v16.
        /// </summary>
        [ModelProperty("d3t1v1", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v1 { get; set; }

        [ModelProperty("d3t1v2", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v2 { get; set; }

        [ModelProperty("d3t1v3", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v3 { get; set; }

        [ModelProperty("d3t1v4", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v4 { get; set; }

        [ModelProperty("d3t1v5", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v5 { get; set; }

        [ModelProperty("d3t1v6", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v6 { get; set; }

        [ModelProperty("d3t1v7", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v7 { get; set; }

        [ModelProperty("d3t1v8", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v8 { get; set; }

        [ModelProperty("d3t1v9", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v9 { get; set; }

        [ModelProperty("d3t1v10", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v10 { get; set; }

        [ModelProperty("d3t1v11", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v11 { get; set; }

        [ModelProperty("d3t1v12", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v12 { get; set; }

        [ModelProperty("d3t1v13", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v13 { get; set; }

        [ModelProperty("d3t1v14", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v14 { get; set; }

        [ModelProperty("d3t1v15", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v15 { get; set; }

        /// <summary>
        /// Ends d3t1; d3t2 below restarts at v1.
        /// </summary>
        [ModelProperty("d3t1v16", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t1v16 { get; set; }

        /// <summary>
        /// Starts d3t2, v1 to v16, the last run that has a t2 counterpart.
        /// </summary>
        [ModelProperty("d3t2v1", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v1 { get; set; }

        [ModelProperty("d3t2v2", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v2 { get; set; }

        [ModelProperty("d3t2v3", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v3 { get; set; }

        [ModelProperty("d3t2v4", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v4 { get; set; }

        [ModelProperty("d3t2v5", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v5 { get; set; }

        [ModelProperty("d3t2v6", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v6 { get; set; }

        [ModelProperty("d3t2v7", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v7 { get; set; }

        [ModelProperty("d3t2v8", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v8 { get; set; }

        [ModelProperty("d3t2v9", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v9 { get; set; }

        [ModelProperty("d3t2v10", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v10 { get; set; }

        [ModelProperty("d3t2v11", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v11 { get; set; }

        [ModelProperty("d3t2v12", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v12 { get; set; }

        [ModelProperty("d3t2v13", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v13 { get; set; }

        [ModelProperty("d3t2v14", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v14 { get; set; }

        [ModelProperty("d3t2v15", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v15 { get; set; }

        /// <summary>
        /// Ends d3t2 and the d3 fields. From here, each d number has only a t1 run.
        /// </summary>
        [ModelProperty("d3t2v16", eCRUD.InsertSelectDeleteUpdate)]
        public string d3t2v16 { get; set; }

        /// <summary>
        /// Starts d4t1, v1 to v16. d4 has no t2 run, so no d4t2 property exists to set.
        /// </summary>
        [ModelProperty("d4t1v1", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v1 { get; set; }

        [ModelProperty("d4t1v2", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v2 { get; set; }

        [ModelProperty("d4t1v3", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v3 { get; set; }

        [ModelProperty("d4t1v4", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v4 { get; set; }

        [ModelProperty("d4t1v5", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v5 { get; set; }

        [ModelProperty("d4t1v6", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v6 { get; set; }

        [ModelProperty("d4t1v7", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v7 { get; set; }

        [ModelProperty("d4t1v8", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v8 { get; set; }

        [ModelProperty("d4t1v9", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v9 { get; set; }

        [ModelProperty("d4t1v10", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v10 { get; set; }

        [ModelProperty("d4t1v11", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v11 { get; set; }

        [ModelProperty("d4t1v12", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v12 { get; set; }

        [ModelProperty("d4t1v13", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v13 { get; set; }

        [ModelProperty("d4t1v14", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v14 { get; set; }

        [ModelProperty("d4t1v15", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v15 { get; set; }

        /// <summary>
        /// Ends d4t1 and the d4 fields.
        /// </summary>
        [ModelProperty("d4t1v16", eCRUD.InsertSelectDeleteUpdate)]
        public string d4t1v16 { get; set; }

        /// <summary>
        /// Starts d5t1, the longest run, v1 to v17.
        /// </summary>
        [ModelProperty("d5t1v1", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v1 { get; set; }

        [ModelProperty("d5t1v2", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v2 { get; set; }

        [ModelProperty("d5t1v3", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v3 { get; set; }

        [ModelProperty("d5t1v4", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v4 { get; set; }

        [ModelProperty("d5t1v5", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v5 { get; set; }

        [ModelProperty("d5t1v6", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v6 { get; set; }

        [ModelProperty("d5t1v7", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v7 { get; set; }

        [ModelProperty("d5t1v8", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v8 { get; set; }

        [ModelProperty("d5t1v9", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v9 { get; set; }

        [ModelProperty("d5t1v10", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v10 { get; set; }

        [ModelProperty("d5t1v11", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v11 { get; set; }

        [ModelProperty("d5t1v12", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v12 { get; set; }

        [ModelProperty("d5t1v13", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v13 { get; set; }

        [ModelProperty("d5t1v14", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v14 { get; set; }

        [ModelProperty("d5t1v15", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v15 { get; set; }

        /// <summary>
        /// d5t1v16 does not end its run, unlike every other v16 in the class.
        /// </summary>
        [ModelProperty("d5t1v16", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v16 { get; set; }

        /// <summary>
        /// d5t1v17 is the only v17 property and the last property of the class. Any loop over v
        /// numbers must go to 17 for d5t1 and to 16 for every other run, or this field is skipped.
        /// </summary>
        [ModelProperty("d5t1v17", eCRUD.InsertSelectDeleteUpdate)]
        public string d5t1v17 { get; set; }
    }
}
