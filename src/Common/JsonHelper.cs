/*
 * Serializes an object to indented JSON whose property names a private resolver rewrites into
 * lower snake_case, dropping null-valued members. Scanner uses it to turn a Diamond into the
 * native detector's request text. A null object yields an empty string rather than JSON text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Linq;
using System.Text;

namespace MivaLor.Common;

public static class JsonHelper
{
    public static string ToSnakeCaseJson<T>(T obj)
    {
        if (obj == null) return string.Empty;

        var settings = new JsonSerializerSettings
        {
            ContractResolver = new SnakeCaseContractResolver(),
            Formatting = Newtonsoft.Json.Formatting.Indented,
            NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore // 可选，不序列化 null
        };

        return JsonConvert.SerializeObject(obj, settings);
    }

    /// <summary>
    /// 自定义 ContractResolver，将属性名转换为蛇形命名
    /// </summary>
    private class SnakeCaseContractResolver : DefaultContractResolver
    {
        protected override string ResolvePropertyName(string propertyName)
        {
            return ConvertPascalToSnakeCase(propertyName);
        }

        private static string ConvertPascalToSnakeCase(string input)
        {
            // Null or empty names are returned unchanged.
            if (string.IsNullOrEmpty(input)) return input;
            var sb = new StringBuilder();
            sb.Append(char.ToLowerInvariant(input[0]));
            for (int i = 1; i < input.Length; i++)
            {
                // Every uppercase letter after the first gets its own underscore. So
                // ImageFileBasePath becomes image_file_base_path, but an all-caps name such as
                // DIAMETER_1 becomes d_i_a_m_e_t_e_r_1.
                if (char.IsUpper(input[i]))
                {
                    sb.Append('_');
                    sb.Append(char.ToLowerInvariant(input[i]));
                }
                else
                {
                    sb.Append(input[i]);
                }
            }
            return sb.ToString();
        }
    }
}
