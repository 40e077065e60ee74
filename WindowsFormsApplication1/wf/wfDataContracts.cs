/*
 * Gives the Windows Forms client the service's four data contracts, so a ChannelFactory channel
 * can send and receive them directly. The Name and Namespace on each attribute tie a class to the
 * service's type; the class name does not. Numbered members are read in Order, and the unnumbered
 * ones alphabetically.
 */
namespace WindowsFormsApplication1.wf {
    using System.Runtime.Serialization;
    
    // 服务 (Jaltavia.WFService) 的数据协定在客户端的对应类, 成员与服务的顺序一致
    
    [DataContract(Name="wfTemplate", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    public partial class wfTemplate {
        /// <summary>
        /// rowID is filled by the service on insert. The service tests read it back as non-empty
        /// without ever setting it.
        /// </summary>
        [DataMember(Order=1)] public System.Guid rowID { get; set; }
        [DataMember(Order=2)] public string templateID { get; set; }
        [DataMember(Order=3)] public string templateEdition { get; set; }
        [DataMember(Order=4)] public string xoml { get; set; }
        [DataMember(Order=5)] public string rules { get; set; }
    }
    
    [DataContract(Name="wfTaskList", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    public partial class wfTaskList {
        [DataMember(Order=1)] public System.Guid rowID { get; set; }
        [DataMember(Order=2)] public System.Guid instanceID { get; set; }
        [DataMember(Order=3)] public int state { get; set; }
        [DataMember(Order=4)] public string token { get; set; }
        [DataMember(Order=5)] public string stateContent { get; set; }
        [DataMember(Order=6)] public string result { get; set; }
        [DataMember(Order=7)] public string value { get; set; }
    }
    
    [DataContract(Name="startParameter", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    public partial class startParameter {
        [DataMember] public System.Guid instanceID { get; set; }
        [DataMember] public string templateID { get; set; }
        [DataMember] public string templateEdition { get; set; }
        [DataMember] public System.Collections.Generic.Dictionary<string, object> inputParameter { get; set; }
    }
    
    [DataContract(Name="submitResult", Namespace="http://schemas.datacontract.org/2004/07/Jaltavia.WFService")]
    public partial class submitResult {
        /// <summary>
        /// token must name a pending task of this instance. The tests show that a second submit on
        /// an already handled token faults.
        /// </summary>
        [DataMember] public System.Guid instanceID { get; set; }
        [DataMember] public string token { get; set; }
        [DataMember] public string result { get; set; }
        [DataMember] public string value { get; set; }
    }
}
