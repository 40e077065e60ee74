// 替身: LINQ to SQL 的 DataContext 与 Table<T>, 经 Npgsql 读写 PostgreSQL。
// 表的行按映射特性读出后在内存中查询 (First, Where, ToList); 读出的实体被跟踪,
// SubmitChanges 插入新实体 (数据库生成的列经 RETURNING 读回), 并按主键更新改过的实体。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Npgsql;

namespace System.Data.Linq
{
    public class DataContext : IDisposable
    {
        private readonly IDbConnection connection;
        private readonly Dictionary<Type, ITable> tables = new Dictionary<Type, ITable>();

        /// <summary>
        /// The string is always opened as a PostgreSQL connection through Npgsql, unlike LINQ to
        /// SQL, which connects to SQL Server.
        /// </summary>
        public DataContext(string connection, MappingSource mapping) : this(new NpgsqlConnection(connection), mapping) { }

        /// <summary>
        /// The mapping argument is ignored and the mapping always comes from the Table and Column
        /// attributes on the entity, unlike LINQ to SQL, which builds its model from the given
        /// MappingSource.
        /// </summary>
        public DataContext(IDbConnection connection, MappingSource mapping)
        {
            this.connection = connection;
        }

        public Table<TEntity> GetTable<TEntity>() where TEntity : class
        {
            ITable table;
            if (!tables.TryGetValue(typeof(TEntity), out table)) tables[typeof(TEntity)] = table = new Table<TEntity>(this);
            return (Table<TEntity>)table;
        }

        public void SubmitChanges()
        {
            open();
            using (IDbTransaction transaction = connection.BeginTransaction())
            {
                foreach (ITable table in tables.Values) table.submit(transaction);
                transaction.Commit();
            }
        }

        internal IDbConnection open()
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            return connection;
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }

    internal interface ITable
    {
        void submit(IDbTransaction transaction);
    }

    public sealed class Table<TEntity> : IQueryable<TEntity>, IQueryProvider, ITable where TEntity : class
    {
        private class column
        {
            public string name;
            public MemberInfo storage;
            public ColumnAttribute attribute;

            public object get(object entity)
            {
                FieldInfo field = storage as FieldInfo;
                return field != null ? field.GetValue(entity) : ((PropertyInfo)storage).GetValue(entity, null);
            }

            public void set(object entity, object value)
            {
                if (value == DBNull.Value) value = null;
                FieldInfo field = storage as FieldInfo;
                if (field != null) field.SetValue(entity, value);
                else ((PropertyInfo)storage).SetValue(entity, value, null);
            }
        }

        private readonly DataContext context;
        private readonly string tableName;
        private readonly List<column> columns = new List<column>();
        private readonly column key;
        private readonly List<TEntity> inserts = new List<TEntity>();
        private readonly Dictionary<TEntity, object[]> originals = new Dictionary<TEntity, object[]>();

