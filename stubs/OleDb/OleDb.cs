// Stand-in for System.Data.OleDb with the Jet "Excel 8.0" provider, compiled into the program
// where the build is not on Windows: the provider exists only on Windows, and Mono's OleDb cannot
// open it. It holds only the members the product workbook code (excel_open_insert) calls and
// keeps the workbook's sheets really in the file named by "Data Source", as plain text: a line
// "[Sheet]", a header row of the column names, then one row an insert, cells separated by tabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly string FileName;
        /// <summary>
        /// Each sheet's name, its column names and its rows, in file order.
        /// </summary>
        internal readonly List<KeyValuePair<string, List<string[]>>> Sheets = new List<KeyValuePair<string, List<string[]>>>();

        public OleDbConnection(string connectionString)
        {
            FileName = Regex.Match(connectionString, @"Data Source=([^;]*)").Groups[1].Value.Trim();
        }

        /// <summary>
        /// Reads the workbook; a missing file is an empty workbook, created by CREATE TABLE.
        /// </summary>
        public void Open()
        {
            if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(FileName))))
            {
                throw new IOException("Could not find file '" + FileName + "'.");
            }
            if (!File.Exists(FileName))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(FileName))
            {
                if (line.StartsWith("[") && line.EndsWith("]") && !line.Contains("\t"))
                {
                    Sheets.Add(new KeyValuePair<string, List<string[]>>(line.Substring(1, line.Length - 2), new List<string[]>()));
                }
                else if (Sheets.Count > 0)
                {
                    Sheets[Sheets.Count - 1].Value.Add(line.Split('\t'));
                }
                else
                {
                    throw new InvalidDataException("External table is not in the expected format.");
                }
            }
        }

        /// <summary>
        /// The tables as Jet lists them, sorted by name: each sheet made by CREATE TABLE both as
        /// its named range "Name" and as the worksheet "Name$". Column 2 is TABLE_NAME.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable table = new DataTable();
            table.Columns.Add("TABLE_CATALOG");
            table.Columns.Add("TABLE_SCHEMA");
            table.Columns.Add("TABLE_NAME");
            table.Columns.Add("TABLE_TYPE");
            foreach (string name in Sheets.SelectMany(s => new[] { s.Key, s.Key + "$" }).OrderBy(n => n, StringComparer.Ordinal))
            {
                table.Rows.Add(null, null, name, "TABLE");
            }
            return table;
        }

        internal List<string[]> Sheet(string name)
        {
            return Sheets.Where(s => s.Key == name).Select(s => s.Value).FirstOrDefault();
        }

        internal void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, List<string[]>> sheet in Sheets)
            {
                text.Append("[" + sheet.Key + "]\n");
                foreach (string[] row in sheet.Value)
                {
                    text.Append(string.Join("\t", row) + "\n");
                }
            }
            File.WriteAllText(FileName, text.ToString());
        }

        public void Dispose()
        {
        }
    }

    public class OleDbCommand : IDisposable
    {
        readonly string text;
        readonly OleDbConnection conn;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            text = cmdText;
            conn = connection;
        }

        /// <summary>
        /// Runs "CREATE TABLE [Name] ([Column] Type, ...)" or "INSERT INTO [Name$] VALUES(...)"
        /// with literal values ('text' with '' for a quote, or a bare number).
        /// </summary>
        public int ExecuteNonQuery()
        {
            Match create = Regex.Match(text, @"^CREATE TABLE \[([^\]]+)\] \((.*)\)$", RegexOptions.Singleline);
            Match insert = Regex.Match(text, @"^INSERT INTO \[([^\]]+)\$\] VALUES\((.*)\)$", RegexOptions.Singleline);
            if (create.Success)
            {
                string name = create.Groups[1].Value;
                if (conn.Sheet(name) != null)
                {
                    throw new InvalidOperationException("Table '" + name + "' already exists.");
                }
                string[] columns = Regex.Matches(create.Groups[2].Value, @"\[([^\]]*)\]\s*\w+").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                conn.Sheets.Add(new KeyValuePair<string, List<string[]>>(name, new List<string[]> { columns }));
            }
            else if (insert.Success)
            {
                List<string[]> sheet = conn.Sheet(insert.Groups[1].Value);
                if (sheet == null)
                {
                    throw new InvalidOperationException("The Microsoft Jet database engine could not find the object '" + insert.Groups[1].Value + "$'.");
                }
                MatchCollection values = Regex.Matches(insert.Groups[2].Value, @"\G\s*('(?:[^']|'')*'|[^,']+?)\s*(,|$)");
                if (values.Count != sheet[0].Length || values.Cast<Match>().Sum(m => m.Length) != insert.Groups[2].Value.Length)
                {
                    throw new InvalidOperationException("Number of query values and destination fields are not the same.");
                }
                sheet.Add(values.Cast<Match>().Select(m => m.Groups[1].Value).Select(v => v.StartsWith("'") ? v.Substring(1, v.Length - 2).Replace("''", "'") : v).ToArray());
            }
            else
            {
                throw new InvalidOperationException("Syntax error in " + text);
            }
            conn.Save();
            return 1;
        }

        public void Dispose()
        {
        }
    }
}
