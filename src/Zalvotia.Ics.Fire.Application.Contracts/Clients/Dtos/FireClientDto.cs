using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Fire.Clients.Dtos
{
    /// <summary>
    /// 业务单位Dto
    /// </summary>
    [Serializable]
    public class FireClientDto : FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 单位名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 短信手机号
        /// </summary>
        public string SmsPhoneNumbers { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        public string MapImgUrl { get; set; }

        /// <summary>
        /// 语音中心号码
        /// </summary>
        public string VoiceNo { get; set; }

        /// <summary>
        /// 消息中心分组Id
        /// </summary>
        public Guid? MessageCenterGroupId { get; set; }
    }
}
