/*
 * A plain holder for the settings of one HTTP call to a carrier: carrier name, method, login,
 * account, environment and API address, plus status code, status type, content type and content
 * length. It has no logic, and every value except the content length is a string.
 */
using System.Runtime.Serialization;


namespace AlteTra
{
    public class EntityHttpRequest
    {

        [DataMember()]
        public string strCarrierName { get; set; }

        [DataMember()]
        public string strMethod { get; set; }

        [DataMember()]
        public string strApiUser { get; set; }

        [DataMember()]
        public string strPwd { get; set; }

        [DataMember()]
        public string strAccept { get; set; }

        [DataMember()]
        public string strAccountNo { get; set; }

        [DataMember()]
        public string strEnvironmentType { get; set; }

        [DataMember()]
        public string strApiBaseUrl { get; set; }

        /// <summary>
        /// The address is stored both whole, in strApiBaseUrl, and split into scheme, host and
        /// port, but nothing here keeps the two forms in step.
        /// </summary>
        [DataMember()]
        public string strApiScheme { get; set; }

        [DataMember()]
        public string strApiHost { get; set; }

        [DataMember()]
        public string strApiPort { get; set; }

        [DataMember()]
        public string strBasicAuthHeader { get; set; }

        [DataMember()]
        public string strStatusCode { get; set; }

        [DataMember()]
        public string strStatusType { get; set; }

        [DataMember()]
        public string strContentType { get; set; }

        /// <summary>
        /// A long rather than an int, so lengths past 2,147,483,647 bytes still fit.
        /// </summary>
        [DataMember()]
        public long lngContentLength { get; set; }

    }

}
