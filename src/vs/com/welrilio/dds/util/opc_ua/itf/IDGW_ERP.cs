/*
 * Declares one operation that sends an order to create, with work order number, source, unit,
 * item, quantity and factory.
 */
namespace vs.com.welrilio.dds.util.opc_ua.itf
{
using System;
using System.ServiceModel;
using System.Web.Services;

    public interface IDGW_ERP
    {
        [OperationContract]
        void sendCreateMO(string Mwo_no, string Mwo_source, string Munit_no, string Mitem_no, Int32 Mwo_qty, string Mfactory_no);
    }
}
