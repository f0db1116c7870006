using Newtonsoft.Json;

namespace QMFrameWork.Common.Serialization
{
    /// <summary>JSON conversion, handed on to Newtonsoft.Json.</summary>
    public static class JsonConvertHelper
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings()
        {
            DateFormatString = "yyyy-MM-dd HH:mm:ss",
            NullValueHandling = NullValueHandling.Include
        };

        private static readonly JsonSerializerSettings ReadSettings = new JsonSerializerSettings()
        {
            DateFormatString = "yyyy-MM-dd HH:mm:ss",
            NullValueHandling = NullValueHandling.Ignore
        };

        /// <summary>Reads JSON; a null value leaves the property at its default. Also called as json.GetDeserialize&lt;T&gt;().</summary>
        public static T GetDeserialize<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json, ReadSettings);
        }

        public static string GetSerializes(object value)
        {
            return JsonConvert.SerializeObject(value, Settings);
        }
    }
}
