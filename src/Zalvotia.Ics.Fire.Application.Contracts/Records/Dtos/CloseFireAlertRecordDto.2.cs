using Volo.Abp.Application.Dtos;
using System;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    /// <summary>
    /// Input for closing an alarm record identified by Id.
    /// </summary>
    [Serializable]
    public class CloseFireAlertRecordDto
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Carries the closed state that the close call receives.
        /// </summary>
        public bool IsClosed { get; set; }
        public string ProblemReason { get; set; }
        public string TreatmentMethod { get; set; }
        public string ProcessingResults { get; set; }
    }
}
