/*
 * Data contract that sends an integration code together with a list of EntityCarrier objects as
 * one payload; either member may be null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public class EntitySyncData
    {
        [DataMemberAttribute]
        public string strIntegrationCode { get; set; }

        [DataMemberAttribute]
        public List<EntityCarrier> lstCarrier { get; set; }
    }
}
