/*
 * Thin wrappers over System.Data.SQLite that open a connection to the given database file for each
 * call and dispose it afterward.
 */
using System;
using System.Data;
using System.Data.SQLite;
namespace DAL
{
    public static class SQLiteHelp
    {
        /// <summary>
        /// 执行SQL语句，成功返回"ok"，失败返回失败原因
        /// </summary>
        public static string ExecuteNonQuery(string dbFile, string sql)
        {
            // Exceptions become their message text, so callers must compare the result with "ok"
            // rather than catch.
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbFile))
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                return "ok";
            }
            catch (Exception em)
            {
                return em.Message;
            }
        }

        /// <summary>
        /// 执行查询，返回结果表
        /// </summary>
        public static DataTable ExecuteDataTable(string dbFile, string sql)
        {
            DataTable dt = new DataTable();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbFile))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, conn))
            {
                // Fill opens and closes the connection itself; unlike ExecuteNonQuery, errors here
                // propagate to the caller.
                adapter.Fill(dt);
            }
            return dt;
        }
    }
}
