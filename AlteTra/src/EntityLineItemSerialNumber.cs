using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    /// <summary>
    /// Entity to store serial number details.
    /// </summary>
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityLineItemSerialNumber
    {

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        [DataMember()]
        public string strSerialNumber { get; set; }
    }

}
