using System;
using Zalvotia.Ics.Fire.Enums;

namespace Zalvotia.Ics.Fire.Clients
{
    /// <summary>
    /// 业务节点: a zone of the panel whose Id is ClientId.
    /// </summary>
    public class FireClientNode
    {
        public Guid Id { get; set; }

        public Guid ClientId { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public FireRecordType RecordType { get; set; }

        public string Position { get; set; }

        public int Index { get; set; }

        public bool DisableVoice { get; set; }

        public string Remark { get; set; }
    }
}
