/*
 * Ten free-form string slots, strMisc1 to strMisc10, carried in the data contract. Nothing here
 * gives them a meaning, checks them or limits their length, so what each slot holds is set by the
 * code that fills and reads it.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityMiscellaneous
    {
        [DataMember()]
        public string strMisc1 { get; set; }

        [DataMember()]
        public string strMisc2 { get; set; }

        [DataMember()]
        public string strMisc3 { get; set; }

        [DataMember()]
        public string strMisc4 { get; set; }

        [DataMember()]
        public string strMisc5 { get; set; }

        [DataMember()]
        public string strMisc6 { get; set; }

        [DataMember()]
        public string strMisc7 { get; set; }

        [DataMember()]
        public string strMisc8 { get; set; }

        [DataMember()]
        public string strMisc9 { get; set; }

        [DataMember()]
        public string strMisc10 { get; set; }
    }
}
