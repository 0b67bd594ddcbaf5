/*
 * Acts as both ends of an XML message exchange between this application and an integration
 * service. Inbound, invokeSrv deserializes a request and routes it by the key of its first
 * parameter to one of three handlers. Each handler copies named fields into the ServerApp object
 * fetched from the Spring context, then builds a fixed-shape reply. Outbound, sendRemoteCommand
 * and sendMachineStart fill the same request model, key it with a hash of a host/service string,
 * send it through IntegrationEntryClient, and check the returned code. The outbound methods call
 * initialize first so that DDSHelper.IDCIConfiguration is loaded from Spring before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Runtime.CompilerServices;

using System.Web;
using System.Web.Services;
using vs.com.welrilio.dds.util.opc_ua.itf;
using vs.com.dalbero.easbg.easbu.dci.wse.SessionManage;
using vs.com.dalbero.easbg.easbu.dci.ped.itf;
using Spring.Context;
using Spring.Context.Support;
using vs.com.welrilio.dds.util.opc_ua.util;
using vs.com.welrilio.dds.util.opc_ua.config;
using System.IO;
using System.Xml.Serialization;
using vs.com.welrilio.dds.util.opc_ua.model.utt;
using vs.com.welrilio.dds.util.opc_ua.brinotia.UAWebSvc;
namespace vs.com.welrilio.dds.util.opc_ua.service
{
    public class IDCI_MESImpl : IDCI_MES
    {
        Dictionary<string, bool> dicsbReqID = new Dictionary<string, bool>();

        /// <summary>
        /// Entry point for inbound messages. The request XML is deserialized into UTTRequest and
        /// routed by the first parameter's key, then the handler's UTTResponse is serialized back
        /// to an XML string. Deserialization errors and exceptions from the status and parameter
        /// handlers are not caught here, so they reach the caller.
        /// </summary>
        public string invokeSrv(string xml)
        {
            // An empty or null body gets an empty string back, and no deserialization is
            // attempted.
            if (string.IsNullOrEmpty(xml))
                return string.Empty;
            // A single RemoteAPI instance is created for each call and passed to the handler,
            // which compares its key names with the routing key.
            RemoteAPI api = new RemoteAPI();
            XmlSerializer xs = new XmlSerializer(typeof(UTTRequest));
            StringReader sr = new StringReader(xml);
            UTTRequest req = xs.Deserialize(sr) as UTTRequest;

            UTTResponse r = null;
            // Only payload[0].data_request[0].parameter[0] is examined, so the request must have
            // at least one of each or indexing throws. A key matching none of the cases leaves r
            // as null.
            switch (req.payload[0].data_request[0].parameter[0].key)
            {
                case "production.edc2": // 機台傳送 Production EDC 資料
                    r = handleChangeMachineProduction(req, api);
                    break;
                case "change.machine.status2": // 通知 AP 機台狀態改變
                    r = handleChangeMachineStatus(req, api);
                    break;
                case "parameter.check2":  // 機台要求請求機台參數
                    r = handleChangeMachineParameters(req, api);
                    break;
            }

            // The result is serialized into memory and returned as a string, so no stream has to
            // be closed by the caller.
            XmlSerializer xsres = new XmlSerializer(typeof(UTTResponse));
            StringWriter swres = new StringWriter();
            xsres.Serialize(swres, r);
            return swres.ToString();
        }

        /// <summary>
        /// 處理機台Production回報
        /// </summary>
        /// <param name="req">request 資料</param>
        /// <param name="api">api instance</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        UTTResponse handleChangeMachineProduction(UTTRequest req, RemoteAPI api)
        {
            // Stays null on success. If any step below throws, it holds the exception message,
            // which turns the reply status from "0" into "-1" further down.
            string sError = null;
            try
            {
                var message = req.payload[0].data_request[0].parameter[0];
                // The switch key is checked again here against the name derived from
                // api.MachineDataUpdate. If the two differ, nothing is parsed, but a success reply
                // is still returned.
                if (message.key == config.IntegrationPlatformCommon.convertToReceivedKey(api.MachineDataUpdate))
                {
                    // 取出相關數值
                    string sMachineNo = "", sPlotNo = "", sCarrierNo = "", sAttribNo = "", sAttribValue = "";

                    // Stays DateTime.MinValue when the row has no report_datetime field, and that
                    // value is then passed on to updateMachineProduction.
                    DateTime dtReportTime = default(DateTime);

                    // Only the first row of the first data block is read. Any further rows in the
                    // message are ignored by this handler.
                    foreach (var field in message.data[0].row[0].field)
                    {
                        switch (field.name)
                        {
                            case "machine_no": sMachineNo = field.Value; break;
                            case "plot_no": sPlotNo = field.Value; break;
                            case "carrier_no": sCarrierNo = field.Value; break;
                            case "attrib_no": sAttribNo = field.Value; break;
                            case "attrib_value": sAttribValue = field.Value; break;
                            // The value must be exactly 14 digits in the order year, month, day,
                            // hour, minute, second. A different length or layout makes ParseExact
                            // throw, and the catch below reports that as status "-1".
                            case "report_datetime": dtReportTime = DateTime.ParseExact(field.Value, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None); break;
                        }
                    }

                    // Console trace: {3} is the request id and is printed first, followed by plot
                    // number, report time and attribute value.
                    Console.WriteLine("\nMES-{3}> RCV RPT {0} {1} {2}", sPlotNo, dtReportTime, sAttribValue, req.id);

                    // 有取到MachineNo, AttribNo == 01(a code)
                    if (!string.IsNullOrEmpty(sMachineNo) && sAttribNo == "01")
                    {
                        // Production is recorded only for attribute "01". int.Parse throws on a
                        // non-numeric or empty value, and the exception is turned into a "-1"
                        // reply rather than reaching invokeSrv.
                        ServerApp.updateMachineProduction(sMachineNo, sPlotNo, int.Parse(sAttribValue), dtReportTime);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept, so the reply's description carries the text without
                // its stack trace.
                sError = ex.Message;
            }

            // dummy回應
            UTTResponse res = new UTTResponse();
            res.srvver = "1.0";
            res.srvcode = "000";

            // response payload
            responsePayloadParam payload = new responsePayloadParam();
            payload.key = "std_data";
            payload.type = "xml";

            responsePayloadParamData_responseExecution exec = new responsePayloadParamData_responseExecution();
            responsePayloadParamData_responseExecutionStatus status = new responsePayloadParamData_responseExecutionStatus();
            // The only place where the reply status depends on the outcome. The status and
            // parameter handlers always write "0".
            status.code = sError == null ? "0" : "-1";
            status.sql_code = "0";
            status.description = sError ?? "";
            exec.status = new responsePayloadParamData_responseExecutionStatus[] { status };

            payload.data_response = new responsePayloadParamData_responseExecution[] { exec };
            res.payload = new responsePayloadParam[] { payload };

            return res;
        }
        /// <summary>
        /// Records a machine status change. The first row's machine_no and machine_status are read
        /// and sent to ServerApp.updateMachineStatus. Synchronized locks on this instance, so it
        /// never runs at the same time as the other synchronized methods of the same object. Parse
        /// errors are not caught and propagate to invokeSrv.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        UTTResponse handleChangeMachineStatus(UTTRequest req, RemoteAPI api)
        {
            var message = req.payload[0].data_request[0].parameter[0];

            // A key that does not match the MachineStatusChange name skips the update, but the
            // success reply below is still returned.
            if (message.key == config.IntegrationPlatformCommon.convertToReceivedKey(api.MachineStatusChange))
            {
                // 取出相關數值
                string sMachineNo = "";
                // -1 marks "no status field seen". A message whose status really is -1 is
                // therefore treated as missing and not forwarded.
                int iMachineStatus = -1;
                foreach (var field in message.data[0].row[0].field)
                {
                    switch (field.name)
                    {
                        case "machine_no": sMachineNo = field.Value; break;
                        // Throws FormatException on a non-integer value, and that exception
                        // escapes the handler.
                        case "machine_status": iMachineStatus = int.Parse(field.Value); break;
                    }
                }

                // 有取到MachineNo
                if (!string.IsNullOrEmpty(sMachineNo))
                {
                    // The update needs both a machine number and a status. A row missing either
                    // field is silently dropped.
                    if (iMachineStatus != -1)
                    {
                        ServerApp.updateMachineStatus(sMachineNo, iMachineStatus);
                    }
                }
            }

            // dummy回應
            UTTResponse res = new UTTResponse();
            res.srvver = "1.0";
            res.srvcode = "000";

            // response payload
            responsePayloadParam payload = new responsePayloadParam();
            payload.key = "std_data";
            payload.type = "xml";

            responsePayloadParamData_responseExecution exec = new responsePayloadParamData_responseExecution();
            responsePayloadParamData_responseExecutionStatus status = new responsePayloadParamData_responseExecutionStatus();
            // Fixed success status: this handler replies "0" whether or not an update happened.
            status.code = "0";
            status.sql_code = "0";
            status.description = "";
            exec.status = new responsePayloadParamData_responseExecutionStatus[] { status };

            payload.data_response = new responsePayloadParamData_responseExecution[] { exec };
            res.payload = new responsePayloadParam[] { payload };

            return res;
        }

        /// <summary>
        /// Applies machine parameters. Unlike the other handlers, it walks every row of the first
        /// data block and forwards one update per row. A key that does not match the ParameterCheck
        /// name throws instead of replying.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        UTTResponse handleChangeMachineParameters(UTTRequest req, RemoteAPI api)
        {
            var message = req.payload[0].data_request[0].parameter[0];
            // The exception text quotes the expected key. It escapes invokeSrv, so the caller gets
            // an exception instead of an XML reply.
            if (message.key != config.IntegrationPlatformCommon.convertToReceivedKey(api.ParameterCheck))
                throw new Exception(string.Format("handler只能處理 {0} 類型請求", config.IntegrationPlatformCommon.convertToReceivedKey(api.ParameterCheck)));

            foreach (var msg in message.data[0].row)
            {
                // Reset for each row, so a field missing from a row is sent as "" and is never
                // carried over from the previous row.
                string machineNo = "", attribNo = "", attribValue = "";


                foreach (var field in msg.field)
                {
                    switch (field.name)
                    {
                        case "machine_no": machineNo = field.Value; break;
                        case "attrib_no":  attribNo = field.Value; break;
                        case "attrib_value": attribValue = field.Value; break;
                    }
                }

                // Called for every row, including rows with empty values. No validation happens
                // here.
                ServerApp.updateMachineParameter(machineNo, attribNo, attribValue);
            }

            // dummy回應
            UTTResponse res = new UTTResponse();
            res.srvver = "1.0";
            res.srvcode = "000";

            // response payload
            responsePayloadParam payload = new responsePayloadParam();
            payload.key = "std_data";
            payload.type = "xml";

            responsePayloadParamData_responseExecution exec = new responsePayloadParamData_responseExecution();
            responsePayloadParamData_responseExecutionStatus status = new responsePayloadParamData_responseExecutionStatus();
            status.code = "0";
            status.sql_code = "0";
            status.description = "";
            exec.status = new responsePayloadParamData_responseExecutionStatus[] { status };

            payload.data_response = new responsePayloadParamData_responseExecution[] { exec };
            res.payload = new responsePayloadParam[] { payload };

            return res;
        }

        
        /// <summary>
        /// 發送機台遙控命令
        /// </summary>
        /// <param name="sMachineNo"></param>
        /// <param name="sCmdNo"></param>
        /// <param name="sCmdValue"></param>
        /// <param name="sRemark"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void sendRemoteCommand(string sMachineNo, string sCmdNo, string sCmdValue, string sRemark)
        {
            #region Set Spring Object
            // Loads IDCIConfiguration from Spring on first use. It runs before any request is
            // built.
            initialize();
            #endregion
            RemoteAPI api = new RemoteAPI();
            DateTime now = DateTime.Now;
            // Millisecond timestamp (17 digits) used in the host element and the key hash. The
            // payload's report_datetime below uses the 14-digit form of the same instant.
            string timestamp = now.ToString("yyyyMMddHHmmssfff");
            // Builds the host/service fragment that the key is hashed from. Placeholders 0 to 5
            // fill the host attributes. Service attributes use 6, 7, 8 and 9 for prod, id, name
            // and srvver, and 10 for its ip. The same literals are repeated in the host and
            // service objects below, so changing one without the other makes the key describe
            // different values than the request carries.
            string tp = string.Format(@"<host prod=""{0}"" ver=""{1}"" ip=""{2}"" id=""{3}"" acct=""{4}"" timestamp=""{5}"" /><service prod=""{6}"" ip=""{10}"" id=""{7}"" name=""{8}"" srvver=""{9}"" />", "MESclient01", "1.0", util.IntegrationPlatformCommon.GetLocalIp(), "MESclient01", "10733", timestamp, "IIOTclient01", "IIOTclient01",api.RemoteCommand, "1.0",util.IntegrationPlatformCommon.GetLocalIp());

            // The request key is the CreateMD5 result of the fragment above. Because it includes
            // the millisecond timestamp, two calls rarely share a key.
            string key = util.IntegrationPlatformCommon.CreateMD5(tp);
            UTTRequest rq = new UTTRequest();
            rq.key = key;
            // Marked as a sync request. The reply is then read as an IPSyncRequestACK.
            rq.type = config.IntegrationPlatformCommon.RequestType.sync.ToString();
            requestHost host = new requestHost();
            host.prod = "MESclient01";
            host.ver = "1.0";
            host.ip = util.IntegrationPlatformCommon.GetLocalIp();
            host.id = "MESclient01";
            host.acct = "10733";
            host.timestamp = timestamp;

            rq.host = new requestHost[] { host };

            requestService service = new requestService();
            service.prod = "IIOTclient01";
            service.ip = util.IntegrationPlatformCommon.GetLocalIp();
            service.id = "IIOTclient01";
            service.name = api.RemoteCommand;
            service.srvver = "1.0";
            rq.service = new requestService[] { service };

            requestPayloadParam requestPayload = new requestPayloadParam();
            requestPayload.key = "std_data";
            requestPayload.type = "xml";

            requestPayloadParamData_requestDatainfo requestPayloadInfo = new requestPayloadParamData_requestDatainfo();
            requestPayloadParamData_requestDatainfoParameter requestPayloadParameter = new requestPayloadParamData_requestDatainfoParameter();
            // The parameter key and data name both use the received-key form of the RemoteCommand
            // name, which is the same conversion the inbound handlers compare against.
            requestPayloadParameter.key = config.IntegrationPlatformCommon.convertToReceivedKey(api.RemoteCommand);
            requestPayloadParameter.type = "data";

            requestPayloadParamData_requestDatainfoParameterData requestPayloadParameterData = new requestPayloadParamData_requestDatainfoParameterData();
            requestPayloadParameterData.name = requestPayloadParameter.key;
            
            requestPayloadParamData_requestDatainfoParameterDataRow row = new requestPayloadParamData_requestDatainfoParameterDataRow();
            // A remote command always travels as one row with seq "1" and five fields.
            row.seq = "1";

            requestPayloadParamData_requestDatainfoParameterDataRowField machineNo = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            machineNo.name = "machine_no";
            machineNo.type = "string";
            machineNo.Value = sMachineNo;
            requestPayloadParamData_requestDatainfoParameterDataRowField commandNo = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            commandNo.name = "command_no";
            commandNo.type = "string";
            commandNo.Value = sCmdNo;
            requestPayloadParamData_requestDatainfoParameterDataRowField commandValue = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            commandValue.name = "command_value";
            commandValue.type = "string";
            commandValue.Value = sCmdValue;
            requestPayloadParamData_requestDatainfoParameterDataRowField reportTime = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            reportTime.name = "report_datetime";
            reportTime.type = "datetime";
            reportTime.format = "yyyyMMddHHmmss";
            // Formatted to match the declared format attribute, which is also the layout the
            // inbound production handler parses.
            reportTime.Value = now.ToString("yyyyMMddHHmmss");
            requestPayloadParamData_requestDatainfoParameterDataRowField remark = new requestPayloadParamData_requestDatainfoParameterDataRowField();
            remark.name = "remark";
            remark.type = "string";
            remark.Value = sRemark;

            row.field = new requestPayloadParamData_requestDatainfoParameterDataRowField[] { machineNo, commandNo, commandValue, reportTime, remark };
            requestPayloadParameterData.row = new requestPayloadParamData_requestDatainfoParameterDataRow[] { row };
            requestPayloadParameter.data = new requestPayloadParamData_requestDatainfoParameterData[] { requestPayloadParameterData };
            requestPayloadInfo.parameter = new requestPayloadParamData_requestDatainfoParameter[] { requestPayloadParameter };
            requestPayload.data_request = new requestPayloadParamData_requestDatainfo[] { requestPayloadInfo };
            rq.payload = new requestPayloadParam[] { requestPayload };

            // The request object graph is nested payload, data_request, parameter, data, row,
            // field, each held in a one-element array.
            XmlSerializer xs = new XmlSerializer(typeof(UTTRequest));
            StringWriter sw = new StringWriter();
            xs.Serialize(sw, rq);
            string sreq = sw.ToString();

            vs.IPService.IntegrationEntryClient client = new vs.IPService.IntegrationEntryClient();
            // Blocking call to the integration service. The client is closed only after a reply
            // string comes back.
            string rp = client.invokeSrv(sreq);
            client.Close();

            // 讀取回應, 檢查是否成功
            XmlSerializer xsres = new XmlSerializer(typeof(IPSyncRequestACK));
            StringReader srres = new StringReader(rp);
            IPSyncRequestACK ires = xsres.Deserialize(srres) as IPSyncRequestACK;

            // Any code other than "019" is shown in a modal Windows Forms message box. The call
            // waits for the user to dismiss it while the synchronized lock on this instance is
            // still held. A null reply body or a reply that is not an IPSyncRequestACK is not
            // checked here.
            if (ires.code != "019")
                System.Windows.Forms.MessageBox.Show(string.Format("傳送給中台的 SYNC 請求有誤, code = {0}", ires.code), "錯誤", System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// AP發送START訊息
        /// </summary>
        /// <param name="sMachineNo"></param>
        /// <param name="sPlotNo"></param>
        /// <param name="sCarrierNo"></param>
        /// <param name="asAttribPair"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void sendMachineStart(string sMachineNo, string sPlotNo, string sCarrierNo, params string[] asAttribPair)
        {
            #region Set Spring Object
            // Same lazy Spring setup as sendRemoteCommand, done before the request is assembled.
            initialize();
            #endregion
            RemoteAPI api = new RemoteAPI();
            DateTime now = DateTime.Now;
            string timestamp = now.ToString("yyyyMMddHHmmssfff");
            // Same fragment layout as in sendRemoteCommand, but the service name is
            // api.MachineDataDownload, so the key is hashed over that name.
            string tp = string.Format(@"<host prod=""{0}"" ver=""{1}"" ip=""{2}"" id=""{3}"" acct=""{4}"" timestamp=""{5}"" /><service prod=""{6}"" ip=""{10}"" id=""{7}"" name=""{8}"" srvver=""{9}"" />", "MESclient01", "1.0", util.IntegrationPlatformCommon.GetLocalIp(), "MESclient01", "10733", timestamp, "IIOTclient01", "IIOTclient01", api.MachineDataDownload, "1.0",util.IntegrationPlatformCommon.GetLocalIp());

            string key = util.IntegrationPlatformCommon.CreateMD5(tp);
            UTTRequest rq = new UTTRequest();
            rq.key = key;
            rq.type = config.IntegrationPlatformCommon.RequestType.sync.ToString();
            requestHost host = new requestHost();
            host.prod = "MESclient01";
            host.ver = "1.0";
            host.ip = util.IntegrationPlatformCommon.GetLocalIp();
            host.id = "MESclient01";
            host.acct = "10733";
            host.timestamp = timestamp;

            rq.host = new requestHost[] { host };

            requestService service = new requestService();
            service.prod = "IIOTclient01";
            service.ip = util.IntegrationPlatformCommon.GetLocalIp();
            service.id = "IIOTclient01";
            service.name = api.MachineDataDownload;
            service.srvver = "1.0";
            rq.service = new requestService[] { service };

            requestPayloadParam requestPayload = new requestPayloadParam();
            requestPayload.key = "std_data";
            requestPayload.type = "xml";

            requestPayloadParamData_requestDatainfo requestPayloadInfo = new requestPayloadParamData_requestDatainfo();
            requestPayloadParamData_requestDatainfoParameter requestPayloadParameter = new requestPayloadParamData_requestDatainfoParameter();
            // The key uses the received-key form of MachineDataDownload, and the data block is
            // named after it.
            requestPayloadParameter.key = config.IntegrationPlatformCommon.convertToReceivedKey(api.MachineDataDownload);
            requestPayloadParameter.type = "data";

            requestPayloadParamData_requestDatainfoParameterData requestPayloadParameterData = new requestPayloadParamData_requestDatainfoParameterData();
            requestPayloadParameterData.name = requestPayloadParameter.key;



            // 建立多筆attrib
            List<requestPayloadParamData_requestDatainfoParameterDataRow> attribRows = new List<requestPayloadParamData_requestDatainfoParameterDataRow>();
            // asAttribPair is read as alternating number/value items. Integer division drops an
            // odd trailing item: five items give two rows, and the fifth is ignored. With no
            // items, an empty row array is sent.
            for (int i = 0; i < asAttribPair.Length / 2; i++)
            {
                requestPayloadParamData_requestDatainfoParameterDataRow row = new requestPayloadParamData_requestDatainfoParameterDataRow();
                // Row sequence numbers are 1-based: "1", "2", and so on.
                row.seq = (i + 1).ToString();


                requestPayloadParamData_requestDatainfoParameterDataRowField machineNo = new requestPayloadParamData_requestDatainfoParameterDataRowField();
                machineNo.name = "machine_no";
                machineNo.type = "string";
                machineNo.Value = sMachineNo;
                requestPayloadParamData_requestDatainfoParameterDataRowField plotNo = new requestPayloadParamData_requestDatainfoParameterDataRowField();
                plotNo.name = "plot_no";
                plotNo.type = "string";
                plotNo.Value = sPlotNo;
                requestPayloadParamData_requestDatainfoParameterDataRowField carrierNo = new requestPayloadParamData_requestDatainfoParameterDataRowField();
                carrierNo.name = "carrier_no";
                carrierNo.type = "string";
                carrierNo.Value = sCarrierNo;
                requestPayloadParamData_requestDatainfoParameterDataRowField attribNo = new requestPayloadParamData_requestDatainfoParameterDataRowField();
                attribNo.name = "attrib_no";
                attribNo.type = "string";
                // Even positions hold attribute numbers and the following odd positions hold their
                // values. For i = 1, items 2 and 3 are used.
                attribNo.Value = asAttribPair[2 * i];
                requestPayloadParamData_requestDatainfoParameterDataRowField attribValue = new requestPayloadParamData_requestDatainfoParameterDataRowField();
                attribValue.name = "attrib_value";
                attribValue.type = "string";
                attribValue.Value = asAttribPair[2 * i + 1];
                requestPayloadParamData_requestDatainfoParameterDataRowField reportTime = new requestPayloadParamData_requestDatainfoParameterDataRowField();
                reportTime.name = "report_datetime";
                reportTime.type = "datetime";
                reportTime.format = "yyyyMMddHHmmss";
                // Every row gets the same report time, since now is taken once before the loop.
                reportTime.Value = now.ToString("yyyyMMddHHmmss");

                row.field = new requestPayloadParamData_requestDatainfoParameterDataRowField[] { machineNo, plotNo, carrierNo, attribNo, attribValue, reportTime };

                attribRows.Add(row);
            }

            // Each row repeats machine, plot and carrier numbers alongside its own attribute pair.
            requestPayloadParameterData.row = attribRows.ToArray();

            requestPayloadParameter.data = new requestPayloadParamData_requestDatainfoParameterData[] { requestPayloadParameterData };
            requestPayloadInfo.parameter = new requestPayloadParamData_requestDatainfoParameter[] { requestPayloadParameter };
            requestPayload.data_request = new requestPayloadParamData_requestDatainfo[] { requestPayloadInfo };
            rq.payload = new requestPayloadParam[] { requestPayload };

            XmlSerializer xs = new XmlSerializer(typeof(UTTRequest));
            StringWriter sw = new StringWriter();
            xs.Serialize(sw, rq);
            string sreq = sw.ToString();

            vs.IPService.IntegrationEntryClient client = new vs.IPService.IntegrationEntryClient();
            string rp = client.invokeSrv(sreq);
            client.Close();

            // 讀取回應, 檢查是否成功
            XmlSerializer xsres = new XmlSerializer(typeof(IPSyncRequestACK));
            StringReader srres = new StringReader(rp);
            IPSyncRequestACK ires = xsres.Deserialize(srres) as IPSyncRequestACK;

            // Same ACK check as sendRemoteCommand: any code but "019" raises a modal error box.
            if (ires.code != "019")
                System.Windows.Forms.MessageBox.Show(string.Format("傳送給中台的 SYNC 請求有誤, code = {0}", ires.code), "錯誤", System.Windows.Forms.MessageBoxButtons.OK);
        }


        /// <summary>
        /// 取出Client端的Ip
        /// </summary>
        public string ClientIP
        {
            // Reads the caller's address from the current ASP.NET request. HttpContext.Current is
            // null outside a request, so reading this from another context throws.
            get
            {
                return HttpContext.Current.Request.UserHostAddress;
            }
        }

        /// <summary>
        /// Resolved from the Spring context on every access, not cached. Each handler call that
        /// uses ServerApp repeats the lookup. A missing object or one of another type yields null
        /// through the as cast.
        /// </summary>
        public IIIOTServer ServerApp
        {
            get
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                return ctx["WELRILIO_SIMU_ServerApp"] as IIIOTServer;

            }
        }
        private DCISoapHeader _dciSoapHeaderNode = null;
        public DCISoapHeader DCISoapHeaderNode
        {
            set { _dciSoapHeaderNode = value; }
            get { return _dciSoapHeaderNode; }
        }

        
        #region Ped Util
        /// <summary>
        /// Fills DDSHelper.IDCIConfiguration from the Spring context only while it is null, so
        /// later calls reuse the first object loaded.
        /// </summary>
        private void initialize()
        {
            if (DDSHelper.IDCIConfiguration == null)
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                DDSHelper.IDCIConfiguration = ctx.GetObject("IDCIConfiguration") as IDCIConfiguration;
            }
        }
        #endregion

    }
}
