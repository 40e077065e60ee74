/*
 * Serves the cross-domain policy file by copying it from disk into memory and wrapping it as a
 * message body with no message version.
 */
using System.IO;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.Xml;

namespace Jaltavia.WFService
{
    public class crossDomainService : IcrossDomainService
    {
        public Message ProvidePolicyFile()
        {

            //策略文件位于在相对于服务器安装位置的网站目录之下
            MemoryStream policy = new MemoryStream();
            using (FileStream fileStream = File.Open("跨域访问\\ClientAcessPolicy.xml", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fileStream.CopyTo(policy);
            }
            // Rewinds after the copy; otherwise the reader would start at the end of the stream
            // and find no XML.
            policy.Position = 0;
            XmlReader xmlReader = XmlReader.Create(policy);
            // MessageVersion.None gives a bare body without a SOAP envelope.
            return Message.CreateMessage(MessageVersion.None, "", xmlReader);

        }
    }
}
