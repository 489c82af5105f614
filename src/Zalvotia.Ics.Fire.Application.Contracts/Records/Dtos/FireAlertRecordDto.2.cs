using Volo.Abp.Application.Dtos;
using System;
using Zalvotia.Ics.Fire.Enums;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    /// <summary>
    /// Alarm record as returned by reads and by closing.
    /// </summary>
    [Serializable]
    public class FireAlertRecordDto : EntityDto<Guid>
    {
        public DateTime ServerTime { get; set; }
        /// <summary>
        /// RecoredTime is the device's record time, while ServerTime is the server's.
        /// </summary>
        public DateTime RecoredTime { get; set; }
        public string DeviceNo { get; set; }
        public string NodeNo { get; set; }
        public FireRecordType RecordType { get; set; }
        public bool IsClosed { get; set; }
        /// <summary>
        /// CloseTime and CloserId are not nullable, so an open record still has values here.
        /// </summary>
        public DateTime CloseTime { get; set; }
        public Guid CloserId { get; set; }
        public string CloserName { get; set; }
        public string ProblemReason { get; set; }
        public string TreatmentMethod { get; set; }
        public string ProcessingResults { get; set; }
        public string ClientName { get; set; }
        public string NodeName { get; set; }
    }
}
