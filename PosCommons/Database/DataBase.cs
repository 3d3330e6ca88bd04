/*
 * Runs SQL Server commands with the POS connection string. GetDataSql and the two-argument
 * updateData each open and dispose their own connection. ExecuteScalar and the four-argument
 * updateData run on a connection and transaction supplied by the caller, such as the one
 * GetSqlConnection opens and Close later closes. Every command is built by Command, and its
 * parameters are cleared after it runs. GetDataSql maps each result row onto a new T by matching
 * column names to writable properties.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Reflection;

namespace PosCommons.Database
{
    /// <summary>
    /// 数据库访问(SQL Server)，连接字符串取宿主程序配置文件的 connectionStrings/POS
    /// </summary>
    public class DataBase
    {
        /// <summary>
        /// Holds only the latest connection from GetSqlConnection; calling it twice replaces the
        /// reference, and Close then closes only the second.
        /// </summary>
        private SqlConnection connection;

        public static string ConnectionString
        {
            // If the configuration has no "POS" entry, the indexer returns null and this line
            // throws NullReferenceException.
            get { return ConfigurationManager.ConnectionStrings["POS"].ConnectionString; }
        }

        /// <summary>
        /// 打开事务用的连接，用 Close() 关闭
        /// </summary>
        public SqlConnection GetSqlConnection()
        {
            connection = new SqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        public void Close()
        {
            if (connection != null)
            {
                connection.Close();
            }
        }

        /// <summary>
        /// 查询：结果列按名称映射到 T 的属性，转换为属性类型，跳过NULL
        /// </summary>
        public List<T> GetDataSql<T>(string sql, SqlParameter[] parameters) where T : new()
        {
            List<T> list = new List<T>();
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = Command(sql, parameters, conn, null))
            {
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T t = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // The column name must match a public instance property name exactly,
                            // case included. Columns without a property, read-only properties and
                            // NULL cells are skipped, so those properties keep their defaults.
                            PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                            if (property == null || !property.CanWrite || reader.IsDBNull(i))
                            {
                                continue;
                            }
                            // Nullable properties are converted to their underlying type. For
                            // example, a datetime column into a DateTime? property becomes
                            // DateTime, and an int column into a decimal property is converted to
                            // decimal.
                            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                            property.SetValue(t, Convert.ChangeType(reader.GetValue(i), type), null);
                        }
                        list.Add(t);
                    }
                }
                // Detaches the SqlParameter objects so the same array can be added to another
                // command; a parameter that still belongs to one collection cannot be added to
                // another.
                cmd.Parameters.Clear();
            }
            return list;
        }

        /// <summary>
        /// Needs an open connection from the caller. It returns null when the query gives no rows
        /// and DBNull when the first column is NULL.
        /// </summary>
        public object ExecuteScalar(string sql, SqlParameter[] parameters, SqlConnection conn, SqlTransaction tran)
        {
            using (SqlCommand cmd = Command(sql, parameters, conn, tran))
            {
                object value = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return value;
            }
        }

        /// <summary>
        /// 增删改，返回影响行数
        /// </summary>
        public int updateData(string sql, SqlParameter[] parameters)
        {
            // Opens and disposes its own connection, so the statement runs outside any
            // transaction.
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                return updateData(sql, parameters, conn, null);
            }
        }

        public int updateData(string sql, SqlParameter[] parameters, SqlConnection conn, SqlTransaction tran)
        {
            using (SqlCommand cmd = Command(sql, parameters, conn, tran))
            {
                int rows = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return rows;
            }
        }

        private static SqlCommand Command(string sql, SqlParameter[] parameters, SqlConnection conn, SqlTransaction tran)
        {
            SqlCommand cmd = new SqlCommand(sql, conn, tran);
            // A null array is allowed for SQL that takes no parameters.
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }
    }
}
