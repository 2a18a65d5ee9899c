/*
 * One generated report or label for a container, kept in EntityContainer.lstReport. It can hold
 * raw bytes, a file path or base64 text, together with its report type and a label code.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace AlteTra
{
    [DataContract(Namespace = "http://www.entities.example/")]
    public class EntityReport
    {

        [DataMember()]
        public byte[] label { get; set; }

        [DataMember()]
        public String strFilePath { get; set; }

        [DataMember()]
        public eReportType ReportType { get; set; }

        [DataMember()]
        public String strLabelCode { get; set; }

        [DataMember()]
        public String base64 { get; set; }

    }
}
