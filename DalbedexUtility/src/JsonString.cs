using System;
using System.Globalization;
using Newtonsoft.Json;

namespace DalbedexUtility
{
    /// <summary>
    /// JSON text of the backend's request and reply models (public fields, nulls included), and the display
    /// width of titles. A JSON true/false read into a string field becomes "True"/"False".
    /// </summary>
    public static class JsonString
    {
        static readonly JsonSerializerSettings readSettings = new JsonSerializerSettings
        {
            DateParseHandling = DateParseHandling.None,
            Converters = { new TextConverter() },
        };

        /// <summary>
        /// The model read from JSON text; null (default) for empty text.
        /// </summary>
        public static T Deserialize<T>(this string json)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(json, readSettings);
        }

        public static string Serializable<T>(this T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// Display width: a wide (non-ASCII) character counts 2, any other 1.
        /// </summary>
        public static int StrLength(string str)
        {
            int length = 0;
            foreach (char c in str ?? string.Empty)
            {
                length += c > 127 ? 2 : 1;
            }
            return length;
        }

        /// <summary>
        /// The longest start of str whose display width is at most length.
        /// </summary>
        public static string StrCut(string str, int length)
        {
            int width = 0;
            for (int i = 0; i < (str ?? string.Empty).Length; i++)
            {
                width += str[i] > 127 ? 2 : 1;
                if (width > length)
                {
                    return str.Substring(0, i);
                }
            }
            return str ?? string.Empty;
        }

        /// <summary>
        /// A string field takes a JSON value as its text; a bool as "True"/"False" (callers compare with
        /// ToLower() == "true" and with != "False").
        /// </summary>
        class TextConverter : JsonConverter
        {
            public override bool CanWrite => false;

            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(string);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.StartObject || reader.TokenType == JsonToken.StartArray)
                {
                    throw new JsonSerializationException("Unexpected " + reader.TokenType + " for the text at " + reader.Path);
                }
                return reader.Value == null ? null : Convert.ToString(reader.Value, CultureInfo.InvariantCulture);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }
    }
}
