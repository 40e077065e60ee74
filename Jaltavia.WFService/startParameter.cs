/*
 * Data contract for starting a workflow: an instance ID, a template ID and edition, and named
 * input values of any type.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Jaltavia.WFService
{
    [DataContract]
    public class startParameter
    {
        [DataMember]
        public Guid instanceID { get; set; }

        [DataMember]
        public string templateID { get; set; }

        [DataMember]
        public string templateEdition { get; set; }

        [DataMember]
        public Dictionary<string, object> inputParameter { get; set; }
    }
}
