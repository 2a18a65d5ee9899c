/*
 * Bundles session-held values under object-typed members, so any value can be stored and readers
 * must cast to the type they expect. With DataContractSerializer, each stored value's runtime type
 * must be one the serializer knows, such as a primitive or a registered known type, or
 * serialization throws. Unset members stay null.
 */
using System;
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public class SessionObject
    {
        [DataMemberAttribute()]
        public Object MasterReply { get; set; }

        [DataMemberAttribute()]
        public Object SessionsSpecialServices { get; set; }

        /// <summary>
        /// Despite the XML suffix this is typed object, so nothing checks that it holds XML text.
        /// </summary>
        [DataMemberAttribute()]
        public Object SessionsSpecialServicesXML { get; set; }

        [DataMemberAttribute()]
        public Object SessionpackOffDeclaredValue { get; set; }

        [DataMemberAttribute()]
        public Object SessionpackonDeclaredValue { get; set; }

        [DataMemberAttribute()]
        public Object SessionSaturdayDelivery { get; set; }

        [DataMemberAttribute()]
        public Object SessionResidentialDelivery { get; set; }

        [DataMemberAttribute()]
        public Object SessionCODFlag { get; set; }

        [DataMemberAttribute()]
        public Object SessionFedexSpecialServicePackage { get; set; }

        [DataMemberAttribute()]
        public Object Sessioncodamount { get; set; }

        [DataMemberAttribute()]
        public Object SessionSReturnXML { get; set; }

        [DataMemberAttribute()]
        public Object SessionsHomeDeliveryXML { get; set; }

        [DataMemberAttribute()]
        public Object SessionSignatureOption { get; set; }

        [DataMemberAttribute()]
        public Object SessionsIntegratedSplService { get; set; }

    }
}
