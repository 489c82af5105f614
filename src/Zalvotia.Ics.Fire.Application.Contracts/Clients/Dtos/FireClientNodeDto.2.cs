using System;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Fire.Enums;

namespace Zalvotia.Ics.Fire.Clients.Dtos
{
    /// <summary>
    /// Zone output with full audit fields; ClientId links it to its panel.
    /// </summary>
    [Serializable]
    public class FireClientNodeDto : FullAuditedEntityDto<Guid>
    {
        public Guid ClientId { get; set; }//主设备Guid
        public string Name { get; set; }//分区名称
        public string Code { get; set; }//分区编号
        public FireRecordType RecordType { get; set; }
        public int Index { get; set; }//排序
        public string Position { get; set; }//定位（锚点）
        public bool DisableVoice { get; set; }//是否禁音
        public string Remark { get; set; }//备注
    }
}
