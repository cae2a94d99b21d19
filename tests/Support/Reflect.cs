/*
 * Looks up a field by name on the object's runtime type and then on each base type, casts the
 * first match to T, and throws MissingFieldException if none declares it.
 */
using System.Reflection;

namespace RainbowDock.Tests.Support
{
    /// <summary>Reads a form's or controller's non-public field, as the designer declared it.</summary>
    public static class Reflect
    {
        public static T Field<T>(object owner, string name)
        {
            // The walk is needed because GetField on a derived type does not return private fields
            // declared on a base class.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new System.MissingFieldException(owner.GetType().Name, name);
        }
    }
}
