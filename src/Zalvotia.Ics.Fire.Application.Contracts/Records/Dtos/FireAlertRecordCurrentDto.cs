/*
 * Carries one alarm record: its device and node numbers, record type, closing state and handling
 * notes, plus the site and node names for display. Id comes from EntityDto<Guid>. The fields match
 * FireAlertRecordDto one for one, so both can be filled the same way.
 */
using Zalvotia.Ics.Fire.Enums;
using Volo.Abp.Application.Dtos;
using System;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    /// <summary>
    /// CloseTime and CloserId are not nullable, so a record that is still open holds the default
    /// values of those types. Read IsClosed, not these fields, to tell whether a record was closed.
    /// Alarm record shape with the panel and zone names added for display.
    /// </summary>
    [Serializable]
    public class FireAlertRecordCurrentDto : EntityDto<Guid>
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
