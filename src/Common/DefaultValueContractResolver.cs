/*
 * Makes Json.NET give each non-nullable value-type member its type's default when the JSON omits
 * it, so missing numbers read as zero and missing bools as false.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Reflection;

namespace MivaLor.Common;

public class DefaultValueContractResolver : DefaultContractResolver
{
    protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
    {
        JsonProperty property = base.CreateProperty(member, memberSerialization);

        // 只对值类型设置 DefaultValue
        if (property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null)
        {
            // Activator gives the zero value, 0.0 for a double. Populate assigns it only when the
            // key is absent.
            property.DefaultValue = Activator.CreateInstance(property.PropertyType);
            property.DefaultValueHandling = DefaultValueHandling.Populate;
        }

        return property;
    }
}
