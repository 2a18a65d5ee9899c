/*
 * Carries one message string, set by the constructor, in a data contract; the class does not
 * derive from Exception.
 */
using System.Runtime.Serialization;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.ralvovo.example/")]
    public class AuthenticationFailedException
    {
        public string strMessage { get; set; }
        public AuthenticationFailedException(string strExceptionMessage)
        {
            strMessage = strExceptionMessage;
        }
    }
}
