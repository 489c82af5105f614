using System;
using Zalvotia.Ics.Fire.Enums;

namespace Zalvotia.Ics.Fire.Clients.Dtos
{
    /// <summary>
    /// 业务节点创建更新对象
    /// </summary>
    [Serializable]
    public class CreateUpdateFireClientNodeDto
    {
        /// <summary>
        /// 客户Id
        /// </summary>
        public Guid ClientId { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 记录类型
        /// </summary>
        public FireRecordType RecordType { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// 顺序
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 禁用语音
        /// </summary>
        public bool DisableVoice { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
