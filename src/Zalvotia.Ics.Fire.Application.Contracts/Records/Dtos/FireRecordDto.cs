using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    /// <summary>
    /// 上传数据
    /// Device reading record; its RecordType is a raw byte, not the FireRecordType enum.
    /// </summary>
    [Serializable]
    public class FireRecordDto : EntityDto<Guid>
    {
        /// <summary>
        /// 产品编号
        /// </summary>
        public string DeviceNo { get; set; }//——设备编号--

        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime RecoredTime { get; set; }//——记录时间

        /// <summary>
        /// 记录类型
        /// </summary>
        public byte RecordType { get; set; }//——记录类型--

        /// <summary>
        /// 数值
        /// </summary>
        public int Value { get; set; }//——值

        /// <summary>
        /// 单位名称
        /// </summary>
        public string ClientName { get; set; }//——客户端名称

        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get; set; }//——分区名称
    }
}
