using System.Linq;
using System.Reflection;

namespace RalroRa.Utilities
{
    public static class ReflectionUtils
    {
        /// <summary>
        /// Copies the values of the public read-write properties of the base class into the derived object.
        /// </summary>
        public static void CopyBaseClassValuesToDerivedClass<TBase, TDerived>(TBase source, TDerived target) where TDerived : TBase
        {
            foreach (var property in typeof(TBase).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                         .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                property.SetValue(target, property.GetValue(source));
            }
        }
    }
}
