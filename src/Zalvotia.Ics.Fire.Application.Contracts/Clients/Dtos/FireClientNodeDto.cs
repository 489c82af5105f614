using System;
using Zalvotia.Ics.Fire.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Fire.Clients.Dtos
{
    /// <summary>
    /// 业务节点Dto
    /// Zone output with full audit fields; ClientId links it to its panel.
    /// </summary>
    [Serializable]
    public class FireClientNodeDto : FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 客户Id
        /// </summary>
        public Guid ClientId { get; set; }//主设备Guid

        /// <summary>
        /// 节点名称
        /// </summary>
        public string Name { get; set; }//分区名称

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }//分区编号

        /// <summary>
        /// 记录类型
        /// </summary>
        public FireRecordType RecordType { get; set; }

        /// <summary>
        /// 顺序
        /// </summary>
        public int Index { get; set; }//排序

        /// <summary>
        /// 位置
        /// </summary>
        public string Position { get; set; }//定位（锚点）

        /// <summary>
        /// 禁用语音
        /// </summary>
        public bool DisableVoice { get; set; }//是否禁音

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }//备注
    }
}
