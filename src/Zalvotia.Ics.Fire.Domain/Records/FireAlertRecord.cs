using System;
using Zalvotia.Ics.Fire.Enums;

namespace Zalvotia.Ics.Fire.Records
{
    /// <summary>
    /// 告警记录, written by the device side: DeviceNo is the Code of a panel, NodeNo the Code of one of its zones.
    /// </summary>
    public class FireAlertRecord
    {
        public Guid Id { get; set; }

        public DateTime ServerTime { get; set; }

        public DateTime RecoredTime { get; set; }

        public string DeviceNo { get; set; }

        public string NodeNo { get; set; }

        public FireRecordType RecordType { get; set; }

        public bool IsClosed { get; set; }

        public DateTime CloseTime { get; set; }

        public Guid CloserId { get; set; }

        public string CloserName { get; set; }

        public string ProblemReason { get; set; }

        public string TreatmentMethod { get; set; }

        public string ProcessingResults { get; set; }
    }
}
