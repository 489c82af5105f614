using System;

namespace Zalvotia.Ics.Fire.Clients.Dtos
{
    /// <summary>
    /// 业务单位创建更新对象
    /// Input used by both create and update of a panel.
    /// </summary>
    [Serializable]
    public class CreateUpdateFireClientDto
    {
        /// <summary>
        /// 单位名称
        /// </summary>
        public string Name { get; set; }//——报警器名称--

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }//——报警器编号--

        /// <summary>
        /// 短信手机号
        /// Phone numbers for SMS notice are kept in one string.
        /// </summary>
        public string SmsPhoneNumbers { get; set; }//——短信通知号码

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }//——备注

        /// <summary>
        /// 图片地址
        /// </summary>
        public string MapImgUrl { get; set; }//——位置示意图

        /// <summary>
        /// 语音中心号码
        /// </summary>
        public string VoiceNo { get; set; }//语音编号

        /// <summary>
        /// 消息中心分组Id
        /// </summary>
        public Guid? MessageCenterGroupId { get; set; }
    }
}
