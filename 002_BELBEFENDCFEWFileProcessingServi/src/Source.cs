/*
 * Describes where a submission came from: a protective marking, software details, a serial number
 * and a timestamp, all as plain settable values. ProtectiveMarking is a free string here rather
 * than a fixed set of values.
 */
using System;

namespace BELBEFEN.DC.FEW.FileProcessingService.Model
{
    public class Source
    {
        public string ProtectiveMarking { get; set; }

        public int UKPRN { get; set; }

        public string SoftwareSupplier { get; set; }

        public string SoftwarePackage { get; set; }

        public string Release { get; set; }

        public string SerialNo { get; set; }

        public DateTime DateTime { get; set; }
    }
}
