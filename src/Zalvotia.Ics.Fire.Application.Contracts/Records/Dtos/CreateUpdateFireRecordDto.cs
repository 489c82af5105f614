/*
 * Input for creating or updating a fire record, with its type kept as a raw byte.
 */
using System;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    [Serializable]
    public class CreateUpdateFireRecordDto
    {
        public string DeviceNo { get; set; }
        public DateTime RecoredTime { get; set; }
        public byte RecordType { get; set; }
        public int Value { get; set; }
    }
}