        internal Table(DataContext context)
        {
            this.context = context;
            TableAttribute table = typeof(TEntity).GetCustomAttributes(typeof(TableAttribute), true).Cast<TableAttribute>().Single();
            tableName = quote(table.Name);
            foreach (PropertyInfo property in typeof(TEntity).GetProperties())
            {
                // Only properties are scanned for Column attributes; LINQ to SQL also maps fields
                // that carry the attribute.
                ColumnAttribute attribute = (ColumnAttribute)property.GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault();
                if (attribute == null) continue;
                MemberInfo storage = attribute.Storage == null ? (MemberInfo)property : typeof(TEntity).GetField(attribute.Storage, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                columns.Add(new column { name = attribute.Name ?? property.Name, storage = storage, attribute = attribute });
            }
            key = columns.Single(c => c.attribute.IsPrimaryKey);
        }

        /// <summary>"dbo.wfTemplate" 写作 "dbo"."wfTemplate"。</summary>
        private static string quote(string name)
        {
            return string.Join(".", name.Split('.').Select(p => "\"" + p + "\""));
        }

        public void InsertOnSubmit(TEntity entity)
        {
            inserts.Add(entity);
        }

        /// <summary>读出整张表; 已跟踪的行返回同一个实体。</summary>
        private List<TEntity> load()
        {
            List<TEntity> rows = new List<TEntity>();
            using (IDbCommand command = context.open().CreateCommand())
            {
                command.CommandText = "SELECT " + string.Join(", ", columns.Select(c => "\"" + c.name + "\"")) + " FROM " + tableName;
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] values = columns.Select((c, i) => reader.IsDBNull(i) ? null : reader.GetValue(i)).ToArray();
                        object id = values[columns.IndexOf(key)];
                        TEntity entity = originals.Keys.FirstOrDefault(e => Equals(key.get(e), id));
                        if (entity == null)
                        {
                            entity = (TEntity)Activator.CreateInstance(typeof(TEntity));
                            for (int i = 0; i < columns.Count; i++) columns[i].set(entity, values[i]);
                            originals[entity] = values;
                        }
                        rows.Add(entity);
                    }
                }
            }
            return rows;
        }

        void ITable.submit(IDbTransaction transaction)
        {
            List<column> written = columns.Where(c => !c.attribute.IsDbGenerated).ToList();
            List<column> generated = columns.Where(c => c.attribute.IsDbGenerated).ToList();
            foreach (TEntity entity in inserts)
            {
                string sql = "INSERT INTO " + tableName + " (" + string.Join(", ", written.Select(c => "\"" + c.name + "\"")) + ") VALUES ("
                    + string.Join(", ", written.Select((c, i) => "@p" + i)) + ")";
                if (generated.Count > 0) sql += " RETURNING " + string.Join(", ", generated.Select(c => "\"" + c.name + "\""));
                using (IDbCommand command = createCommand(transaction, sql, written.Select(c => c.get(entity))))
                using (IDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read()) for (int i = 0; i < generated.Count; i++) generated[i].set(entity, reader.GetValue(i));
                }
                originals[entity] = columns.Select(c => c.get(entity)).ToArray();
            }
            inserts.Clear();

            foreach (TEntity entity in originals.Keys.ToList())
            {
                object[] values = columns.Select(c => c.get(entity)).ToArray();
                List<int> changed = Enumerable.Range(0, columns.Count).Where(i => !Equals(values[i], originals[entity][i])).ToList();
                if (changed.Count == 0) continue;
                // The WHERE clause holds only the original key and the affected row count is not
                // checked, unlike LINQ to SQL, whose default update check also compares original
                // column values and throws ChangeConflictException when no row matches.
                string sql = "UPDATE " + tableName + " SET " + string.Join(", ", changed.Select((c, i) => "\"" + columns[c].name + "\" = @p" + i))
                    + " WHERE \"" + key.name + "\" = @p" + changed.Count;
                object[] parameters = changed.Select(i => values[i]).Concat(new[] { originals[entity][columns.IndexOf(key)] }).ToArray();
                using (IDbCommand command = createCommand(transaction, sql, parameters)) command.ExecuteNonQuery();
                originals[entity] = values;
            }
        }

        private static IDbCommand createCommand(IDbTransaction transaction, string sql, IEnumerable<object> values)
        {
            IDbCommand command = transaction.Connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = sql;
            int index = 0;
            foreach (object value in values)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = "p" + index++;
                parameter.Value = value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        // 查询: 把表达式中的本表换成读出的行, 再由 LINQ to Objects 执行。
        private static readonly IQueryProvider linqToObjects = new TEntity[0].AsQueryable().Provider;

        /// <summary>
        /// Every query reads the whole table and filters in memory with LINQ to Objects, unlike
        /// LINQ to SQL, which translates the expression into one SQL statement.
        /// </summary>
        private Expression onRows(Expression expression)
        {
            return new tableReplacer { table = this, rows = load().AsQueryable() }.Visit(expression);
        }

        private class tableReplacer : ExpressionVisitor
        {
            public object table;
            public IQueryable<TEntity> rows;

            protected override Expression VisitConstant(ConstantExpression node)
            {
                return node.Value == table ? Expression.Constant(rows, typeof(IQueryable<TEntity>)) : node;
            }
        }

        public Type ElementType { get { return typeof(TEntity); } }
        public Expression Expression { get { return Expression.Constant(this, typeof(IQueryable<TEntity>)); } }
        public IQueryProvider Provider { get { return this; } }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return load().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        IQueryable<TElement> IQueryProvider.CreateQuery<TElement>(Expression expression)
        {
            return linqToObjects.CreateQuery<TElement>(onRows(expression));
        }

        IQueryable IQueryProvider.CreateQuery(Expression expression)
        {
            return linqToObjects.CreateQuery(onRows(expression));
        }

        TResult IQueryProvider.Execute<TResult>(Expression expression)
        {
            return linqToObjects.Execute<TResult>(onRows(expression));
        }

        object IQueryProvider.Execute(Expression expression)
        {
            return linqToObjects.Execute(onRows(expression));
        }
    }
}
