using Newtonsoft.Json;

namespace CYDARA.Entity
{
    /// <summary>
    /// 统一返回模型
    /// </summary>
    public class ReponseModel
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool success { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public object data { get; set; }

        /// <summary>
        /// 置为成功，并携带数据
        /// </summary>
        public void ToSuccess(object data)
        {
            success = true;
            this.data = data;
        }
        /// <summary>
        /// 置为失败，并携带错误信息与数据
        /// </summary>
        public void ToError(string message, object data)
        {
            success = false;
            this.message = message;
            this.data = data;
        }
        /// <summary>
        /// 按指定格式与日期格式序列化为 JSON
        /// </summary>
        public string ToJson(Formatting formatting, string dateFormat)
        {
            return JsonConvert.SerializeObject(this, formatting, new JsonSerializerSettings { DateFormatString = dateFormat });
        }
    }
}
