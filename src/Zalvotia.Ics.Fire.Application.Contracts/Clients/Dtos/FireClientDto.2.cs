using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Fire.Clients.Dtos
{
    /// <summary>
    /// Panel output with full audit fields from the base class.
    /// </summary>
    [Serializable]
    public class FireClientDto : FullAuditedEntityDto<Guid>
    {
        public string Name { get; set; }//——报警器名称--
        public string Code { get; set; }//——报警器编号--
        public string SmsPhoneNumbers { get; set; }//——短信通知号码
        public string Remark { get; set; }//——备注
        public string MapImgUrl { get; set; }//——位置示意图
        public string VoiceNo { get; set; }//语音编号
    }
}
