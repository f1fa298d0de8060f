/*
 * Runs SQL against the question bank file named by ConStr, which must be set before any call. Each
 * call opens a fresh connection, attaches the same file under the name dbo, binds the given values
 * in order, and disposes of everything before returning. No connection or transaction outlives a
 * call. ExecuteDataSet gives the rows as a filled DataTable; ExecuteNonQuery returns the
 * affected-row count.
 */
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace SystemHelpLibrary
{
    /// <summary>
    /// 题库（SQLite）访问
    /// </summary>
    public class SqliteHelper
    {
        /// <summary>
        /// 题库文件路径：Tools\MsStandard\&lt;科目标志&gt;\tiku.db
        /// </summary>
        public static string ConStr;

        /// <summary>
        /// 打开题库；本文件同时挂为 dbo，"dbo.表名" 的语句照原样执行
        /// </summary>
        static SqliteConnection Open()
        {
            // Backslashes in the stored path become the platform separator, so a path like
            // Tools\MsStandard\X\tiku.db also opens on Unix. A null ConStr throws here.
            string file = ConStr.Replace('\\', Path.DirectorySeparatorChar);
            SqliteConnection con = new SqliteConnection("Data Source=" + file);
            con.Open();
            // The attach is what makes dbo.table names resolve, so it must run before the caller's
            // SQL uses this connection.
            using (SqliteCommand cmd = new SqliteCommand("ATTACH DATABASE @file AS dbo", con))
            {
                cmd.Parameters.AddWithValue("@file", file);
                cmd.ExecuteNonQuery();
            }
            return con;
        }

        static SqliteCommand Command(SqliteConnection con, string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, con);
            // Values are bound in order as @p0, @p1, ...
            for (int i = 0; i < values.Length; i++)
            {
                // For example, ExecuteDataSet("SELECT * FROM t WHERE a=@p0 AND b=@p1", 5, "x")
                // binds 5 to @p0 and "x" to @p1. Placeholders with any other name get no value
                // from here.
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }

        /// <summary>
        /// 查询，返回结果表
        /// </summary>
        public static DataTable ExecuteDataSet(string sql, params object[] values)
        {
            using (SqliteConnection con = Open())
            using (SqliteCommand cmd = Command(con, sql, values))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
            {
                // The table is filled before the usings close the connection, so it stays readable
                // after the method returns.
                DataTable dt = new DataTable();
                adapter.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 执行增删改，返回影响行数
        /// </summary>
        public static int ExecuteNonQuery(string sql, params object[] values)
        {
            using (SqliteConnection con = Open())
            using (SqliteCommand cmd = Command(con, sql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
