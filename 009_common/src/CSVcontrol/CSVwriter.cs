using System.Data;
using System.IO;
using System.Text;

namespace CSVcontrol
{
    /// <summary>
    /// 把 DataTable 存为 CSV：第一行列名，每行一条记录，逗号分隔；目录不存在时创建，文件存在时覆盖。
    /// 含逗号、引号或换行的字段加引号。
    /// </summary>
    public class CSVwriter
    {
        public void SaveCSV(DataTable dt, string path)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            StringBuilder sb = new StringBuilder();
            string[] cells = new string[dt.Columns.Count];
            for (int i = 0; i < dt.Columns.Count; i++)
                cells[i] = field(dt.Columns[i].ColumnName);
            sb.Append(string.Join(",", cells)).Append("\r\n");
            foreach (DataRow row in dt.Rows)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                    cells[i] = field(row[i].ToString());
                sb.Append(string.Join(",", cells)).Append("\r\n");
            }
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        private static string field(string text)
        {
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
                return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }

    /// <summary>
    /// 静态入口，同 CSVwriter.SaveCSV。
    /// </summary>
    public static class csvwriter
    {
        public static void SaveCSV(DataTable dt, string path)
        {
            new CSVwriter().SaveCSV(dt, path);
        }
    }
}
