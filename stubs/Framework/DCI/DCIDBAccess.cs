// Stand-in for the DCI framework's database access, on PostgreSQL through Npgsql. One state per
// connection entry, whatever object a caller holds: DDSHelper.DefaultDB hands out a new object
// at every read, and those reads must share parameters and transaction. Both are kept per
// calling thread, since the SCADA production loop and the status thread write at once.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Npgsql;
using vs.com.dalbero.easbg.easbu.dci.ped.itf;

namespace vs.com.dalbero.easbg.easbu.dci.ped.impl
{
    public class DCIDBAccess : IDCIDBAccess
    {
        private class ThreadState
        {
            public NpgsqlConnection Connection;
            public NpgsqlTransaction Transaction;
            public readonly List<NpgsqlParameter> Parameters = new List<NpgsqlParameter>();
        }

        private static readonly ConcurrentDictionary<string, ThreadLocal<ThreadState>> s_states = new ConcurrentDictionary<string, ThreadLocal<ThreadState>>();
        private readonly string m_connectionString;
        private readonly ThreadLocal<ThreadState> m_state;

        public DCIDBAccess(string connectionString)
        {
            m_connectionString = connectionString;
            m_state = s_states.GetOrAdd(connectionString, _ => new ThreadLocal<ThreadState>(() => new ThreadState()));
        }

        private ThreadState State { get { return m_state.Value; } }

        public void beginTX()
        {
            ThreadState s = State;
            s.Connection = new NpgsqlConnection(m_connectionString);
            s.Connection.Open();
            s.Transaction = s.Connection.BeginTransaction();
        }

        public void commit()
        {
            State.Transaction.Commit();
        }

        public void rollback()
        {
            ThreadState s = State;
            if (s.Transaction != null && !s.Transaction.IsCompleted) s.Transaction.Rollback();
        }

        /// <summary>Ends the transaction (rolled back if neither committed nor rolled back) and closes its connection.</summary>
        public void endTX(bool bClearParameters)
        {
            ThreadState s = State;
            if (s.Transaction != null) s.Transaction.Dispose();
            if (s.Connection != null) s.Connection.Dispose();
            s.Transaction = null;
            s.Connection = null;
            if (bClearParameters) s.Parameters.Clear();
        }

        public void clearParameters()
        {
            State.Parameters.Clear();
        }

        /// <summary>The value is converted to the DbType given; a parameter of the same name is replaced.</summary>
        public void addParameter(String sName, DbType Type, Object oValue)
        {
            ThreadState s = State;
            s.Parameters.RemoveAll(p => p.ParameterName == sName);
            NpgsqlParameter parameter = new NpgsqlParameter(sName, Type);
            parameter.Value = oValue == null ? DBNull.Value : Convert.ChangeType(oValue, ClrType(Type));
            s.Parameters.Add(parameter);
        }

        private static Type ClrType(DbType type)
        {
            switch (type)
            {
                case DbType.Int16: return typeof(Int16);
                case DbType.Int32: return typeof(Int32);
                case DbType.Int64: return typeof(Int64);
                case DbType.Decimal: return typeof(Decimal);
                case DbType.Double: return typeof(Double);
                case DbType.DateTime: return typeof(DateTime);
                default: return typeof(String);
            }
        }

        public int executeUpdate(String sSQL, params Object[] aoArgs)
        {
            return Run(sSQL, cmd => cmd.ExecuteNonQuery());
        }

        public DataSet executeQuery(String sSQL, params Object[] aoArgs)
        {
            return Run(sSQL, cmd =>
            {
                DataSet ds = new DataSet();
                new NpgsqlDataAdapter(cmd).Fill(ds);
                return ds;
            });
        }

        /// <summary>Runs in the thread's transaction, or on a connection of its own outside one.</summary>
        private T Run<T>(String sSQL, Func<NpgsqlCommand, T> execute)
        {
            ThreadState s = State;
            NpgsqlConnection own = s.Connection == null ? new NpgsqlConnection(m_connectionString) : null;
            try
            {
                if (own != null) own.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sSQL, own ?? s.Connection, own == null ? s.Transaction : null))
                {
                    foreach (NpgsqlParameter p in s.Parameters) cmd.Parameters.Add(p.Clone());
                    return execute(cmd);
                }
            }
            finally
            {
                if (own != null) own.Dispose();
            }
        }
    }
}
