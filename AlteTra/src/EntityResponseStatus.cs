/*
 * One status entry for a response, collected in lists such as
 * EntityOrderSelector.lstEntityResponseStatus. It holds a status type plus message, code, source
 * and error text, and each text field is a string that may be left unset.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityResponseStatus
    {

        /// <summary>
        /// Gets or sets the status type.
        /// </summary>
        /// <value>The status type.</value>
        [DataMember()]
        public ResponseStatusType StatusType { get; set; }

        [DataMember()]
        public string Message { get; set; }

        [DataMember()]
        public string StatusCode { get; set; }

        [DataMember()]
        public string Source { get; set; }

        [DataMember()]
        public string Error { get; set; }

    }

}
