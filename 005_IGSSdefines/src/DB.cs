/*
 * Thin wrappers over ADO.NET. IgssDbConnection holds a DbConnection and passes Open, Close and
 * State straight to it. IgssDbCommand builds a SQL Server or OLE DB command for a given connection
 * type. A caller creates the command, assigns a wrapper through Connection, opens that connection
 * and then calls ExecuteReader, which returns the result wrapped in IgssDataReader.
 */
using System;
using System.Data;
using System.Data.Common;

namespace IGSSdefines
{
    public class IgssDbConnection
    {
        private DbConnection connection;

        public IgssDbConnection(DbConnection conn)
        {
            connection = conn;
        }
                
        public void Open()
        {
            connection.Open();
        }
        
        public void Close()
        {
            connection.Close();
        }
        
        public System.Data.ConnectionState State
        {
            get
            {
                return connection.State;
            }
        }
        
        public System.Data.Common.DbConnection GetConnection()
        {
            return connection;
        }
    }

    public class IgssDbCommand
    {
        private IgssDbConnection connection;
        private DbCommand command;
        
        /// <summary>
        /// Matches on the type's full name, so only SqlConnection or OleDbConnection exactly are
        /// accepted; any other type, subclasses included, throws NotSupportedException.
        /// </summary>
        public IgssDbCommand(Type dbtype, string commandtext)
        {
            switch (dbtype.ToString())
            {
                case "System.Data.SqlClient.SqlConnection":
                    command = new System.Data.SqlClient.SqlCommand();
                    break;
                case "System.Data.OleDb.OleDbConnection":
                    command = new System.Data.OleDb.OleDbCommand();
                    break;
                default:
                    throw new NotSupportedException("Database type not implemented.");
            }
            
            command.CommandText = commandtext;
        }
                
        public IgssDbConnection Connection
        {
            set
            {
                connection = value;
            }
        }
        
        /// <summary>
        /// The connection is attached again on every call, so the latest value set through
        /// Connection is used; it must be set and opened beforehand.
        /// </summary>
        public IgssDataReader ExecuteReader()
        {
            command.Connection = connection.GetConnection();
            
            return new IgssDataReader(command.ExecuteReader());
         }
    }
}
