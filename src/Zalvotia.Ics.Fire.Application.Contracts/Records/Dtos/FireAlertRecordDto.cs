using System;
using Zalvotia.Ics.Fire.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    /// <summary>
    /// 告警记录Dto
    /// Alarm record as returned by reads and by closing.
    /// </summary>
    [Serializable]
    public class FireAlertRecordDto : EntityDto<Guid>
    {
        /// <summary>
        /// 服务器时间
        /// </summary>
        public DateTime ServerTime { get; set; }

        /// <summary>
        /// 设备记录时间
        /// RecoredTime is the device's record time, while ServerTime is the server's.
        /// </summary>
        public DateTime RecoredTime { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string DeviceNo { get; set; }

        /// <summary>
        /// 设备内部编号
        /// </summary>
        public string NodeNo { get; set; }

        /// <summary>
        /// 记录类型
        /// </summary>
        public FireRecordType RecordType { get; set; }

        /// <summary>
        /// 是否已销警
        /// </summary>
        public bool IsClosed { get; set; }

        /// <summary>
        /// 销警时间
        /// CloseTime and CloserId are not nullable, so an open record still has values here.
        /// </summary>
        public DateTime CloseTime { get; set; }

        /// <summary>
        /// 销警人Id
        /// </summary>
        public Guid CloserId { get; set; }

        /// <summary>
        /// 关闭人
        /// </summary>
        public string CloserName { get; set; }

        /// <summary>
        /// 出现问题原因
        /// </summary>
        public string ProblemReason { get; set; }

        /// <summary>
        /// 处理方法
        /// </summary>
        public string TreatmentMethod { get; set; }

        /// <summary>
        /// 处理结果
        /// </summary>
        public string ProcessingResults { get; set; }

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
