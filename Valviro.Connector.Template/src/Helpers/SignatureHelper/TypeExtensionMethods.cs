using System;
using System.Collections;
using System.Collections.Generic;

namespace Valviro.Connector.Template.Helpers.SignatureHelper;

public static class TypeExtensionMethods
{
    /// <summary>
    ///     Determine whether a type is simple (primitive, String or Nullable)
    ///     or complex (i.e. custom class with public properties and methods).
    ///     See ref. https://stackoverflow.com/a/863944
    ///     Tweaked slightly to accept <see cref="Nullable" />
    /// </summary>
    ///
    /// <param name="type"> The type. </param>
    ///
    /// <returns> true if the type is simple, false if complex. </returns>
    public static bool IsSimpleObject(this Type type)
    {
        // Decimal, DateTime, enums and other structs are not primitive, so they count as complex.
        // Their nullable forms, such as int?, count as simple.
        return type.IsPrimitive
               || type.Equals(typeof(string))
               || Nullable.GetUnderlyingType(type) != null;
    }

    /// <summary>
    ///     Determine whether a type is list (List,Dictionary, Array, etc)
    ///     See ref. https://stackoverflow.com/a/863944 
    /// </summary> 
    /// <param name="type">The type. </param> 
    /// <returns> true if the type is list, false if not. </returns>
    public static bool IsListObject(this Type type)
    {
        // String is excluded even though it implements IEnumerable. Arrays, lists and dictionaries
        // count as lists.
        return type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type);
    }
}
