/*
 * Priority alert options for one container, read through EntityContainer.PriorityAlert: an on/off
 * flag and free-text details.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityPriorityAlert
    {

        [DataMember()]
        public bool PriorityAlertEnhancement { get; set; }

        [DataMember()]
        public string PriorityAlertDetails { get; set; }
    }
}
