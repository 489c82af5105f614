/*
 * One row of a per-type tally: a record type and how many records have it.
 */
using Zalvotia.Ics.Fire.Enums;
using System;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    [Serializable]
    public class FireAlertRecordTypeCountDto
    {
        public FireRecordType Type { get; set; }

        public int Count { get; set; }
    }
}
