/*
 * Starts the program once per test run through the DCI host and gives tests typed access to it.
 * Task clears the tables, starts the program on first use and waits for its three windows. The
 * form properties read the task's window fields by reflection. On marshals work to a form's
 * thread, Until polls a condition up to a timeout, and Sql runs one statement on a new connection.
 * ByName orders a class's facts by method name, so ProgramTests can rely on state left by earlier
 * facts.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using vs.com.dalbero.easbg.easbu.dci.ped.itf;
using vs.com.welrilio.dds.util.opc_ua;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace Tests
{
    /// <summary>
    /// The program as the DCI host starts it, once for the whole run, on a database the tests clear
    /// first; and the helpers the tests reach its screens and its database with.
    /// </summary>
    public static class TheProgram
    {
        /// <summary>
        /// Lazy runs the truncate and Start only on the first use of Task, and only once. The task
        /// is returned after all three window fields hold forms with handles, since Invoke needs a
        /// handle.
        /// </summary>
        private static readonly Lazy<IDCITask> s_task = new Lazy<IDCITask>(() =>
        {
            Sql("TRUNCATE tblgwipserver, tblusrusergroup, tblusruserbasis, tblusrgroupbasis, TBLWIPCONT_PARTIALOUT, tbleqpparameterbasis, tbleqpparameterbasislog, tblemsequipmentstate, tblemsequipmentstatelog");
            IDCITask task = DCIHost.Host.Start();
            Until(() => new[] { "m_erpf", "m_dcimesf", "m_scadaf" }.All(f => Field<Form>(task, f) != null && Field<Form>(task, f).IsHandleCreated), "the three windows");
            return task;
        });

        public static IDCITask Task { get { return s_task.Value; } }
        /// <summary>
        /// The started task object is itself the EntryPoint, so gateway calls reach the running
        /// instance.
        /// </summary>
        public static EntryPoint EntryPoint { get { return (EntryPoint)Task; } }
        public static Form ERP { get { return Field<Form>(Task, "m_erpf"); } }
        public static Form MES { get { return Field<Form>(Task, "m_dcimesf"); } }
        public static Form SCADA { get { return Field<Form>(Task, "m_scadaf"); } }

        public static T Field<T>(object owner, string name)
        {
            // A wrong name gives a null FieldInfo and throws, and a field of a different type
            // fails the cast; a field that is not yet set returns null, which the start-up wait
            // depends on.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Runs on the form's own UI thread.</summary>
        public static T On<T>(Form form, Func<T> action)
        {
            // Invoke blocks until the delegate has run on the form's thread and returns its result
            // as object, hence the cast.
            return (T)form.Invoke(action);
        }

        public static void On(Form form, Action action)
        {
            form.Invoke(action);
        }

        public static string Text(Form form, string control)
        {
            return On(form, () => Field<Control>(form, control).Text);
        }

        /// <summary>
        /// Polls every 100 ms, 30 seconds by default; when time runs out it throws an xUnit failure
        /// naming what was awaited.
        /// </summary>
        public static void Until(Func<bool> condition, string what, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new XunitException("Timed out waiting for " + what);
                Thread.Sleep(100);
            }
        }

        public static DataTable Sql(string sql, params object[] args)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                conn.Open();
                // The arguments bind in order as @p0, @p1 and so on, matching the placeholders the
                // tests write.
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("p" + i, args[i]);
                DataTable table = new DataTable();
                // Loading from the reader also works for statements that return no rows, giving an
                // empty table.
                using (NpgsqlDataReader reader = cmd.ExecuteReader()) table.Load(reader);
                return table;
            }
        }
    }

    /// <summary>Runs a class's tests in the order of their names.</summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            // Ordinal order compares character codes, so with uppercase first letters Z sorts
            // after A to M, keeping the stop test last.
            return testCases.OrderBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal);
        }
    }
}
