/*
 * An empty data contract with no members, so it serializes with no content.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public class Miscellaneous
    {
    }
}
