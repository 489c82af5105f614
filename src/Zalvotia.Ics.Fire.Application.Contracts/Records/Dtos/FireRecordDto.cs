using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    /// <summary>
    /// 上传数据
    /// </summary>
    [Serializable]
    public class FireRecordDto : EntityDto<Guid>
    {
        /// <summary>
        /// 产品编号
        /// </summary>
        public string DeviceNo { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime RecoredTime { get; set; }

        /// <summary>
        /// 记录类型
        /// </summary>
        public byte RecordType { get; set; }

        /// <summary>
        /// 数值
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string ClientName { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get; set; }
    }
}
