/*
 * Sends one create request built from six arguments as an XML envelope through
 * IntegrationEntryClient.invokeSrv and reads the reply as IPSyncRequestACK. A header string
 * holding the host and service values, with a timestamp, is hashed with CreateMD5 to form the
 * request key, and the same values fill the host and service sections. initialize runs first and
 * loads the static DDSHelper.IDCIConfiguration from the Spring context once. Any reply code other
 * than "019" is shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using vs.com.welrilio.dds.util.opc_ua.model.mes;
using vs.com.welrilio.dds.util.opc_ua.util;
using System.Xml.Serialization;
using vs.IPService;
using System.ServiceModel;
using vs.com.welrilio.dds.util.opc_ua.config;
using vs.com.welrilio.dds.util.opc_ua.itf;
using vs.com.welrilio.dds.util.opc_ua.brinotia.UAWebSvc;
using vs.com.welrilio.dds.util.opc_ua.model.utt;

namespace vs.com.welrilio.dds.util.opc_ua.service
{
    /// <summary>
    /// Holds no instance state; the only shared state is the static DDSHelper.IDCIConfiguration
    /// that initialize fills.
    /// </summary>
    public class IDGW_ERPImpl : IDGW_ERP
    {
        /// <summary>
        /// All six arguments become one row of fields typed "string". Nothing is returned, and
        /// exceptions from serialization or the service call reach the caller.
        /// </summary>
        public void sendCreateMO(String Mwo_no, String Mwo_source, String Munit_no, String Mitem_no, Int32 Mwo_qty, String Mfactory_no)
        {
            // After the first successful load this call does nothing, because the static is
            // already set.
            initialize();
            RemoteAPI api = new RemoteAPI();
            DateTime now = DateTime.Now;
            // The same value feeds both the hashed header and the host timestamp.
            String time = now.ToString("yyyyMMddHHmmssfff");
            // These literals are repeated in requestHost and requestService below, so keep both in
            // step for the key to match the values the envelope carries.
            String header = String.Format("<host prod=\"{0}\" ver=\"{1}\" ip=\"{2}\" id=\"{3}\" acct=\"{4}\" timestamp=\"{5}\" /><service prod=\"{6}\" id=\"{7}\" name=\"{8}\" srvver=\"{9}\" />", "MESuser", "1.0", util.IntegrationPlatformCommon.GetLocalIp(), "MESuser", "10733", time, "ERPuser", "ERPuser", api.WOCreate, "1.0");
            String MD5Key = util.IntegrationPlatformCommon.CreateMD5(header);

            //組入中台需要的參數
            WOCreateRequest request = new WOCreateRequest();
            // The key is the MD5 of the header string above.
            request.key = MD5Key;
            // The text sent is the name of the enum member sync.
            request.type = config.IntegrationPlatformCommon.RequestType.sync.ToString();
            requestHost requestHost = new requestHost();
            requestHost.prod = "MESuser";
            requestHost.ver = "1.0";
            requestHost.ip = util.IntegrationPlatformCommon.GetLocalIp();
            requestHost.id = "MESuser";
            requestHost.acct = "10733";
            requestHost.timestamp = time;
            // host, service, datakey and payload are arrays, and each gets a single element here.
            request.host = new requestHost[] { requestHost };
            requestService requestService = new requestService();
            requestService.prod = "ERPuser";
            requestService.id = "ERPuser";
            requestService.name = api.WOCreate;
            requestService.srvver = "1.0";
            request.service = new requestService[] { requestService };
            requestDatakey requestDatakey = new requestDatakey();
            requestDatakey.type = "FOM";
            requestDatakeyKey requestKey1 = new requestDatakeyKey();
            requestKey1.name = "EntId";
            requestKey1.Value = "99";
            requestDatakeyKey requestKey2 = new requestDatakeyKey();
            requestKey2.name = "CompanyId";
            requestKey2.Value = "DS1";
            // Both key values are fixed literals and do not depend on the arguments.
            requestDatakey.key = new requestDatakeyKey[] { requestKey1, requestKey2 };
            request.datakey = new requestDatakey[] { requestDatakey };

            requestPayloadParam requestPayloadParam = new requestPayloadParam();
            requestPayloadParam.key = "std_data";
            requestPayloadParam.type = "xml";
            requestPayloadParamData_requestDatainfo requestDatainfo = new requestPayloadParamData_requestDatainfo();
            requestPayloadParamData_requestDatainfoParameter requestDataParameter = new requestPayloadParamData_requestDatainfoParameter();
            requestDataParameter.key = "wo_basis_data";
            requestDataParameter.type = "data";
            requestPayloadParamData_requestDatainfoParameterData requestData = new requestPayloadParamData_requestDatainfoParameterData();
            requestData.name = "wo_basis";
            // cnt, tt_cnt, page and tt_page receive fixed literal text, not counts computed from
            // rowList.
            requestData.cnt = "第幾筆";
            requestData.tt_cnt = "總筆數";
            requestData.page = "目前頁數";
            requestData.tt_page = "總頁數";
            List<requestPayloadParamData_requestDatainfoParameterDataRow1> rowList = new List<requestPayloadParamData_requestDatainfoParameterDataRow1>(6);
            requestPayloadParamData_requestDatainfoParameterDataRow1 dataRow = new requestPayloadParamData_requestDatainfoParameterDataRow1();
            // Only one row is sent, so its seq is always "1".
            dataRow.seq = "1";
            field requestField1 = new field();
            requestField1.name = "wo_no";
            requestField1.type = "string";
            requestField1.Value = Mwo_no;
            field requestField2 = new field();
            requestField2.name = "wo_source";
            requestField2.type = "string";
            requestField2.Value = Mwo_source;
            field requestField3 = new field();
            requestField3.name = "unit_no";
            requestField3.type = "string";
            requestField3.Value = Munit_no;
            field requestField4 = new field();
            requestField4.name = "item_no";
            requestField4.type = "string";
            requestField4.Value = Mitem_no;
            field requestField5 = new field();
            requestField5.name = "wo_qty";
            requestField5.type = "string";
            // The quantity travels as text, so 250 becomes "250".
            requestField5.Value = Mwo_qty.ToString();
            field requestField6 = new field();
            requestField6.name = "factory_no";
            requestField6.type = "string";
            requestField6.Value = Mfactory_no;
            dataRow.field = new field[] { requestField1, requestField2, requestField3, requestField4, requestField5, requestField6 };
            rowList.Add(dataRow);
            requestData.row1 = rowList.ToArray();

            // The nesting is wrapped from the inside out: data, then parameter, then data_request,
            // then payload.
            requestDataParameter.data = new requestPayloadParamData_requestDatainfoParameterData[] { requestData };
            requestDatainfo.parameter = new requestPayloadParamData_requestDatainfoParameter[] { requestDataParameter };
            requestPayloadParam.data_request = new requestPayloadParamData_requestDatainfo[] { requestDatainfo };
            request.payload = new requestPayloadParam[] { requestPayloadParam };

            // StringWriter reports UTF-16, so the XML declaration in sendMsg names utf-16.
            XmlSerializer serializerReceive = new XmlSerializer(typeof(WOCreateRequest));
            StringWriter sw = new StringWriter();
            serializerReceive.Serialize(sw, request);
            String sendMsg = sw.ToString();

            // A new WCF client is created on each call and closed after it.
            IntegrationEntryClient client = new IntegrationEntryClient();
            //和中台介接 
            String ACK = client.invokeSrv(sendMsg);
            client.Close();
            XmlSerializer xmlFormat = new XmlSerializer(typeof(IPSyncRequestACK));
            
            StringReader ackSw = new StringReader(ACK);
            // Reply text that is not well-formed XML makes Deserialize throw, and the exception
            // propagates to the caller.
            IPSyncRequestACK responseFrom = xmlFormat.Deserialize(ackSw) as IPSyncRequestACK;
            // A code other than "019" is only shown to the user. The method neither throws nor
            // returns a status, so the caller cannot detect it.
            if (responseFrom.code != "019")
                MessageBox.Show(String.Format("傳送給中台的 SYNC 請求有誤, code = {0}", responseFrom.code), "錯誤", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Loads the object registered as "IDCIConfiguration" only while the static is still null.
        /// If the object does not implement that interface, `as` leaves the static null and the
        /// next call tries again.
        /// </summary>
        private void initialize()
        {
            if (DDSHelper.IDCIConfiguration == null)
            {
                // GetContext returns the root context configured for the application.
                Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                DDSHelper.IDCIConfiguration = ctx.GetObject("IDCIConfiguration") as vs.com.dalbero.easbg.easbu.dci.ped.itf.IDCIConfiguration;
            }
        }

    }
}
