/*
 * Implements the IBrinotiaSCADA service, which connects shop-floor machine events with a database
 * and an integration platform in both directions. The three add methods each run one transaction
 * that writes a current-value table and its log table, and report 2 or 0 depending on the row
 * count of the deciding statement. invokeSrv takes XML requests, deserializes them, and dispatches
 * on the parameter key to a handler that calls ServerApp. The send methods build an outbound
 * UTTRequest, post it through IntegrationEntryClient and check the ack code; each calls initialize
 * first so that DDSHelper holds its configuration. The handlers and three of the send methods are
 * Synchronized, so on one instance they run one at a time.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.Data;
using System.IO;
using System.Threading;
using System.Web;

using vs.com.dalbero.easbg.easbu.dci.ped.itf;
using vs.com.dalbero.easbg.easbu.dci.wse.SessionManage;

using vs.com.welrilio.dds.util.opc_ua.itf;
using vs.com.welrilio.dds.util.opc_ua.brinotia;
using vs.com.welrilio.dds.util.opc_ua.brinotia.UAWebSvc;
using vs.com.welrilio.dds.util.opc_ua.brinotia.utiUAClient;
using vs.com.welrilio.dds.util.opc_ua.util;
using vs.com.welrilio.dds.util.opc_ua.config;

using Spring.Context;
using Spring.Context.Support;

using System.Data.Common;

using vs.com.welrilio.dds.util.opc_ua.model.utt;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Timers;
using vs.IPService;

namespace vs.com.welrilio.dds.util.opc_ua.service
{
    /// <summary>
    /// Holds no per-request state. Only the serial counter, the two trace flags and the SOAP header
    /// value live on the instance.
    /// </summary>
    public class IBrinotiaSCADAImpl : IBrinotiaSCADA
    {
        /// <summary>
        /// Inserts one partial-output row for a lot and operation inside a transaction. Returns 2
        /// when the insert reports exactly one affected row, and 0 when it reports any other count
        /// or throws.
        /// </summary>
        public int addMachineProductionOutput(string sLotNo, string sOP, DateTime dtCreate, double InputQty, double GOODQTY, double SCRAPQTY, string sOperatorNo)
        {
            // -1 is only a starting value. The try either sets it from executeUpdate or returns 0
            // before it is read.
            int iRet = -1;
            // Every database method in this class gets its connection the same way and brackets
            // its work with beginTX and endTX.
            IDCIDBAccess ioConn = DDSHelper.DefaultDB;
            try
            {
                ioConn.beginTX();
                // Parameters are bound by name on the connection, so any left over from an earlier
                // command are cleared before binding.
                ioConn.clearParameters();
                ioConn.addParameter("LotNo", DbType.String, sLotNo);
                ioConn.addParameter("OPNo", DbType.String, sOP);
                ioConn.addParameter("EventTime", DbType.DateTime, dtCreate);
                // The double quantities are bound as DbType.Decimal to match the numeric columns.
                ioConn.addParameter("InputQty", DbType.Decimal, InputQty);
                ioConn.addParameter("GOODQTY", DbType.Decimal, GOODQTY);
                ioConn.addParameter("SCRAPQTY", DbType.Decimal, SCRAPQTY);
                ioConn.addParameter("UserNo", DbType.String, sOperatorNo);
                // The :Name placeholders match the names given to addParameter above, without the
                // colon.
                iRet = ioConn.executeUpdate(@"
INSERT INTO TBLWIPCONT_PARTIALOUT (LotNo, OPNo, EventTime, InputQty, GOODQTY, SCRAPQTY, 
    UserNo)
VALUES (:LotNo, :OPNo, :EventTime, :InputQty, :GOODQTY, :SCRAPQTY,
    :UserNo)
");
                // Commit happens inside the try, so a failed commit is handled by the catch and
                // rolled back.
                ioConn.commit();
            }
            catch (System.Exception)
            {
                // Any exception undoes the insert. The caller then gets 0, the same value as an
                // insert that affected no row.
                ioConn.rollback();
                return 0;
            }
            finally
            {
                // Runs after either commit or rollback, so the transaction is always ended,
                // including on the early return from the catch.
                ioConn.endTX(true);
            }
            // An insert count of 1 maps to 2, and any other count maps to 0. For example, a count
            // of 0 returns 0 even though commit ran.
            return (iRet == 1) ? 2 : 0;
        }

        /// <summary>
        /// Records a machine parameter change. It updates or inserts the current value, closes the
        /// previous log entry, and appends a new log entry, all in one transaction. It returns 2 when
        /// the current value was stored and its log written, and 0 on any exception.
        /// </summary>
        public int addMachineParameterChange(string sMachineNo, DateTime dtChange, string sAlteredArgID, double NewArgValue, string sRecipeNo, string sRecipeVersion, string sStatus, string sAbnormalCode)
        {
            // Only a placeholder. The update below always replaces it before it is read.
            int iRet = -1;
            IDCIDBAccess ioConn = DDSHelper.DefaultDB;
            try
            {
                ioConn.beginTX();
                ioConn.clearParameters();
                // All eight parameters are bound once and shared by the update, insert, log update
                // and log insert that follow.
                ioConn.addParameter("ParameterValue", DbType.Decimal, NewArgValue);
                ioConn.addParameter("EQPParamDate", DbType.DateTime, dtChange);
                ioConn.addParameter("RecipeNo", DbType.String, sRecipeNo);
                ioConn.addParameter("RecipeVersion", DbType.String, sRecipeVersion);
                ioConn.addParameter("EquipmentNo", DbType.String, sMachineNo);
                ioConn.addParameter("ParameterNo", DbType.String, sAlteredArgID);
                ioConn.addParameter("report_stus", DbType.String, sStatus);
                ioConn.addParameter("abnormal_no", DbType.String, sAbnormalCode);
                // Overwrites the current value for the machine and parameter pair. The returned
                // row count picks between the insert and log-closing branches below.
                iRet = ioConn.executeUpdate(@"
UPDATE tbleqpparameterbasis
SET ParameterValue=:ParameterValue, EQPParamDate=:EQPParamDate, RecipeNo=:RecipeNo, RecipeVersion=:RecipeVersion,
    report_stus=:report_stus, abnormal_no=:abnormal_no
WHERE EquipmentNo=:EquipmentNo AND ParameterNo=:ParameterNo
");
                // No existing row means the parameter is new for this machine, so it is inserted,
                // and its row count becomes the return basis.
                if (iRet == 0)
                    iRet = ioConn.executeUpdate(@"
INSERT INTO tbleqpparameterbasis (EquipmentNo, ParameterNo, ParameterValue, EQPParamDate, RecipeNo, RecipeVersion,
    report_stus, abnormal_no)
VALUES (:EquipmentNo, :ParameterNo, :ParameterValue, :EQPParamDate, :RecipeNo, :RecipeVersion,
    :report_stus, :abnormal_no)
");
                else
                {
                    // Closes the newest log entry for this pair by setting its REVISEDATE to the
                    // new change time. The inner query finds the latest EQPParamDate per machine
                    // and parameter. The count replaces iRet: with no log row it is 0, so the
                    // method returns 0 although it still commits. If two log rows share the latest
                    // date, both are closed and the method also returns 0.
                    iRet = ioConn.executeUpdate(@"
UPDATE tbleqpparameterbasislog
SET REVISEDATE=:EQPParamDate
WHERE EquipmentNo=:EquipmentNo AND ParameterNo=:ParameterNo AND EQPParamDate in 
 (SELECT maxes from (select EquipmentNo,ParameterNo,MAX(EQPParamDate) maxes FROM tbleqpparameterbasislog b GROUP BY EquipmentNo,ParameterNo) a WHERE a.EquipmentNo=:EquipmentNo AND a.ParameterNo=:ParameterNo)
");
                }
                // Appended only after the newest entry has been closed, so the closing update
                // cannot match this new row. Its row count is not checked.
                ioConn.executeUpdate(@"
INSERT INTO tbleqpparameterbasislog (EquipmentNo, ParameterNo, EQPParamDate, ParameterValue, RecipeNo, RecipeVersion,
    report_stus, abnormal_no)
VALUES (:EquipmentNo, :ParameterNo, :EQPParamDate, :ParameterValue, :RecipeNo, :RecipeVersion,
    :report_stus, :abnormal_no)
");
                // Commits the current-value write, the log closure and the log insert together.
                ioConn.commit();
            }
            catch (System.Exception)
            {
                // Rolls back every statement of this call, so the current-value row and the log
                // rows stay consistent.
                ioConn.rollback();
                return 0;
            }
            finally
            {
                // Ends the transaction on the success path and the failure path alike.
                ioConn.endTX(true);
            }
            // iRet holds the insert count when the pair was new, or the log-closure count
            // otherwise. Only a count of exactly 1 yields 2.
            return (iRet == 1) ? 2 : 0;
        }

        /// <summary>
        /// Records a machine state change. It updates or inserts the current-state row, closes the
        /// latest state log row, and appends a new log row, all in one transaction. Returns 2 when
        /// the insert or the log closure affected exactly one row, and 0 otherwise or on any
        /// exception.
        /// </summary>
        public int addMachineStatusChange(string sMachineNo, DateTime dtChange, int MachineState, string sOperatorNo)
        {
            // Only a placeholder. The first update always replaces it.
            int iRet = -1;
            IDCIDBAccess ioConn = DDSHelper.DefaultDB;
            try
            {
                ioConn.beginTX();
                ioConn.clearParameters();
                // The int state is bound as Int16, so the stored column is a small integer.
                ioConn.addParameter("EQUIPMENTSTATE", DbType.Int16, MachineState);
                ioConn.addParameter("STARTTIME", DbType.DateTime, dtChange);
                ioConn.addParameter("EQUIPMENTNO", DbType.String, sMachineNo);
                ioConn.addParameter("UserNo", DbType.String, sOperatorNo);

                // Updates the single current-state row for the machine. A count of 0 means the
                // machine has none yet.
                iRet = ioConn.executeUpdate(@"
UPDATE tblemsequipmentstate
SET EQUIPMENTSTATE=:EQUIPMENTSTATE, STARTTIME=:STARTTIME
WHERE EQUIPMENTNO=:EQUIPMENTNO
");
                // Zero rows updated means the machine has no current-state row yet, so one is
                // inserted, and its row count becomes the return basis.
                if (iRet == 0)
                    iRet = ioConn.executeUpdate(@"
INSERT INTO tblemsequipmentstate (EQUIPMENTNO, EQUIPMENTSTATE, STARTTIME,
    UserNo)
VALUES (:EQUIPMENTNO, :EQUIPMENTSTATE, :STARTTIME,
    :UserNo)
");
                else
                {
                    // Closes the open log row by setting its ENDTIME to the new start time. The
                    // latest row is the one with the largest EQPSERIALNO, and because serials are
                    // fixed-width digit strings led by the change time, that is normally the
                    // latest change. With no log row the count is 0 and the method returns 0 after
                    // committing.
                    iRet = ioConn.executeUpdate(@"
UPDATE tblemsequipmentstatelog
SET ENDTIME=:STARTTIME
WHERE EQUIPMENTNO=:EQUIPMENTNO AND EQPSERIALNO in 
 (SELECT maxes from (select EQUIPMENTNO,MAX(EQPSERIALNO) maxes FROM tblemsequipmentstatelog b GROUP BY EQUIPMENTNO) a WHERE a.EQUIPMENTNO=:EQUIPMENTNO)
");
                }

                // The serial is the change time to the millisecond plus a six-digit suffix from a
                // per-instance counter, e.g. 2024-03-05 14:07:09.123 with counter 7 gives
                // "20240305140709123" + "000007", so serials of the same time still sort in order.
                ioConn.addParameter("EQPSERIALNO", DbType.String, dtChange.ToString("yyyyMMddHHmmssfff") + Interlocked.Increment(ref m_CouSerial).ToString("000000"));
                // The serial parameter is added only now because the statements above do not use
                // it. This insert's row count is not checked.
                ioConn.executeUpdate(@"
INSERT INTO tblemsequipmentstatelog (EQPSERIALNO, EQUIPMENTNO, EQUIPMENTSTATE, STARTTIME,
    UserNo)
VALUES (:EQPSERIALNO, :EQUIPMENTNO, :EQUIPMENTSTATE, :STARTTIME,
    :UserNo)
");
                // Commits the current-state write, the log closure and the new log row together.
                ioConn.commit();
            }
            catch (System.Exception)
            {
                // A rollback undoes all three statements. The caller sees 0, the same value as a
                // failed closure.
                ioConn.rollback();
                return 0;
            }
            finally
            {
                // Always ends the transaction after commit or rollback.
                ioConn.endTX(true);
            }
            // For example, the first change for a new machine inserts one row, so iRet is 1 and
            // the method returns 2.
            return (iRet == 1) ? 2 : 0;
        }

        /// <summary>
        /// Incremented atomically from addMachineStatusChange, so concurrent calls get their own
        /// suffix.
        /// </summary>
        private int m_CouSerial = 0;
        /// <summary>
        /// When true, invokeSrv writes numbered progress lines to the console. It is set to false
        /// here.
        /// </summary>
        private bool m_bTraceInvokeSrv = false;
        /// <summary>
        /// When true, handleMachineStart writes its progress lines to the console. It is set to
        /// true here, so those lines print.
        /// </summary>
        private bool m_bTraceMachineStart = true;

        /// <summary>
        /// Entry point for XML requests from the integration platform. It dispatches on the key of
        /// the first parameter in the first data_request of the first payload. It returns an empty
        /// string on null or empty input and on any exception, including a malformed request or
        /// missing elements, which it writes to the console.
        /// </summary>
        public string invokeSrv(string xml)
        {
            // Every failure below, including deserialization errors, index errors and handler
            // exceptions, lands in the catch and yields "".
            try
            {
                if (string.IsNullOrEmpty(xml))
                    return string.Empty;

                if (m_bTraceInvokeSrv) Console.WriteLine("SCADA.invokeSrv: 1");
                // A new RemoteAPI per request supplies the service names that the handlers compare
                // the key against.
                RemoteAPI remoteApi = new RemoteAPI();
                XmlSerializer serializer = new XmlSerializer(typeof(UTTRequest));
                StringReader reader = new StringReader(xml);
                // If the result is not a UTTRequest, request is null and the next dereference
                // throws into the catch.
                UTTRequest request = serializer.Deserialize(reader) as UTTRequest;
                // The key is reached by indexing element 0 at each level, so an empty array throws
                // into the catch.
                if (m_bTraceInvokeSrv) Console.WriteLine("SCADA.invokeSrv: 2: key = {0}", request.payload[0].data_request[0].parameter[0].key);

                UTTResponse response = null;
                // A key other than the two cases leaves response null, and that null is what gets
                // serialized.
                switch (request.payload[0].data_request[0].parameter[0].key)
                {
                    case "remote.command2": 
                        if (m_bTraceInvokeSrv) Console.WriteLine("SCADA.invokeSrv: 2-1");
                        response = handleRemoteCommand(request, remoteApi);
                        break;
                    case "production.edc.download2":
                        if (m_bTraceInvokeSrv) Console.WriteLine("SCADA.invokeSrv: 2-2");
                        // Each handler checks the key again against convertToReceivedKey. If that
                        // check fails, the handler skips its work but still returns its success
                        // response.
                        response = handleMachineStart(request, remoteApi);
                        break;
                }

                if (m_bTraceInvokeSrv) Console.WriteLine("SCADA.invokeSrv: 3");
                // StringWriter reports UTF-16, so the serialized XML declaration names utf-16.
                XmlSerializer outSerializer = new XmlSerializer(typeof(UTTResponse));
                StringWriter outWriter = new StringWriter();
                outSerializer.Serialize(outWriter, response);
                if (m_bTraceInvokeSrv) Console.WriteLine("SCADA.invokeSrv: 4");
                return outWriter.ToString();
            }
            catch (Exception ex)
            {
                // The full exception, including its stack trace, goes to the console. The caller
                // only sees the empty string.
                Console.WriteLine("SCADA.invokeSrv: failed: {0}", ex);
            }
            return "";
        }

        /// <summary>
        /// Synchronized locks on this instance. Remote commands therefore run one at a time with
        /// each other and with the other synchronized methods here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private UTTResponse handleRemoteCommand(UTTRequest req, RemoteAPI api)
        {
            // Only the first parameter of the first data_request is read. Any further ones are
            // ignored.
            requestPayloadParamData_requestDatainfoParameter para = req.payload[0].data_request[0].parameter[0];
            if (para.key == config.IntegrationPlatformCommon.convertToReceivedKey(api.RemoteCommand))
            {
                string machineNo = "";
                string commandNo = "";
                string commandValue = "";
                DateTime reportTime = new DateTime();
                string remark = "";
                // Reads the fields of the first row only. A repeated field name overwrites the
                // value seen earlier.
                foreach (requestPayloadParamData_requestDatainfoParameterDataRowField f in para.data[0].row[0].field)
                {
                    switch (f.name)
                    {
                        case "machine_no": machineNo = f.Value; break;
                        case "command_no": commandNo = f.Value; break;
                        case "command_value": commandValue = f.Value; break;
                        // The value must be exactly 14 digits, such as "20240305140709" for
                        // 2024-03-05 14:07:09. Any other format throws FormatException, which
                        // invokeSrv turns into an empty reply. If the field is absent, reportTime
                        // stays DateTime's default.
                        case "report_datetime": reportTime = DateTime.ParseExact(f.Value, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None); break;
                        case "remark": remark = f.Value; break;
                    }
                }
                // Only command "001" with a non-empty machine number resets the machine counter.
                // Other commands still get the success response built below.
                if (!string.IsNullOrEmpty(machineNo))
                    if (commandNo == "001")
                        ServerApp.resetMachineCou(machineNo, reportTime);
            }

            // The reply is fixed: version 1.0, service code 000 and status code 0, whatever the
            // command was.
            UTTResponse response = new UTTResponse();
            response.srvver = "1.0";
            response.srvcode = "000";

            responsePayloadParam responsePayload = new responsePayloadParam();
            responsePayload.key = "std_data";
            responsePayload.type = "xml";
            responsePayloadParamData_responseExecution data_response = new responsePayloadParamData_responseExecution();
            responsePayloadParamData_responseExecutionStatus dataResponseStatus = new responsePayloadParamData_responseExecutionStatus();
            dataResponseStatus.code = "0";
            dataResponseStatus.sql_code = "0";
            // Fixed description text that is returned for every remote command.
            dataResponseStatus.description = "計數器歸零(完成)";
            data_response.status = new responsePayloadParamData_responseExecutionStatus[] { dataResponseStatus };
            responsePayload.data_response = new responsePayloadParamData_responseExecution[] { data_response };
            response.payload = new responsePayloadParam[] { responsePayload };
            return response;
        }

        /// <summary>
        /// Synchronized like handleRemoteCommand, so machine-start requests are processed one at a
        /// time per instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private UTTResponse handleMachineStart(UTTRequest req, RemoteAPI api)
        {
            // req.id is traced so that each console line can be matched to its request.
            if (m_bTraceMachineStart) Console.WriteLine("SCADA.invokeSrv: 2-2.1 ({0})", req.id);
            requestPayloadParamData_requestDatainfoParameter para = req.payload[0].data_request[0].parameter[0];
            if (para.key == config.IntegrationPlatformCommon.convertToReceivedKey(api.MachineDataDownload))
            {
                string machineNo = "";
                string plotNo = "";
                string carrierNo = "";
                string planOut = "";
                string op = "";
                DateTime reportTime = new DateTime();
                // Walks every row. machine_no, plot_no and report_datetime keep the last value
                // seen in any row, while attribute pairs are read per row.
                foreach (requestPayloadParamData_requestDatainfoParameterDataRow r in para.data[0].row)
                {
                    // Reset for each row, so an attribute number is never paired with a value from
                    // another row.
                    string attribNo = "";
                    string attribValue = "";
                    foreach (requestPayloadParamData_requestDatainfoParameterDataRowField f in r.field)
                    {
                        switch (f.name)
                        {
                            case "machine_no": machineNo = f.Value; break;
                            case "plot_no": plotNo = f.Value; break;
                            case "carrier_no": carrierNo = f.Value; break;
                            case "attrib_no": attribNo = f.Value; break;
                            case "attrib_value": attribValue = f.Value; break;
                            case "report_datetime": reportTime = DateTime.ParseExact(f.Value, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None); break;
                        }
                    }
                    // For example, rows {attrib_no=OP, attrib_value=20} and {attrib_no=PlanOut,
                    // attrib_value=500} give op "20" and planOut "500". Rows with other attribute
                    // numbers are ignored.
                    if (attribNo == "PlanOut") planOut = attribValue;
                    else if (attribNo == "OP") op = attribValue;
                }
                // Both a machine number and a planned output are required. Without them no update
                // happens, but the success reply is still sent.
                if (!string.IsNullOrEmpty(machineNo) && !string.IsNullOrEmpty(planOut))
                {
                    if (m_bTraceMachineStart) Console.WriteLine("SCADA.invokeSrv: 2-2.2");
                    // Int32.Parse rejects values such as "500.0" or "". The exception reaches
                    // invokeSrv, which returns an empty reply.
                    ServerApp.updatePlanOut(machineNo, Int32.Parse(planOut), plotNo, op, reportTime);
                }
            }

            if (m_bTraceMachineStart) Console.WriteLine("SCADA.invokeSrv: 2-2.3");
            // Fixed success envelope, built the same way as in handleRemoteCommand but with its
            // own description.
            UTTResponse response = new UTTResponse();
            response.srvver = "1.0";
            response.srvcode = "000";

            responsePayloadParam responsePayload = new responsePayloadParam();
            responsePayload.key = "std_data";
            responsePayload.type = "xml";
            responsePayloadParamData_responseExecution data_response = new responsePayloadParamData_responseExecution();
            responsePayloadParamData_responseExecutionStatus dataResponseStatus = new responsePayloadParamData_responseExecutionStatus();
            dataResponseStatus.code = "0";
            dataResponseStatus.sql_code = "0";
            dataResponseStatus.description = "設備開工";
            data_response.status = new responsePayloadParamData_responseExecutionStatus[] { dataResponseStatus };
            responsePayload.data_response = new responsePayloadParamData_responseExecution[] { data_response };
            response.payload = new responsePayloadParam[] { responsePayload };
            if (m_bTraceMachineStart) Console.WriteLine("SCADA.invokeSrv: 2-2.4");
            return response;
        }

        private List<string> LoadXml(string xml, ref List<ItemValue> items)
        {
            return null;
        }

        private string WriteRemoteCommandProcessXml(List<string> dataTemp, List<ItemValue> items)
        {
            return null;
        }

        private string WriteProductionDownloadProcessXml(List<string> dataTemp)
        {
            return null;
        }


        /// <summary>
        /// Publishes one row per dictionary entry for the ParameterCheck service, then checks the
        /// ack. Synchronized, so concurrent sends through one instance run one at a time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void sendMachineParameters(string sMachineNo, Dictionary<string, object> dicsoParam)
        {
            // Ensures DDSHelper has its configuration before the client and utilities below are
            // used.
            initialize();
            RemoteAPI remoteApi = new RemoteAPI();
            // One captured time feeds both the millisecond timestamp and the per-row
            // report_datetime, so they agree.
            DateTime now = DateTime.Now;
            string timestamp = now.ToString("yyyyMMddHHmmssfff");
            // Repeats the host and service attributes set on the request below. Its MD5 becomes
            // request.key, so the two must stay in step when either changes.
            string param = String.Format("<host prod=\"{0}\" ver=\"{1}\" ip=\"{2}\" id=\"{3}\" acct=\"{4}\" timestamp=\"{5}\" /><service prod=\"{6}\" id=\"{7}\" name=\"{8}\" srvver=\"{9}\" />",
                "IIOTclient",
                "1.0",
                util.IntegrationPlatformCommon.GetLocalIp(),
                "IIOTclient",
                "ACCOUNT_ID",
                timestamp,
                "MESserver",
                "MESserver",
                remoteApi.ParameterCheck,
                "1.0");
            string md5 = util.IntegrationPlatformCommon.CreateMD5(param);
            UTTRequest request = new UTTRequest();
            request.key = md5;
            // Outbound messages here are sent as publish requests.
            request.type = config.IntegrationPlatformCommon.RequestType.publish.ToString();
            requestHost[] requestHostArray = new requestHost[1];
            requestHost rh = new requestHost();
            rh.prod = "IIOTclient";
            rh.ver = "1.0";
            rh.ip = util.IntegrationPlatformCommon.GetLocalIp();
            rh.id = "IIOTclient";
            rh.acct = "ACCOUNT_ID";
            rh.timestamp = timestamp;
            requestHostArray[0] = rh;
            request.host = requestHostArray;
            requestService[] requestServiceArray = new requestService[1];
            requestService rs = new requestService();
            rs.prod = "MESserver";
            rs.id = "MESserver";
            rs.name = remoteApi.ParameterCheck;
            rs.srvver = "1.0";
            requestServiceArray[0] = rs;
            request.service = requestServiceArray;
            requestPayloadParam[] requestPayloadArray = new requestPayloadParam[1];
            requestPayloadParam requestPayload = new requestPayloadParam();
            requestPayload.key = "std_data";
            requestPayload.type = "xml";
            requestPayloadArray[0] = requestPayload;
            requestPayloadParamData_requestDatainfo reqData_request = new requestPayloadParamData_requestDatainfo();
            requestPayloadParamData_requestDatainfoParameter reqData_requestPara = new requestPayloadParamData_requestDatainfoParameter();
            // The inner key and the data name both use the converted form of the service name,
            // which is the same form the inbound handlers compare against.
            reqData_requestPara.key = config.IntegrationPlatformCommon.convertToReceivedKey(remoteApi.ParameterCheck);
            reqData_requestPara.type = "data";
            requestPayloadParamData_requestDatainfoParameterData reqData_requestParaData = new requestPayloadParamData_requestDatainfoParameterData();
            reqData_requestParaData.name = reqData_requestPara.key;
            // Capacity is set to the entry count because exactly one row is added per key.
            List<requestPayloadParamData_requestDatainfoParameterDataRow> reqData_requestParaDataRowList = new List<requestPayloadParamData_requestDatainfoParameterDataRow>(dicsoParam.Keys.Count);

            // Rows are numbered from 1 in dictionary enumeration order; for example, keys "Temp"
            // and "Speed" give seq "1" and "2".
            int i = 1;
            foreach (string attribNo in dicsoParam.Keys)
            {
                requestPayloadParamData_requestDatainfoParameterDataRow reqData_requestParaDataRow = new requestPayloadParamData_requestDatainfoParameterDataRow();
                reqData_requestParaDataRow.seq = i.ToString();

                requestPayloadParamData_requestDatainfoParameterDataRowField machineNoF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
                machineNoF.name = "machine_no";
                machineNoF.type = "string";
                machineNoF.Value = sMachineNo;
                requestPayloadParamData_requestDatainfoParameterDataRowField attribNoF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
                attribNoF.name = "attrib_no";
                attribNoF.type = "string";
                attribNoF.Value = attribNo;
                requestPayloadParamData_requestDatainfoParameterDataRowField attribValueF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
                attribValueF.name = "attrib_value";
                attribValueF.type = "string";
                // Values are sent as their ToString text. A null value throws a
                // NullReferenceException that is not caught here and reaches the caller.
                attribValueF.Value = dicsoParam[attribNo].ToString();
                requestPayloadParamData_requestDatainfoParameterDataRowField reportTimeF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
                reportTimeF.name = "report_datetime";
                reportTimeF.type = "datetime";
                reportTimeF.format = "yyyyMMddHHmmss";
                // Has second precision, while the envelope timestamp keeps milliseconds.
                reportTimeF.Value = now.ToString("yyyyMMddHHmmss");
                reqData_requestParaDataRow.field = new requestPayloadParamData_requestDatainfoParameterDataRowField[] { machineNoF, attribNoF, attribValueF, reportTimeF };
                reqData_requestParaDataRowList.Add(reqData_requestParaDataRow);
                i++;
            }
            reqData_requestParaData.row = reqData_requestParaDataRowList.ToArray();
            reqData_requestPara.data = new requestPayloadParamData_requestDatainfoParameterData[] { reqData_requestParaData };
            reqData_request.parameter = new requestPayloadParamData_requestDatainfoParameter[] { reqData_requestPara };
            requestPayload.data_request = new requestPayloadParamData_requestDatainfo[] { reqData_request };
            request.payload = requestPayloadArray;

            XmlSerializer serializer = new XmlSerializer(typeof(UTTRequest));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, request);
            string xml = writer.ToString();
            // A new client is created for each send and closed once the reply arrives. An
            // exception from invokeSrv propagates to the caller.
            IntegrationEntryClient client = new IntegrationEntryClient();
            string ack = client.invokeSrv(xml);
            client.Close();
            // The ack is parsed as UTTRequestACK. Text that does not deserialize throws to the
            // caller.
            XmlSerializer sAck = new XmlSerializer(typeof(UTTRequestACK));
            StringReader rAck = new StringReader(ack);
            UTTRequestACK requestAck = sAck.Deserialize(rAck) as UTTRequestACK;
            // Any code other than "0B2" shows a modal message box with that code, which blocks
            // this call until it is dismissed. Nothing else is done about the failure.
            if (requestAck.code != "0B2")
                MessageBox.Show(string.Format("傳送給中台的請求有誤, code = {0}", requestAck.code), "錯誤", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Publishes a single row with machine number, status, report time and remark for the
        /// MachineStatusChange service, using the same envelope and ack check as
        /// sendMachineParameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void sendMachineStatus(string sMachineNo, int MachineStatus, string sRemark)
        {
            initialize();
            RemoteAPI remoteApi = new RemoteAPI();
            DateTime now = DateTime.Now;
            string timestamp = now.ToString("yyyyMMddHHmmssfff");
            // Must match the host and service fields set below, since its MD5 is the request key.
            string param = String.Format("<host prod=\"{0}\" ver=\"{1}\" ip=\"{2}\" id=\"{3}\" acct=\"{4}\" timestamp=\"{5}\" /><service prod=\"{6}\" id=\"{7}\" name=\"{8}\" srvver=\"{9}\" />",
                "IIOTclient",
                "1.0",
                util.IntegrationPlatformCommon.GetLocalIp(),
                "IIOTclient",
                "ACCOUNT_ID",
                timestamp,
                "MESserver",
                "MESserver",
                remoteApi.MachineStatusChange,
                "1.0");
            string md5 = util.IntegrationPlatformCommon.CreateMD5(param);
            UTTRequest request = new UTTRequest();
            request.key = md5;
            request.type = config.IntegrationPlatformCommon.RequestType.publish.ToString();
            requestHost[] requestHostArray = new requestHost[1];
            requestHost rh = new requestHost();
            rh.prod = "IIOTclient";
            rh.ver = "1.0";
            rh.ip = util.IntegrationPlatformCommon.GetLocalIp();
            rh.id = "IIOTclient";
            rh.acct = "ACCOUNT_ID";
            rh.timestamp = timestamp;
            requestHostArray[0] = rh;
            request.host = requestHostArray;
            requestService[] requestServiceArray = new requestService[1];
            requestService rs = new requestService();
            rs.prod = "MESserver";
            rs.id = "MESserver";
            rs.name = remoteApi.MachineStatusChange;
            rs.srvver = "1.0";
            requestServiceArray[0] = rs;
            request.service = requestServiceArray;
            requestPayloadParam[] requestPayloadArray = new requestPayloadParam[1];
            requestPayloadParam requestPayload = new requestPayloadParam();
            requestPayload.key = "std_data";
            requestPayload.type = "xml";
            requestPayloadArray[0] = requestPayload;
            requestPayloadParamData_requestDatainfo reqData_request = new requestPayloadParamData_requestDatainfo();
            requestPayloadParamData_requestDatainfoParameter reqData_requestPara = new requestPayloadParamData_requestDatainfoParameter();
            // The converted service name serves both as the parameter key and as the data name.
            reqData_requestPara.key = config.IntegrationPlatformCommon.convertToReceivedKey(remoteApi.MachineStatusChange);
            reqData_requestPara.type = "data";
            requestPayloadParamData_requestDatainfoParameterData reqData_requestParaData = new requestPayloadParamData_requestDatainfoParameterData();
            reqData_requestParaData.name = reqData_requestPara.key;
            requestPayloadParamData_requestDatainfoParameterDataRow reqData_requestParaDataRow = new requestPayloadParamData_requestDatainfoParameterDataRow();
            reqData_requestParaDataRow.seq = "1";

            requestPayloadParamData_requestDatainfoParameterDataRowField machineNoF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            machineNoF.name = "machine_no";
            machineNoF.type = "string";
            machineNoF.Value = sMachineNo;
            requestPayloadParamData_requestDatainfoParameterDataRowField machineStatusF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            machineStatusF.name = "machine_status";
            machineStatusF.type = "string";
            // The numeric status is sent as its decimal text under type string.
            machineStatusF.Value = MachineStatus.ToString();
            requestPayloadParamData_requestDatainfoParameterDataRowField reportTimeF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            reportTimeF.name = "report_datetime";
            reportTimeF.type = "datetime";
            reportTimeF.format = "yyyyMMddHHmmss";
            reportTimeF.Value = now.ToString("yyyyMMddHHmmss");
            requestPayloadParamData_requestDatainfoParameterDataRowField remarkF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            remarkF.name = "remark";
            remarkF.type = "string";
            // Passed through as given. A null remark leaves the field value null when serialized.
            remarkF.Value = sRemark;
            reqData_requestParaDataRow.field = new requestPayloadParamData_requestDatainfoParameterDataRowField[] { machineNoF, machineStatusF, reportTimeF, remarkF };
            reqData_requestParaData.row = new requestPayloadParamData_requestDatainfoParameterDataRow[] { reqData_requestParaDataRow };
            reqData_requestPara.data = new requestPayloadParamData_requestDatainfoParameterData[] { reqData_requestParaData };
            reqData_request.parameter = new requestPayloadParamData_requestDatainfoParameter[] { reqData_requestPara };
            requestPayload.data_request = new requestPayloadParamData_requestDatainfo[] { reqData_request };
            request.payload = requestPayloadArray;

            XmlSerializer serializer = new XmlSerializer(typeof(UTTRequest));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, request);
            string xml = writer.ToString();
            IntegrationEntryClient client = new IntegrationEntryClient();
            // The reply is checked the same way as in the other send methods.
            string ack = client.invokeSrv(xml);
            client.Close();
            XmlSerializer sAck = new XmlSerializer(typeof(UTTRequestACK));
            StringReader rAck = new StringReader(ack);
            UTTRequestACK requestAck = sAck.Deserialize(rAck) as UTTRequestACK;
            if (requestAck.code != "0B2")
                MessageBox.Show(string.Format("傳送給中台的請求有誤, code = {0}", requestAck.code), "錯誤", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Publishes one row for the MachineDataUpdate service that carries the produced quantity
        /// under a fixed attribute number, with the same envelope and ack check as the other send
        /// methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void sendMachineProduction(string sMachineNo, string sPlotNo, string sCarrierNo, int ProductionQty)
        {
            initialize();
            RemoteAPI remoteApi = new RemoteAPI();
            DateTime now = DateTime.Now;
            string timestamp = now.ToString("yyyyMMddHHmmssfff");
            // Its MD5 keys the request, so it must list the same values as the host and service
            // objects below.
            string param = String.Format("<host prod=\"{0}\" ver=\"{1}\" ip=\"{2}\" id=\"{3}\" acct=\"{4}\" timestamp=\"{5}\" /><service prod=\"{6}\" id=\"{7}\" name=\"{8}\" srvver=\"{9}\" />",
                "IIOTclient",
                "1.0",
                util.IntegrationPlatformCommon.GetLocalIp(),
                "IIOTclient",
                "ACCOUNT_ID",
                timestamp,
                "MESserver",
                "MESserver",
                remoteApi.MachineDataUpdate,
                "1.0");
            string md5 = util.IntegrationPlatformCommon.CreateMD5(param);
            UTTRequest request = new UTTRequest();
            request.key = md5;
            request.type = config.IntegrationPlatformCommon.RequestType.publish.ToString();
            requestHost[] requestHostArray = new requestHost[1];
            requestHost rh = new requestHost();
            rh.prod = "IIOTclient";
            rh.ver = "1.0";
            rh.ip = util.IntegrationPlatformCommon.GetLocalIp();
            rh.id = "IIOTclient";
            rh.acct = "ACCOUNT_ID";
            rh.timestamp = timestamp;
            requestHostArray[0] = rh;
            request.host = requestHostArray;
            requestService[] requestServiceArray = new requestService[1];
            requestService rs = new requestService();
            rs.prod = "MESserver";
            rs.id = "MESserver";
            rs.name = remoteApi.MachineDataUpdate;
            rs.srvver = "1.0";
            requestServiceArray[0] = rs;
            request.service = requestServiceArray;
            requestPayloadParam[] requestPayloadArray = new requestPayloadParam[1];
            requestPayloadParam requestPayload = new requestPayloadParam();
            requestPayload.key = "std_data";
            requestPayload.type = "xml";
            requestPayloadArray[0] = requestPayload;
            requestPayloadParamData_requestDatainfo reqData_request = new requestPayloadParamData_requestDatainfo();
            requestPayloadParamData_requestDatainfoParameter reqData_requestPara = new requestPayloadParamData_requestDatainfoParameter();
            reqData_requestPara.key = config.IntegrationPlatformCommon.convertToReceivedKey(remoteApi.MachineDataUpdate);
            reqData_requestPara.type = "data";
            requestPayloadParamData_requestDatainfoParameterData reqData_requestParaData = new requestPayloadParamData_requestDatainfoParameterData();
            reqData_requestParaData.name = reqData_requestPara.key;
            requestPayloadParamData_requestDatainfoParameterDataRow reqData_requestParaDataRow = new requestPayloadParamData_requestDatainfoParameterDataRow();
            reqData_requestParaDataRow.seq = "1";

            requestPayloadParamData_requestDatainfoParameterDataRowField machineNoF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            machineNoF.name = "machine_no";
            machineNoF.type = "string";
            machineNoF.Value = sMachineNo;
            requestPayloadParamData_requestDatainfoParameterDataRowField plotNoF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            plotNoF.name = "plot_no";
            plotNoF.type = "string";
            plotNoF.Value = sPlotNo;
            requestPayloadParamData_requestDatainfoParameterDataRowField carrierNoF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            carrierNoF.name = "carrier_no";
            carrierNoF.type = "string";
            carrierNoF.Value = sCarrierNo;
            requestPayloadParamData_requestDatainfoParameterDataRowField attribNoF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            attribNoF.name = "attrib_no";
            attribNoF.type = "string";
            // The attribute number is fixed, so every production report uses the same attribute.
            attribNoF.Value = "01";
            requestPayloadParamData_requestDatainfoParameterDataRowField attribValueF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            attribValueF.name = "attrib_value";
            attribValueF.type = "string";
            // The quantity is sent as decimal text.
            attribValueF.Value = ProductionQty.ToString();
            requestPayloadParamData_requestDatainfoParameterDataRowField reportTimeF = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            reportTimeF.name = "report_datetime";
            reportTimeF.type = "datetime";
            reportTimeF.format = "yyyyMMddHHmmss";
            reportTimeF.Value = now.ToString("yyyyMMddHHmmss");
            reqData_requestParaDataRow.field = new requestPayloadParamData_requestDatainfoParameterDataRowField[] { machineNoF, plotNoF, carrierNoF, attribNoF, attribValueF, reportTimeF };
            reqData_requestParaData.row = new requestPayloadParamData_requestDatainfoParameterDataRow[] { reqData_requestParaDataRow };
            reqData_requestPara.data = new requestPayloadParamData_requestDatainfoParameterData[] { reqData_requestParaData };
            reqData_request.parameter = new requestPayloadParamData_requestDatainfoParameter[] { reqData_requestPara };
            requestPayload.data_request = new requestPayloadParamData_requestDatainfo[] { reqData_request };
            request.payload = requestPayloadArray;

            XmlSerializer serializer = new XmlSerializer(typeof(UTTRequest));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, request);
            string xml = writer.ToString();
            IntegrationEntryClient client = new IntegrationEntryClient();
            // The client is closed only after invokeSrv returns.
            string ack = client.invokeSrv(xml);
            client.Close();
            XmlSerializer sAck = new XmlSerializer(typeof(UTTRequestACK));
            StringReader rAck = new StringReader(ack);
            UTTRequestACK requestAck = sAck.Deserialize(rAck) as UTTRequestACK;
            if (requestAck.code != "0B2")
                MessageBox.Show(string.Format("傳送給中台的請求有誤, code = {0}", requestAck.code), "錯誤", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Forwards the XML built by UAService as is; the ack is not checked. Nothing is sent when
        /// the machine could not be read.
        /// </summary>
        public void sendProductionData()
        {
            // Loads the configuration before UAService builds the XML.
            initialize();
            UAService svc = new UAService();
            string xml = svc.MachineDataUpdateXml();
            if (xml == null) return;

            IntegrationEntryClient client = new IntegrationEntryClient();
            string ack = client.invokeSrv(xml);
            client.Close();
        }

        /// <summary>
        /// Loads IDCIConfiguration from the Spring context the first time it is needed. If the
        /// named object is missing or has another type, the field stays null and the next call
        /// tries again.
        /// </summary>
        private void initialize()
        {
            if (DDSHelper.IDCIConfiguration == null)
            {
                IApplicationContext context = ContextRegistry.GetContext();
                DDSHelper.IDCIConfiguration = context.GetObject("IDCIConfiguration") as IDCIConfiguration;
            }
        }

        public string ClientIP
        {
            get
            {
                // HttpContext.Current is null outside an ASP.NET request, so reading this
                // elsewhere throws.
                return HttpContext.Current.Request.UserHostAddress;
            }
        }

        /// <summary>
        /// Looked up from the Spring context on every access rather than cached. It is null when
        /// the named object is not an IIIOTServer, and a handler that calls it then throws into
        /// invokeSrv's catch.
        /// </summary>
        public IIIOTServer ServerApp
        {
            get
            {
                IApplicationContext context = ContextRegistry.GetContext();
                return context["WELRILIO_SIMU_ServerApp"] as IIIOTServer;
            }
        }

        /// <summary>
        /// Backing field for DCISoapHeaderNode. Nothing in this class reads it.
        /// </summary>
        private DCISoapHeader _dciSoapHeaderNode = null;
        #region IWSE Members

        /// <summary>
        /// A plain get and set pair with no validation. Whatever was last assigned is returned.
        /// </summary>
        public DCISoapHeader DCISoapHeaderNode
        {
            get
            {
                return _dciSoapHeaderNode;
            }
            set
            {
                _dciSoapHeaderNode = value;
            }
        }

        #endregion
    }
}
