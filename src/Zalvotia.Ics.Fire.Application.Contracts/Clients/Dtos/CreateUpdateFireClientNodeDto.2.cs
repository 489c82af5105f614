using Zalvotia.Ics.Fire.Enums;
using System;

namespace Zalvotia.Ics.Fire.Clients.Dtos
{
    /// <summary>
    /// Input used by both create and update of a zone.
    /// </summary>
    [Serializable]
    public class CreateUpdateFireClientNodeDto
    {
        /// <summary>
        /// The panel that owns this zone.
        /// </summary>
        public Guid ClientId { get; set; }//主设备Guid
        public string Name { get; set; }//分区名称
        public string Code { get; set; }//分区编号
        public FireRecordType RecordType { get; set; }
        public string Position { get; set; } //定位（锚点）
        /// <summary>
        /// Sort position of the zone within its panel.
        /// </summary>
        public int Index { get; set; }//排序
        public bool DisableVoice { get; set; }//是否禁音
        public string Remark { get; set; }//备注
    }
}
