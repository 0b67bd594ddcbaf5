/*
 * Builds an XML publish message from one OPC UA machine read. MachineDataUpdateXml calls ReadItems
 * for six fixed nodes; ReadItems makes or reuses a Common client through CreateServer, connects,
 * reads each node in turn and disconnects. The read values fill one row of fields, and host and
 * service blocks describe the sender and the target. An MD5 of a string built from those same
 * header values becomes the request key. The finished UTTRequest is serialized with XmlSerializer
 * and returned as a string, or null when the read falls short.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.IO;
using vs.com.welrilio.dds.util.opc_ua.brinotia.CommonUA;
using vs.com.welrilio.dds.util.opc_ua.util;
using IntegrationPlatformCommon = vs.com.welrilio.dds.util.opc_ua.util.IntegrationPlatformCommon;
using vs.com.welrilio.dds.util.opc_ua.config;
using vs.com.welrilio.dds.util.opc_ua.brinotia.utiUAClient;
using vs.com.welrilio.dds.util.opc_ua.model.utt;

namespace vs.com.welrilio.dds.util.opc_ua.brinotia.UAWebSvc
{
    public class UAService
    {
        /// <summary>
        /// Created on first use by CreateServer and then kept, so every later ReadItems call on
        /// this instance reuses the same client object.
        /// </summary>
        private Common _server;

        /// <summary>
        /// Reads six nodes and packs them into one publish request. The field indexes below follow
        /// the order of this node list, so reordering or inserting a node changes which value lands
        /// in which field. It returns null when the read fails or misses a node.
        /// </summary>
        public string MachineDataUpdateXml()
        {
            // 讀取多個點位
            Result<List<ItemValue>> readItem = ReadItems(DDSHelper.EQ_OPCServer_Address, null, 
                new List<string>
                {
                    "ns=2;s=Demo.Static.Scalar.String",
                    "ns=2;s=Demo.Static.Scalar.DateTime",
                    "ns=2;s=Demo.Static.Scalar.ByteString",
                    "ns=2;s=Demo.Static.Scalar.Int16",
                    "ns=2;s=Demo.Static.Scalar.Int32",
                    "ns=2;s=Demo.Static.Scalar.Int64",
                });
            // ReadItems sets ResultData to null on any failure and skips nodes that read back
            // null. A count of six therefore means every node was read, and the list is in request
            // order, which the fixed indexes below rely on.
            if (readItem.ResultData == null || readItem.ResultData.Count < 6) return null;
            // Logs each read; byte arrays are printed as hyphenated hex pairs instead of their
            // type name.
            foreach (var item in readItem.ResultData)
                Console.WriteLine("UAService\\MachineDataUpdateXml(): Item = {0}, Path = {2}, Value = {3}/{4}/{5}, Attribute = {6}/{7}/{8}", 
                    item.itemId, item.itemName, item.itemPath,
                    (item.value is byte[]) ? BitConverter.ToString((byte[])item.value) : item.value, 
                    item.dataType, item.quality, 
                    item.accessLevel, item.timeStamp, item.subscriptionId);

            // MachineDataUpdate supplies the service name used both in the hashed header string
            // and in the service element.
            RemoteAPI api = new RemoteAPI();
            // Taken once so the message id, the header timestamp and the report_datetime field all
            // describe the same moment.
            DateTime reportTime = DateTime.Now;
            // Seventeen digits: year, month, day, hour, minute, second and milliseconds, which
            // makes ids from the same process differ unless two calls fall in the same
            // millisecond.
            string messageID = reportTime.ToString("yyyyMMddHHmmssfff");
            // Repeats the attribute values given to host and service below in a fixed text layout.
            // The key is hashed from this text, so a value changed in one place and not the other
            // leaves the key describing a different header.
            var codeSection = string.Format(
                "<host prod=\"{0}\" ver=\"{1}\" ip=\"{2}\" id=\"{3}\" acct=\"{4}\" timestamp=\"{5}\" /><service prod=\"{6}\" id=\"{7}\" name=\"{8}\" srvver=\"{9}\" />",
                "IIOTdevice", "1.0", IntegrationPlatformCommon.GetLocalIp(), "IIOTdevice", "370", messageID,
                "MESserver", "MESserver", api.MachineDataUpdate, "1.0");
            // The MD5 digest of the header text, sent below as the request key.
            string secretKey = IntegrationPlatformCommon.CreateMD5(codeSection);

            requestService service = new requestService
            {
                prod = "MESserver",
                id = "MESserver",
                name = api.MachineDataUpdate,
                srvver = "1.0",
            };
            requestHost host = new requestHost
            {
                prod = "IIOTdevice",
                ver = "1.0",
                ip = IntegrationPlatformCommon.GetLocalIp(),
                id = "IIOTdevice",
                acct = "370",
                timestamp = messageID
            };
            // One payload holding one datainfo, one parameter, one data set and one row, each
            // wrapped in a single-element array as the serialized schema expects.
            requestPayloadParam payload = new requestPayloadParam
            {
                key = "std_data",
                type = "xml",
                data_request = new requestPayloadParamData_requestDatainfo[]{
                    new requestPayloadParamData_requestDatainfo
                    {
                        parameter = new requestPayloadParamData_requestDatainfoParameter[]
                        {
                            new requestPayloadParamData_requestDatainfoParameter
                            {
                                key = "production_edc",
                                type = "data",
                                data = new requestPayloadParamData_requestDatainfoParameterData[]{
                                    new requestPayloadParamData_requestDatainfoParameterData
                                    {
                                        name = "production_edc",
                                        row = new requestPayloadParamData_requestDatainfoParameterDataRow[]{
                                            new requestPayloadParamData_requestDatainfoParameterDataRow
                                            {
                                                // Only one row is sent per call, so its sequence
                                                // number is always 1.
                                                seq = "1",
                                                field = new requestPayloadParamData_requestDatainfoParameterDataRowField[]{
                                                    new requestPayloadParamData_requestDatainfoParameterDataRowField{
                                                        // Field mapping by read index: 0 gives machine_no, 2
                                                        // gives plot_no as hex (bytes 0x0A, 0xFF become
                                                        // "0A-FF"), and 3, 4 and 5 give carrier_no,
                                                        // attrib_no and attrib_value. Index 1, the DateTime
                                                        // node, is read but report_datetime uses the local
                                                        // reportTime instead.
                                                        name = "machine_no",
                                                        type = "string",
                                                        Value = readItem.ResultData[0].value.ToString()
                                                    },
                                                    new requestPayloadParamData_requestDatainfoParameterDataRowField{
                                                        name = "report_datetime",
                                                        type = "date",
                                                        format = "yyyyMMddHHmmss",
                                                        Value = reportTime.ToString("yyyyMMddHHmmss")
                                                    },
                                                    new requestPayloadParamData_requestDatainfoParameterDataRowField{
                                                        name = "plot_no",
                                                        type = "string",
                                                        Value = BitConverter.ToString((byte[])readItem.ResultData[2].value),
                                                    },
                                                    new requestPayloadParamData_requestDatainfoParameterDataRowField{
                                                        name = "carrier_no",
                                                        type = "string",
                                                        Value = readItem.ResultData[3].value.ToString()
                                                    },
                                                    new requestPayloadParamData_requestDatainfoParameterDataRowField{
                                                        name = "attrib_no",
                                                        type = "string",
                                                        Value = readItem.ResultData[4].value.ToString()
                                                    },
                                                    new requestPayloadParamData_requestDatainfoParameterDataRowField{
                                                        name = "attrib_value",
                                                        type = "string",
                                                        Value = readItem.ResultData[5].value.ToString()
                                                    },
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            };

            // Wraps host, service and payload in one-element arrays under a publish request signed
            // with the hashed key.
            UTTRequest request = new UTTRequest
            {
                key = secretKey,
                type = "publish",
                host = new requestHost[]{
                    host
                },
                service = new requestService[]{
                    service
                },
                payload = new requestPayloadParam[]{
                    payload
                }
            };
            XmlSerializer xmlserializer = new XmlSerializer(typeof(UTTRequest));
            // StringWriter reports UTF-16, so the XML declaration produced by XmlSerializer names
            // utf-16 as its encoding.
            StringWriter stringWriter = new StringWriter();
            xmlserializer.Serialize(stringWriter, request);
            return stringWriter.ToString();
        }

        /// <summary>
        /// Connects to serverUrl, reads each id synchronously in list order, drops any null results
        /// and disconnects. Success gives code I01004 with a possibly shorter list. A failed client
        /// creation, a failed connection or any exception gives code E00000 with ResultData set to
        /// null.
        /// </summary>
        public Result<List<ItemValue>> ReadItems(string serverUrl, string subscriptionId, List<string> itemId)
        {
            Result<List<ItemValue>> result = new Result<List<ItemValue>>();
            result.ResultData = new List<ItemValue>();
            try
            {
                if (CreateServer())
                {
                    if (_server.Connect(serverUrl))
                    {
                        // Iterates over a copy of the id list. A node that returns null is
                        // dropped, not replaced, so the caller must check the count before using
                        // positions.
                        itemId.ToList().ForEach(e =>
                        {
                            ItemValue readitem = _server.ReadItemSync(e);
                            if (readitem != null)
                            {
                                result.ResultData.Add(readitem);
                            }
                        });

                        result.Message = "執行讀取點位成功。";
                        result.Code = "I01004";
                        // Disconnect runs only after a completed read loop; the failed-connect
                        // branch never connected, and the exception path disconnects in the catch.
                        _server.Disconnect();
                    }
                    else
                    {
                        result.ResultData = null;
                        result.Message = "與伺服器連線失敗，請檢查是否有建立伺服器。";
                        result.Code = "E00000";
                    }
                }
                else
                {
                    result.ResultData = null;
                    result.Message = "建立伺服器失敗，請檢查是否缺少DLL檔。";
                    result.Code = "E00000";
                }
            }
            catch (Exception ex)
            {
                // Disconnects before reporting so an exception in the middle of a read does not
                // leave the connection open.
                _server.Disconnect();
                result.ResultData = null;
                result.Message = string.Format("未知的錯誤。{0}", ex.ToString());
                result.Code = "E00000";
            }

            return result;
        }

        /// <summary>
        /// Makes the Common instance once, then asks it to create a server on every call with a
        /// random number, a fresh GUID string and fixed settings; its boolean result decides
        /// whether ReadItems goes on to connect.
        /// </summary>
        private bool CreateServer()
        {
            if (_server == null)
                _server = new Common();
            Random ran = new Random();
            // Next(1, 9999) gives 1 to 9998.
            return _server.CreateServer(ran.Next(1, 9999), Guid.NewGuid().ToString(), true, 3, 2000);
        }
    }
}
