/*
 * Runs SQL Server commands and queries through ADO.NET, using a connection string that is read
 * once from a text file beside the assembly and cached in a static field. A non-query either
 * executes once with the given parameters or, when it is given a DataTable with rows, inserts
 * those rows in batches through a data adapter. Queries fill and return a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;

namespace BOL
{
    public class DBHelper
    {
        /// <summary>
        /// This is public and cached. Once it is non-empty, GetConStr returns it without reading
        /// the file again, so a value assigned here before the first call is the one used.
        /// </summary>
        public static string ConnString = string.Empty;

        private static string GetConStr()
        {
            // Any failure while reading the file is swallowed. Callers then get the empty string,
            // and the next call tries the file again.
            try
            {
                if (string.IsNullOrEmpty(ConnString))
                {
                    string path = Assembly.GetAssembly(typeof(DBHelper)).CodeBase.Replace("file:///", "");
                    path = path.Substring(0, path.LastIndexOf("/")).Replace("/", "\\") + "\\OCT.dll";
                    ConnString = File.ReadAllText(path);
                }
            }
            catch { }
            return ConnString;
        }

        public static int ExecuteSqlNonQuery(string commandText, bool isStoredProc, List<SqlParameter> param)
        {
            // Passing an empty DataTable sends the call down the single-execution path.
            return ExecuteSqlNonQuery(GetConStr(), commandText, isStoredProc, param, new DataTable());
        }

        public static int ExecuteSqlNonQuery(string commandText, bool isStoredProc, List<SqlParameter> param, DataTable dtInput)
        {
            return ExecuteSqlNonQuery(GetConStr(), commandText, isStoredProc, param, dtInput);
        }

        public static int ExecuteSqlNonQuery(string ConnStr, string commandText, bool isStoredProc, List<SqlParameter> param, DataTable dtInput)
        {
            using (SqlConnection conn = new SqlConnection(ConnStr))
            {
                try
                {
                    using (SqlCommand cmd = new SqlCommand(commandText, conn))
                    {
                        cmd.CommandType = isStoredProc ? CommandType.StoredProcedure : CommandType.Text;
                        // Zero means the command never times out.
                        cmd.CommandTimeout = 0;
                        string result;
                        if (dtInput.Rows.Count == 0)
                        {
                            foreach (SqlParameter p in param) cmd.Parameters.Add(p);
                            conn.Open();
                            int res = cmd.ExecuteNonQuery();
                            // When an output parameter named @IDENTITY is present, its value
                            // becomes the result instead of the affected-row count.
                            result = cmd.Parameters.Contains("@IDENTITY") ? cmd.Parameters["@IDENTITY"].Value.ToString() : res.ToString();
                        }
                        else
                        {
                            foreach (SqlParameter p in param)
                            {
                                SqlParameter adapterParam = new SqlParameter();
                                adapterParam.ParameterName = p.ParameterName;
                                // Each new parameter reads the row column named like it without
                                // the "@", so "@CountryName" reads column CountryName. Only the
                                // name and type are carried over from the given parameter, and the
                                // table's column names must match the parameter names.
                                adapterParam.SourceColumn = p.ParameterName.Replace("@", "");
                                adapterParam.SqlDbType = p.SqlDbType;
                                cmd.Parameters.Add(adapterParam);
                            }
                            // Batching with UpdateBatchSize above one requires that no command
                            // results are mapped back into the rows.
                            cmd.UpdatedRowSource = UpdateRowSource.None;
                            using (SqlDataAdapter da = new SqlDataAdapter())
                            {
                                da.InsertCommand = cmd;
                                da.UpdateBatchSize = 50;
                                conn.Open();
                                // The adapter sends only rows in the Added state through
                                // InsertCommand, 50 per round trip, and returns the number of rows
                                // processed.
                                result = da.Update(dtInput).ToString();
                            }
                        }
                        conn.Close();

                        return int.Parse(result);
                    }
                }
                finally { conn.Dispose(); }
            }
        }


        public static DataTable ExecuteSqlDataTable(string commandText, bool isStoredProc, List<SqlParameter> param)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.CommandText = commandText;
                cmd.CommandType = isStoredProc ? CommandType.StoredProcedure : CommandType.Text;
                cmd.CommandTimeout = 0;
                // The same parameter object is never added twice.
                foreach (SqlParameter p in param) { if (!cmd.Parameters.Contains(p)) cmd.Parameters.Add(p); }
                DataTable dt = new DataTable();
                string ConStr = GetConStr();
                // A string this short, such as the empty one left by a failed file read, returns
                // an empty table without contacting the server.
                if (ConStr.Length < 10) return dt;
                using (SqlDataAdapter da = new SqlDataAdapter())
                {
                    da.SelectCommand = cmd;
                    using (SqlConnection conn = new SqlConnection(GetConStr()))
                    {
                        try
                        {
                            cmd.Connection = conn;
                            cmd.CommandTimeout = 0;
                            conn.Open();
                            da.Fill(dt);
                            conn.Close();
                            return dt;
                        }
                        finally
                        {
                            conn.Dispose();
                            da.Dispose();
                        }
                    }
                }
            }
        }
    }
}
