/*
 * One row of a per-type tally: a record type and how many records have it.
 */
using Zalvotia.Ics.Fire.Enums;
using System;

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
