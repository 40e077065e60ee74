/*
 * Declares a web GET endpoint that answers requests for ClientAccessPolicy.xml with a raw message.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;

namespace Jaltavia.WFService
{
    [ServiceContract]
    public interface IcrossDomainService
    {
        [OperationContract]
        [WebGet(UriTemplate = "ClientAccessPolicy.xml")]
        Message ProvidePolicyFile();
    }
}
