using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Fire.Records.Dtos
{
    /// <summary>
    /// Device reading record; its RecordType is a raw byte, not the FireRecordType enum.
    /// </summary>
    [Serializable]
    public class FireRecordDto : EntityDto<Guid>
    {
        public string DeviceNo { get; set; }//——设备编号--
        public DateTime RecoredTime { get; set; }//——记录时间
        public Byte RecordType { get; set; }//——记录类型--
        public int Value { get; set; }//——值
        public string ClientName { get; set; }//——客户端名称
        public string NodeName { get; set; }//——分区名称
    }
}
