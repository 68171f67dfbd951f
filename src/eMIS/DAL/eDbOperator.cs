using System;
using Microsoft.Data.Sqlite;

namespace eMIS.DAL
{
    //数据库操作（SQLite），每次调用一个连接
    public class eDbOperator
    {
        private string connectionString;

        public eDbOperator(string connectionString)
        {
            this.connectionString = connectionString;
        }

        //执行SQL，返回影响的行数
        public int ExecuteNonQuery(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        //执行SQL，返回第一行第一列，没有时为null
        public object ExecuteScalar(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
