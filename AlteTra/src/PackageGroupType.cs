/*
 * Pairs an ePackageGroupType value with a separate free-text description; nothing in the class
 * keeps the two in step.
 */
namespace AlteTra
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.ralvovo.example/")]
    public class PackageGroupType
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ePackageGroupType ePackageGroupType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strPackageGroupTypeDescription { get; set; }
    }
}
