// 替身: LINQ to SQL 的映射特性 (System.Data.Linq.Mapping), 只有本项目模型所用的成员。
using System;

namespace System.Data.Linq.Mapping
{
    public enum AutoSync { Default, Always, Never, OnInsert, OnUpdate }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DatabaseAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TableAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ColumnAttribute : Attribute
    {
        public ColumnAttribute()
        {
            CanBeNull = true;
        }

        public string Name { get; set; }
        public string Storage { get; set; }
        public string DbType { get; set; }
        public bool CanBeNull { get; set; }
        public bool IsPrimaryKey { get; set; }
        public bool IsDbGenerated { get; set; }
        public AutoSync AutoSync { get; set; }
    }

    /// <summary>
    /// Empty here; LINQ to SQL's MappingSource has GetModel, which builds the mapping model.
    /// </summary>
    public abstract class MappingSource { }

    /// <summary>映射取自实体类上的特性。</summary>
    public sealed class AttributeMappingSource : MappingSource { }
}
