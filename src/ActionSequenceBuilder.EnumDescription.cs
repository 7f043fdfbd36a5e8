using System;
using System.ComponentModel;
using System.Reflection;

public static partial class ActionSequenceBuilder
{
    /// <summary>The value's Description attribute, or its name where it has none.</summary>
    public static string GetEnumValueDescription(Enum value)
    {
        FieldInfo field = value.GetType().GetField(value.ToString());
        var description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
        return description == null ? value.ToString() : description.Description;
    }
}
