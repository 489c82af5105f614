/*
 * Input for creating or updating a fire alert record from a device node.
 */
using Zalvotia.Ics.Fire.Enums;
using System;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    [Serializable]
    public class CreateUpdateFireAlertRecordDto
    {
        public DateTime ServerTime { get; set; }
        public DateTime RecoredTime { get; set; }
        public string DeviceNo { get; set; }
        public string NodeNo { get; set; }
        /// <summary>
        /// Enum-typed, unlike the byte RecordType of the fire record DTO.
        /// </summary>
        public FireRecordType RecordType { get; set; }
    }
}
