/*
 * Data contract bundling the settings a request carries: identifiers, a document type, ERP user
 * and password strings, a batch number, an interface path, a connection object, warehouse codes
 * and a web service URL. Every property is a DataMember, so all of them are serialized together,
 * the credential strings included. The five numbered custom booleans and the prepacked and
 * alternative-lookup flags default to false when unset, and lstWarehouseCodes stays null until it
 * is assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = Utilities.strNamespace)]
    public class EntityToolKit
    {
        [DataMemberAttribute]
        public string ID { get; set; }

        [DataMemberAttribute]
        public string MasShipperID { get; set; }

        [DataMemberAttribute]
        public eDocumentType DocumentType { get; set; }

        [DataMemberAttribute]
        public string strERPUserID { get; set; }

        [DataMemberAttribute]
        public string strERPPassword { get; set; }

        [DataMemberAttribute]
        public string strBatchNumber { get; set; }
        
        [DataMemberAttribute]
        public string strInterfacePath { get; set; }

        [DataMemberAttribute]
        public EntityConnection objConnection { get; set; }

        [DataMemberAttribute]
        public bool blnCustomBoolOne { get; set; }

        [DataMemberAttribute]
        public bool blnCustomBoolTwo { get; set; }

        [DataMemberAttribute]
        public bool blnCustomBoolThree { get; set; }

        [DataMemberAttribute]
        public bool blnCustomBoolFour { get; set; }

        [DataMemberAttribute]
        public bool blnCustomBoolFive { get; set; }

        [DataMemberAttribute]
        public bool blnPrePacked { get; set; }

        [DataMemberAttribute]
        public bool blnAlternativeLookup { get; set; }

        [DataMemberAttribute]
        public List<string> lstWarehouseCodes { get; set; }

        [DataMemberAttribute]
        public string strWebServiceURL { get; set; }
    }
}
