/*
 * Data contract carrying a workflow submission across WCF: the target instance, a token, and
 * result and value strings, matching the arguments wfConsole.submit accepts. Each property wraps a
 * private field with no checks.
 */
using System.Runtime.Serialization;

namespace Jaltavia.WFService
{
    [DataContract]
    public class submitResult
    {
        private System.Guid _instanceID;
        [DataMember]
        public System.Guid instanceID
        {
            get { return _instanceID; }
            set { _instanceID = value; }
        }

        private string _token;
        [DataMember]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        private string _result;
        [DataMember]
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _value;
        [DataMember]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
