/*
 * Hosts a task that runs three Windows Forms windows, each on its own STA thread, and keeps the
 * task alive with a heartbeat loop until it is stopped. The two-argument constructor starts the
 * form threads, start runs the heartbeat loop, and stop closes each form on its own thread before
 * calling the base stop. The service methods read product and service lists from the integration
 * platform into DataTables, switch which row of tblgwipserver is enabled, and check logins against
 * the user tables. Session tokens issued by login go into a static concurrent dictionary, and
 * getIPServerInfo accepts only tokens found there. The update methods pass machine data on to the
 * form objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using vs.com.dalbero.easbg.easbu.dci.ped.itf;
using vs.com.dalbero.easbg.easbu.dci.ped.impl;
using System.Windows.Forms;
using vs.com.welrilio.dds.util.opc_ua.ui;
using vs.com.welrilio.dds.util.opc_ua.config;
using vs.com.welrilio.dds.util.opc_ua.itf;

namespace vs.com.welrilio.dds.util.opc_ua
{
    /// <summary>
    /// 本類記錄Entry Point信息。
    /// 每個Task的入口類都唯一、不同名。
    /// 如有需要改動，正常的流程為：
    /// 先通知本模組人員，再申請並獲得本模組修改權限。
    /// </summary>
    public class EntryPoint : DCIApplicationBase, IIIOTServer
    {
        //窗體
        private ERPForm m_erpf;
        /// <summary>
        /// Each form field is assigned on that form's own UI thread, while stop and the update
        /// methods read it from other threads.
        /// </summary>
        private SCADAForm m_scadaf;
        private DCI_MESForm m_dcimesf;
        /// <summary>
        /// Each thread runs one form's message loop, and it stays alive only until that form
        /// closes; stop checks IsAlive to tell whether the form is still open.
        /// </summary>
        private Thread m_thdERPForm, m_thdDCI_MESForm, m_thdBrinotiaSCADAForm;
        /// <summary>
        /// Set only by the parameterless constructor; the two-argument constructor leaves it null.
        /// </summary>
        private IDCIApplication m_idciaForWCF;
        //login發出的SessionID
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> m_dicssToken = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

        //define construction 
        public EntryPoint(IDCIConfiguration idcic, IDCILog idcil)
            : base(idcic, idcil)
        {

            // Stored before any form thread starts, so the value is already in place when those
            // threads run.
            DDSHelper.IDCIConfiguration = idcic;

            //啟動ERPForm
            m_thdERPForm = new Thread(o =>
            {
                // Each UI thread makes these calls before it creates its form.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                m_erpf = new ERPForm();
                // Blocks this thread in the form's message loop until the form closes; the thread
                // then ends.
                Application.Run(m_erpf);
            });
            m_thdERPForm.Name = "DCI_ERPForm";
            // Windows Forms needs a single-threaded apartment, and the apartment state must be set
            // before Start.
            m_thdERPForm.SetApartmentState(ApartmentState.STA);
            m_thdERPForm.Start(this);

            //啟動DCI_MESForm
            m_thdDCI_MESForm = new Thread(o =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                m_dcimesf = new DCI_MESForm();
                Application.Run(m_dcimesf);
            });
            m_thdDCI_MESForm.Name = "DCI_MESForm";
            m_thdDCI_MESForm.SetApartmentState(ApartmentState.STA);
            m_thdDCI_MESForm.Start(this);

            //啟動SCADAForm
            m_thdBrinotiaSCADAForm = new Thread(o =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                m_scadaf = new SCADAForm();
                Application.Run(m_scadaf);
            });
            m_thdBrinotiaSCADAForm.Name = "BrinotiaSCADAForm";
            m_thdBrinotiaSCADAForm.SetApartmentState(ApartmentState.STA);
            m_thdBrinotiaSCADAForm.Start(this);
       }//define EntryPoint

        /// <summary>
        /// Creates no forms, so m_erpf, m_scadaf and m_dcimesf stay null on an instance built this
        /// way.
        /// </summary>
        public EntryPoint()
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // The as cast yields null if the "LocalModule" object from the Spring context does not
            // implement IDCIApplication.
            m_idciaForWCF = ctx["LocalModule"] as IDCIApplication;
        }//define EntryPoint


        /// <summary>
        /// Task啟動之前調用，email server，smtp server 等的初始化工作。
        /// Task啟動之前調用，啟動實時性能監控。
        /// </summary>
        /// <returns></returns>
        public override bool init()
        {
            base.init();

            Console.Out.WriteLine(System.Reflection.Assembly.GetExecutingAssembly().FullName + ": init() is called.");

            // Returns true no matter what base.init returns.
            return true;
        }//public override bool init()

        /// <summary>
        /// 任務主體
        /// </summary>
        /// <returns></returns>
        public override bool start()
        {
            base.start();
            Console.Out.WriteLine(System.Reflection.Assembly.GetExecutingAssembly().FullName + ": start() is called.");
            //讓任務始終處於Running状态。
            while (!IsStopped)
            {
                //Heart beating
                try
                {
                    // A failing heartbeat is logged and the loop goes on, so one exception does
                    // not end the task.
                    DCIProcessLife.onHeartBeating();
                }
                catch (Exception e)
                {
                    log(CONSTS_LOG_LEVEL.ERROR, "Intertimer_Tick(): DCIProcessLife.onHeartBeating(): is failed.\n" + e);
                }

                //sleep 3 seconds to next round
                Thread.Sleep(3 * 1000);
            }//while (!IsStopped)
            // Reached only after IsStopped turns true, which means start blocks its caller for the
            // whole life of the task.
            Console.Out.WriteLine("EntryPoint.Intertimer_Tick(): down.");

            return true;
        }//public bool start()

        public override void stop()
        {
            // The flag makes every stop call after the first one return at once.
            if (IsTaskDisposing) return;
            IsTaskDisposing = true;
            //等窗體建好；使用者已關閉的窗體，其執行緒已結束
            SpinWait.SpinUntil(() => (m_erpf != null && m_erpf.IsHandleCreated) || !m_thdERPForm.IsAlive);
            // Because || short-circuits, m_erpf is read only while its thread is alive, and by
            // then the wait above has seen it non-null with a handle; Close goes through Invoke
            // because the form belongs to its UI thread.
            if (m_thdERPForm.IsAlive && !m_erpf.IsDisposed)
            {
                m_erpf.Invoke(new Action(() => { m_erpf.Close(); }));
            }
            // Same wait-and-close step as above, done for the SCADA form.
            SpinWait.SpinUntil(() => (m_scadaf != null && m_scadaf.IsHandleCreated) || !m_thdBrinotiaSCADAForm.IsAlive);
            if (m_thdBrinotiaSCADAForm.IsAlive && !m_scadaf.IsDisposed)
            {
                m_scadaf.Invoke(new Action(() => { m_scadaf.Close(); }));
            }
            // Same wait-and-close step, done for the MES form; the base stop runs only after all
            // three forms are handled.
            SpinWait.SpinUntil(() => (m_dcimesf != null && m_dcimesf.IsHandleCreated) || !m_thdDCI_MESForm.IsAlive);
            if (m_thdDCI_MESForm.IsAlive && !m_dcimesf.IsDisposed)
            {
                m_dcimesf.Invoke(new Action(() => { m_dcimesf.Close(); }));
            }

            //監控模組的代碼
            base.stop();
        }//public void stop()

        /// <summary>
        /// 获取IPService中所有服务器列表
        /// </summary>
        /// <param name="sToken"></param>
        /// <returns></returns>
        public model.iiot_gw.IPProductRegInfoResponse getIPPrdRegInfo(string sToken)
        {
            // The table is filled only with the product entries that pass the filter below; its
            // three columns are all strings.
            DataTable dt = new DataTable("IPProductList");
            dt.Columns.Add(new DataColumn("prd_name"));
            dt.Columns.Add(new DataColumn("prd_ip"));
            dt.Columns.Add(new DataColumn("prd_id"));
            try
            {
                //1.呼叫IPService Service. for get Product List
                IPService.IntegrationEntryClient integrationEntryClient = new IPService.IntegrationEntryClient();
                var product_list_xml = integrationEntryClient.getProdList();
                // The client is closed right after the one call, since no more calls are made on
                // it in this method.
                integrationEntryClient.Close();

                System.Xml.XmlDocument productListDoc = new System.Xml.XmlDocument();
                productListDoc.LoadXml(product_list_xml);
                // If the response/payload node is missing, SelectSingleNode returns null and the
                // loop throws; the catch below then turns that into code -1 with the exception
                // message.
                foreach (System.Xml.XmlElement productNode in productListDoc.SelectSingleNode("response/payload").ChildNodes)
                {
                    var prdIP = productNode.GetAttribute("ip");
                    // Keeps only elements named "prod" whose ip attribute equals one fixed value;
                    // every other product is skipped.
                    if (productNode.LocalName == "prod" && prdIP == "10.40.80.101")
                    {
                        Console.WriteLine("EntryPoint.getIPProdoductList(): prod info> name = {0}, ver = {1}, ip = {2}, id = {3}, wsdl = {4}", new object[] { productNode.GetAttribute("name"), productNode.GetAttribute("ver"), prdIP, productNode.GetAttribute("id"), productNode.GetAttribute("wsdl") });
                        var dr3 = dt.NewRow();
                        dr3["prd_name"] = productNode.GetAttribute("name");
                        dr3["prd_ip"] = prdIP;
                        dr3["prd_id"] = productNode.GetAttribute("id");
                        dt.Rows.Add(dr3);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, whether in the service call, the XML parsing or the table work,
                // gives code -1 with no table.
                return new model.iiot_gw.IPProductRegInfoResponse(-1, null, ex.Message);
            }
            // An empty result counts as a failure too: code -1 with a "not found" message, rather
            // than 0 with an empty table.
            if (dt.Rows.Count > 0)
                return new model.iiot_gw.IPProductRegInfoResponse(0, dt, null);
            else
                return new model.iiot_gw.IPProductRegInfoResponse(-1, null, "沒有找到資料");
        }
        /// <summary>
        /// 获取IPService中所有服务器列表及通道设备列表
        /// </summary>
        /// <param name="sToken"></param>
        /// <returns></returns>
        public model.iiot_gw.IPServiceRegInfoResponse getIPSrvRegInfo(string sToken)
        {
            DataTable dt = new DataTable("IPServiceList");
            dt.Columns.Add(new DataColumn("srv_name"));
            dt.Columns.Add(new DataColumn("srv_ip"));
            dt.Columns.Add(new DataColumn("srv_id"));
            dt.Columns.Add(new DataColumn("command_version"));
            dt.Columns.Add(new DataColumn("command"));
            // One document is reused for every product's service list; each LoadXml call replaces
            // what the previous product left in it.
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            try
            {
                //1.呼叫IPService Service. for get Product List
                IPService.IntegrationEntryClient integrationEntryClient = new IPService.IntegrationEntryClient();
                var product_list_xml = integrationEntryClient.getProdList();

                System.Xml.XmlDocument productListDoc = new System.Xml.XmlDocument();
                productListDoc.LoadXml(product_list_xml);
                foreach (System.Xml.XmlElement productNode in productListDoc.SelectSingleNode("response/payload").ChildNodes)
                {
                    var prdIP = productNode.GetAttribute("ip");
                    //只查UAGateway
                    if (productNode.LocalName == "prod" && prdIP == "10.40.80.101")
                    {
                        Console.WriteLine("EntryPoint.getIPProdoductList(): prod info> name = {0}, ver = {1}, ip = {2}, id = {3}, wsdl = {4}", new object[] { productNode.GetAttribute("name"), productNode.GetAttribute("ver"), prdIP, productNode.GetAttribute("id"), productNode.GetAttribute("wsdl") });
                        // Asks the platform for the services of one product, sending a request
                        // element whose host attributes copy the product's name, ip and id.
                        var service_list_xml = integrationEntryClient.getSrv(string.Format(@"<request><host prod=""{0}"" ip=""{1}"" id=""{2}""/></request>", productNode.GetAttribute("name"), prdIP, productNode.GetAttribute("id")));
                        xmlDoc.LoadXml(service_list_xml);
                        foreach (System.Xml.XmlElement serviceNode in xmlDoc.SelectSingleNode("response/payload").ChildNodes)
                        {
                            // Each service adds one row. For example, a product with two services
                            // gives two rows that share srv_name, srv_ip and srv_id and differ in
                            // command and command_version.
                            var dr3 = dt.NewRow();
                            dr3["srv_name"] = productNode.GetAttribute("name");
                            dr3["srv_ip"] = prdIP;
                            dr3["srv_id"] = productNode.GetAttribute("id");
                            dr3["command"] = serviceNode.GetAttribute("name");
                            dr3["command_version"] = serviceNode.GetAttribute("ver");
                            dt.Rows.Add(dr3);
                        }
                    }
                }
                // Reached only when no exception occurs; on an error, control jumps to the catch
                // and this call is skipped.
                integrationEntryClient.Close();

            }
            catch (Exception ex)
            {
                return new model.iiot_gw.IPServiceRegInfoResponse(-1, null, ex.Message);
            }
            if (dt.Rows.Count > 0)
                return new model.iiot_gw.IPServiceRegInfoResponse(0, dt, null);
            else
                return new model.iiot_gw.IPServiceRegInfoResponse(-1, null, "沒有找到資料");
        }
        /// <summary>
        /// 設定啟用的Server
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="RecID"></param>
        /// <returns></returns>
        public model.iiot_gw.LoginResponse selectIPServerInfo(string sToken, string RecID)
        {
            // Stays -1 if the first update throws, so the not-found response below is also used
            // when that happens.
            int result = -1;
            try
            {
                DDSHelper.DefaultDB.beginTX();

                DDSHelper.DefaultDB.clearParameters();
                // RecID comes in as a string but is bound as an Int16 parameter.
                DDSHelper.DefaultDB.addParameter("RecID", System.Data.DbType.Int16, RecID);
                /***** 確保SQL指令皆成功 *****/
                result = DDSHelper.DefaultDB.executeUpdate("\r\n" +
                                                       "UPDATE tblgwipserver\r\n" +
                                                       "SET IsEnabled=1\r\n" +
                                                       "WHERE RecID=:RecID\r\n" +
                                                       "", null);

                //2. 確定執行成功再更新其他IsEnabled
                if (result == 1)
                {
                    // Disables every other row only after exactly one row was enabled, which
                    // leaves at most one row with IsEnabled=1; this call reuses the RecID
                    // parameter added above.
                    DDSHelper.DefaultDB.executeUpdate("\r\n" +
                                                  "UPDATE tblgwipserver\r\n" +
                                                  "SET IsEnabled=0\r\n" +
                                                  "WHERE RecID<>:RecID\r\n" +
                                                  "", null);
                }
                // Commits even when result is not 1; in that case neither update changed anything.
                DDSHelper.DefaultDB.commit();
            }
            catch (Exception ex)
            {
                // An exception in either update undoes both of them together.
                DDSHelper.DefaultDB.rollback();
                return new model.iiot_gw.LoginResponse(-1, null, null, ex.Message);
            }
            finally
            {
                // Runs after either the commit or the rollback, so the transaction is always
                // ended.
                DDSHelper.DefaultDB.endTX(false);
            }

            // The result code is 0 only when the enabling update touched exactly one row.
            if (result == 1)
                return new model.iiot_gw.LoginResponse(0, null, null, null);
            else
                return new model.iiot_gw.LoginResponse(-1, null, null, "沒有找到資料");
        }
        /// <summary>
        /// 获取登入者可見的Server
        /// </summary>
        /// <param name="sToken"></param>
        /// <returns></returns>
        public model.iiot_gw.IPServerInfoResponse getIPServerInfo(string sToken)
        {
            System.Data.DataSet ds = null;
            try
            {
                /***** 只給login發出的sToken *****/
                if (sToken == null || !m_dicssToken.ContainsKey(sToken))
                    return new model.iiot_gw.IPServerInfoResponse(-1, null, "sToken不存在");
                // Clears any parameters left from earlier calls, since this query binds none.
                DDSHelper.DefaultDB.clearParameters();

                ds = DDSHelper.DefaultDB.executeQuery("\r\n" +
                                                      "SELECT a.RecID, a.IPServerName, a.IPServerURL, a.IPServerAccount, a.IPServerPassword, a.IsEnabled\r\n" +
                                                      "FROM tblgwipserver a\r\n" +
                                                      "", null);

            }
            catch (Exception ex)
            {
                return new model.iiot_gw.IPServerInfoResponse(-1, null, ex.Message);
            }

            bool hasData = false;
            // Unlike the other lookups here, an empty table still returns code 0, just with a null
            // table.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                hasData = true;
            }
            if (hasData)
                return new model.iiot_gw.IPServerInfoResponse(0, ds.Tables[0], null);
            else
                return new model.iiot_gw.IPServerInfoResponse(0, null, null);
        }
        /// <summary>
        /// 登入驗證，回傳SessionID及群組
        /// </summary>
        /// <param name="sAccount"></param>
        /// <param name="sPassword"></param>
        /// <returns></returns>
        public model.iiot_gw.LoginResponse login(string sAccount, string sPassword)
        {
            // The query matches a user only through the join with the group tables, so a user who
            // belongs to no group is reported as not found.
            DDSHelper.DefaultDB.clearParameters();
            DDSHelper.DefaultDB.addParameter("USERNO", System.Data.DbType.String, sAccount);
            DDSHelper.DefaultDB.addParameter("PASSWORD", System.Data.DbType.String, sPassword);
            System.Data.DataSet ds = DDSHelper.DefaultDB.executeQuery("\r\n" +
                                                                      "SELECT a.USERNO, b.GROUPNO, b.GROUPNAME \r\n" +
                                                                      "FROM tblusruserbasis a, tblusrgroupbasis b, tblusrusergroup c\r\n" +
                                                                      "WHERE 1=1 AND\r\n" +
                                                                      "    a.USERNO=:USERNO AND\r\n" +
                                                                      "    a.PASSWORD=:PASSWORD AND\r\n" +
                                                                      "    a.USERNO=c.USERNO AND c.GROUPNO = b.GROUPNO\r\n" +
                                                                      "", null);

            // Stays null until the first row is read, and it is only used when at least one row
            // exists.
            System.Text.StringBuilder sbGroupNO = null;
            bool hasData = false;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                hasData = true;
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    // A comma goes before every group number except the first; for example, rows
                    // with groups G1 and G2 give "G1,G2".
                    if (sbGroupNO == null) sbGroupNO = new System.Text.StringBuilder(ds.Tables[0].Rows.Count); else sbGroupNO.Append(",");
                    sbGroupNO.Append(dr["GROUPNO"]);
                }
            }
            if (hasData)
            {
                int resultCode = 0;
                //產生SessionID，這邊的範例只是為了方便示範，實際上如果需要更嚴謹的安全機制應該再繼續修改
                Guid g = Guid.NewGuid();
                // Each successful login adds a new random token that maps to the user's
                // comma-joined group list, and getIPServerInfo accepts only these tokens.
                m_dicssToken[g.ToString()] = sbGroupNO.ToString();
                return new model.iiot_gw.LoginResponse(resultCode, g.ToString(), sbGroupNO.ToString(), null);
            }
            else
                return new model.iiot_gw.LoginResponse(-1, null, null, "帳號不存在or密碼不正確");
        }

        /// <summary>
        /// Looks up the context on every read and returns null if the "WELRILIO_SIMU_ServerApp"
        /// object does not implement IIIOTServer.
        /// </summary>
        public IIIOTServer ServerApp
        {
            get
            {
                Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                return ctx["WELRILIO_SIMU_ServerApp"] as IIIOTServer;
            }
        }

        /// <summary>
        /// Needs the MES form created by the two-argument constructor, and sLotNo must already be a
        /// key in m_dicsmeslot; otherwise the dictionary indexer throws.
        /// </summary>
        public void updateMachineProduction(string sMachineNo, string sLotNo, int ProducedQty, DateTime dtReport)
        {
            m_dcimesf.updateMachineProduction(sMachineNo, ProducedQty, dtReport);
            // Runs after the machine totals are updated, and passes the same quantity to that
            // lot's entry.
            m_dcimesf.m_dicsmeslot[sLotNo].notifyProductionMessageReceived(ProducedQty);
        }

        public void updatePlanOut(string sMachineNo, int PlanOutQty, string sLotNo, string sOP, DateTime dtReport)
        {
            // Calls m_scadaf directly from the caller's thread; nothing here marshals the call to
            // the form's UI thread.
            m_scadaf.updatePlanOut(sMachineNo, PlanOutQty, sLotNo, sOP, dtReport);
        }

        public void resetMachineCou(string sMachineNo, DateTime dtReport)
        {
            // Like updatePlanOut, this passes the call straight to the SCADA form.
            m_scadaf.resetMachineCou(sMachineNo, dtReport);
        }

        public void updateMachineParameter(string sMachineNo, string sParamID, string sParamValue)
        {
            // Passes the parameter update straight to the MES form without checking it.
            m_dcimesf.updateMachineParameter(sMachineNo, sParamID, sParamValue);
        }

        public void updateMachineStatus(string sMachineNo, int MachineStatus)
        {
            // Passes the status code through to the MES form unchanged.
            m_dcimesf.updateMachineStatus(sMachineNo, MachineStatus);
        }
    }//public class EntryPoint : DCIApplicationBase
}//namespace vs.com.welrilio.dds.util.opc_ua
