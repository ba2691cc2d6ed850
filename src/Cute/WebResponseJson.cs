using System.Collections;
using LitJson;

namespace Cute
{
    /// <summary>
    /// Reads a web API answer's JSON by dotted paths, such as "reason.secret_key".
    /// </summary>
    public static class WebResponseJson
    {
        /// <summary>The string of the first path that holds one, or null.</summary>
        public static string getJsonStringOrNull(this WebResponse response, string[] paths)
        {
            foreach (string path in paths)
            {
                JsonData node = Find(response, path);
                if (node != null && node.IsString)
                {
                    return (string)node;
                }
            }
            return null;
        }

        /// <summary>The int at the path, or null.</summary>
        public static int? getJsonIntOrNull(this WebResponse response, string path)
        {
            JsonData node = Find(response, path);
            if (node != null && node.IsInt)
            {
                return (int)node;
            }
            return null;
        }

        private static JsonData Find(WebResponse response, string path)
        {
            JsonData node;
            try
            {
                node = JsonMapper.ToObject(response.Text);
            }
            catch (JsonException)
            {
                return null;
            }
            foreach (string key in path.Split('.'))
            {
                if (node == null || !node.IsObject || !((IDictionary)node).Contains(key))
                {
                    return null;
                }
                node = node[key];
            }
            return node;
        }
    }
}
