using System;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    /// <summary>
    /// 火警关闭对象
    /// Input for closing an alarm record identified by Id.
    /// </summary>
    [Serializable]
    public class CloseFireAlertRecordDto
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 是否已经关闭
        /// Carries the closed state that the close call receives.
        /// </summary>
        public bool IsClosed { get; set; }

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
    }
}
