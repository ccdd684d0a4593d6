// Stand-in for the NHibernate.Mapping.Attributes library, which no registry here serves: the
// mapping attributes that ExprAn_DAL.cs sets (Class, Id, Generator, Property, ManyToOne, Bag, Key,
// OneToMany) with the members it uses, and HbmSerializer, which writes their hbm XML.
using System;

namespace NHibernate.Mapping.Attributes
{
    /// <summary>Position orders the attributes that belong to one member in the XML.</summary>
    public abstract class BaseAttribute : Attribute
    {
        protected BaseAttribute() { }
        protected BaseAttribute(int position) { Position = position; }
        public int Position { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ClassAttribute : BaseAttribute
    {
        public string Table { get; set; }
        public bool Lazy { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IdAttribute : BaseAttribute
    {
        public IdAttribute(int position) : base(position) { }
        public string Column { get; set; }
        public string Name { get; set; }
        public string UnsavedValue { get; set; }
        public string Type { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class GeneratorAttribute : BaseAttribute
    {
        public GeneratorAttribute(int position) : base(position) { }
        public string Class { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyAttribute : BaseAttribute
    {
        public string Column { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public bool Lazy { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ManyToOneAttribute : BaseAttribute
    {
        public string Name { get; set; }
        public string Column { get; set; }
        public Type ClassType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class BagAttribute : BaseAttribute
    {
        public string Name { get; set; }
        public string Table { get; set; }
        public string Cascade { get; set; }
        public bool Lazy { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class KeyAttribute : BaseAttribute
    {
        public KeyAttribute(int position) : base(position) { }
        public string Column { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class OneToManyAttribute : BaseAttribute
    {
        public OneToManyAttribute(int position) : base(position) { }
        public Type ClassType { get; set; }
    }
}
