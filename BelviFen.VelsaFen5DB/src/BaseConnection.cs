/*
 * Wraps a source database connection behind IDBConnection: Access through OLE DB, or PostgreSQL
 * through Npgsql. GetConnection picks the provider by DBType, OpenConnection opens the single
 * DbConnection the instance holds, and ExecuteSQL then runs a query and returns all its rows in a
 * DataTable.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using BelviFen.Log;

namespace BelviFen.VelsaFen5DB
{
    /// <summary>
    /// 源数据库类型
    /// </summary>
    public enum DBType
    {
        /// <summary>
        /// Access数据库(OLE DB, 仅Windows)
        /// </summary>
        Access,
        PostgreSQL
    }

    /// <summary>
    /// 源数据库连接
    /// </summary>
    public interface IDBConnection
    {
        bool OpenConnection();
        DataTable ExecuteSQL(string sql, IDataParameter[] parameters);
    }

    public class BaseConnection : IDBConnection
    {
        private readonly DbConnection connection;

        private BaseConnection(DbConnection connection)
        {
            this.connection = connection;
        }

        public static IDBConnection GetConnection(DBType dbType, string connectString)
        {
            // Any DBType other than Access, PostgreSQL included, gets an Npgsql connection.
            if (dbType == DBType.Access)
                return new BaseConnection(new OleDbConnection(connectString));
            return new BaseConnection(new Npgsql.NpgsqlConnection(connectString));
        }

        public bool OpenConnection()
        {
            try
            {
                // It opens only when not already open, so repeated calls are harmless; a failed
                // open is logged and returns false instead of throwing.
                if (connection.State != ConnectionState.Open) connection.Open();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message, ex);
                return false;
            }
        }

        public DataTable ExecuteSQL(string sql, IDataParameter[] parameters)
        {
            using (DbCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = sql;
                // Null parameters mean a query without parameters.
                if (parameters != null) foreach (IDataParameter p in parameters) cmd.Parameters.Add(p);
                DataTable dt = new DataTable();
                // Disposing the reader after Load leaves the connection open for the next query.
                using (DbDataReader reader = cmd.ExecuteReader()) dt.Load(reader);
                return dt;
            }
        }
    }
}
