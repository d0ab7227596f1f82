/*
 * Copies a PropertyInfo's name, CanRead and CanWrite once at construction; the private setters
 * keep them unchanged afterward.
 */
using System.Reflection;

namespace melberel
{
    /// <summary>
    /// 对象的一个属性：名称及是否可读、可写
    /// </summary>
    public class ObjectProperty
    {
        public ObjectProperty(PropertyInfo property)
        {
            Name = property.Name;
            CanRead = property.CanRead;
            CanWrite = property.CanWrite;
        }

        public string Name { get; private set; }

        public bool CanRead { get; private set; }

        public bool CanWrite { get; private set; }
    }
}
