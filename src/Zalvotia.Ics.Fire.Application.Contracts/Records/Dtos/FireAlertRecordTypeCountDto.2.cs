using System;
using Zalvotia.Ics.Fire.Enums;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    /// <summary>
    /// One row of the per-type alarm count for a device.
    /// </summary>
    [Serializable]
    public class FireAlertRecordTypeCountDto
    {
        public FireRecordType Type { get; set; }
        public int Count { get; set; }
    }
}
