// Stand-in for IBatisNet.DataMapper.SqlMapper (IBatisNet.DataMapper is not served by NuGet):
// reads a SqlMap config and the sqlmap XML files it lists, builds each statement's SQL from its
// text, <include> of <sql> fragments and dynamic tags (dynamic, isNotEmpty, isEmpty, isNotNull,
// isNull, isEqual, isNotEqual, iterate), binds #name# values as SQL parameters ($name$ is put in
// as text), runs it on System.Data.SQLite and maps the rows to Hashtable, to a scalar or to the
// result class by column name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using IBatisNet.Common;

namespace IBatisNet.DataMapper
{
    public class SqlMapper : ISqlMapper
    {
        private static readonly Regex ParamRegex = new Regex(@"#([^#\s]+)#");
        private static readonly Regex TextRegex = new Regex(@"\$([^$\s]+)\$");

        private readonly Dictionary<string, XmlElement> _statements = new Dictionary<string, XmlElement>();
        private readonly Dictionary<string, XmlElement> _fragments = new Dictionary<string, XmlElement>();
        private readonly Dictionary<Type, Dictionary<string, MemberInfo>> _members = new Dictionary<Type, Dictionary<string, MemberInfo>>();
        private readonly DataSource _dataSource = new DataSource();

        public IDataSource DataSource
        {
            get { return _dataSource; }
        }

        /// <summary>
        /// Reads the config file and every sqlMap resource it lists (paths relative to the config).
        /// </summary>
        public static SqlMapper Configure(string configFile)
        {
            SqlMapper mapper = new SqlMapper();
            XmlDocument config = new XmlDocument();
            config.Load(configFile);
            string baseDir = Path.GetDirectoryName(Path.GetFullPath(configFile));

            bool useNamespaces = false;
            foreach (XmlElement e in Elements(config.DocumentElement, true))
            {
                if (e.LocalName == "setting" && e.HasAttribute("useStatementNamespaces"))
                {
                    useNamespaces = string.Equals(e.GetAttribute("useStatementNamespaces"), "true", StringComparison.OrdinalIgnoreCase);
                }
                else if (e.LocalName == "dataSource")
                {
                    mapper._dataSource.Name = e.GetAttribute("name");
                    mapper._dataSource.ConnectionString = e.GetAttribute("connectionString");
                }
            }
            foreach (XmlElement e in Elements(config.DocumentElement, true))
            {
                if (e.LocalName == "sqlMap" && e.HasAttribute("resource"))
                {
                    string file = Path.Combine(baseDir, e.GetAttribute("resource").Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar));
                    mapper.LoadMap(file, useNamespaces);
                }
            }
            return mapper;
        }

        private void LoadMap(string file, bool useNamespaces)
        {
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.Load(file);
            string ns = doc.DocumentElement.GetAttribute("namespace");
            foreach (XmlElement e in Elements(doc.DocumentElement, true))
            {
                switch (e.LocalName)
                {
                    case "sql":
                        _fragments[ns + "." + e.GetAttribute("id")] = e;
                        break;
                    case "select":
                    case "insert":
                    case "update":
                    case "delete":
                    case "statement":
                        string id = e.GetAttribute("id");
                        string key = useNamespaces && ns.Length > 0 ? ns + "." + id : id;
                        if (_statements.ContainsKey(key))
                        {
                            throw new ApplicationException("SqlMap: statement '" + key + "' is declared twice (" + file + ")");
                        }
                        _statements[key] = e;
                        break;
                }
            }
        }

        /// <summary>
        /// The stand-in keeps no result cache, so there is nothing to flush.
        /// </summary>
        public void FlushCaches()
        {
        }

        public IList<T> QueryForList<T>(string statementName, object parameterObject)
        {
            List<T> list = new List<T>();
            Run(statementName, parameterObject, reader =>
            {
                while (reader.Read())
                {
                    // The statement's resultMap and resultClass attributes are never read in this
                    // stub. Columns match members of T by name without regard to case, whereas
                    // IBatisNet maps rows through the resultMap declared on the statement.
                    list.Add((T)MapRow(reader, typeof(T)));
                }
                return 0;
            });
            return list;
        }

        public T QueryForObject<T>(string statementName, object parameterObject)
        {
            T result = default(T);
            Run(statementName, parameterObject, reader =>
            {
                if (reader.FieldCount == 0)
                {
                    // insert/update/delete run through QueryForObject: the affected row count.
                    if (IsSimple(typeof(T)) && typeof(T) != typeof(string) && typeof(T) != typeof(DateTime))
                    {
                        result = (T)ConvertTo(Math.Max(reader.RecordsAffected, 0), typeof(T));
                    }
                }
                else if (reader.Read())
                {
                    object o = MapRow(reader, typeof(T));
                    if (o != null)
                    {
                        result = (T)o;
                    }
                }
                return 0;
            });
            return result;
        }

        public object Insert(string statementName, object parameterObject)
        {
            Execute(statementName, parameterObject);
            // Always null in this stub, whereas IBatisNet's Insert returns the key produced by the
            // statement's selectKey.
            return null;
        }

        public int Update(string statementName, object parameterObject)
        {
            return Execute(statementName, parameterObject);
        }

        public int Delete(string statementName, object parameterObject)
        {
            return Execute(statementName, parameterObject);
        }

        private int Execute(string statementName, object parameterObject)
        {
            return Run(statementName, parameterObject, reader =>
            {
                while (reader.NextResult())
                {
                }
                return Math.Max(reader.RecordsAffected, 0);
            });
        }

        private int Run(string statementName, object parameterObject, Func<SQLiteDataReader, int> read)
        {
            XmlElement statement;
            if (statementName == null || !_statements.TryGetValue(statementName, out statement))
            {
                throw new ApplicationException("This SQL map does not contain a MappedStatement named " + statementName);
            }

            // Every call opens its own SQLite connection in this stub, whatever database the
            // config names, whereas IBatisNet picks the ADO.NET provider from its provider
            // configuration.
            using (SQLiteConnection con = new SQLiteConnection(_dataSource.ConnectionString))
            {
                con.Open();
                con.BusyTimeout = 30000;
                using (SQLiteCommand cmd = con.CreateCommand())
                {
                    StringBuilder sql = new StringBuilder();
                    Build(statement, parameterObject, null, cmd, sql);
                    cmd.CommandText = sql.ToString();
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        return read(reader);
                    }
                }
            }
        }

        #region SQL text

        /// <summary>
        /// Appends the SQL of the node's children. item is the current element of an iterate.
        /// </summary>
        private void Build(XmlNode node, object param, object item, SQLiteCommand cmd, StringBuilder sql)
        {
            bool firstInDynamic = node.LocalName == "dynamic";
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Text || child.NodeType == XmlNodeType.CDATA || child.NodeType == XmlNodeType.Whitespace || child.NodeType == XmlNodeType.SignificantWhitespace)
                {
                    sql.Append(Bind(child.Value, param, item, cmd));
                    if (child.Value.Trim().Length > 0)
                    {
                        firstInDynamic = false;
                    }
                    continue;
                }
                XmlElement e = child as XmlElement;
                if (e == null)
                {
                    continue;
                }
                StringBuilder part = new StringBuilder();
                if (!Render(e, param, item, cmd, part) || part.ToString().Trim().Length == 0)
                {
                    continue;
                }
                sql.Append(' ');
                if (!firstInDynamic && e.HasAttribute("prepend"))
                {
                    sql.Append(e.GetAttribute("prepend")).Append(' ');
                }
                firstInDynamic = false;
                sql.Append(part);
            }
        }

        private bool Render(XmlElement e, object param, object item, SQLiteCommand cmd, StringBuilder sql)
        {
            string property = e.GetAttribute("property");
            object value = property.Length > 0 ? GetValue(param, item, property) : param;
            switch (e.LocalName)
            {
                case "dynamic":
                    Build(e, param, item, cmd, sql);
                    return true;
                case "isNotEmpty":
                    if (IsEmpty(value)) return false;
                    break;
                case "isEmpty":
                    if (!IsEmpty(value)) return false;
                    break;
                case "isNotNull":
                    if (value == null) return false;
                    break;
                case "isNull":
                    if (value != null) return false;
                    break;
                case "isEqual":
                case "isNotEqual":
                    string compare = e.HasAttribute("compareProperty")
                        ? Convert.ToString(GetValue(param, item, e.GetAttribute("compareProperty")), CultureInfo.InvariantCulture)
                        : e.GetAttribute("compareValue");
                    bool equal = value != null && Convert.ToString(ToDbValue(value), CultureInfo.InvariantCulture) == compare;
                    if (equal != (e.LocalName == "isEqual")) return false;
                    break;
                case "include":
                    string refid = e.GetAttribute("refid");
                    XmlElement fragment;
                    if (!_fragments.TryGetValue(refid, out fragment)
                        && !_fragments.TryGetValue(e.OwnerDocument.DocumentElement.GetAttribute("namespace") + "." + refid, out fragment))
                    {
                        throw new ApplicationException("SqlMap: no <sql id=\"" + refid + "\">");
                    }
                    Build(fragment, param, item, cmd, sql);
                    return true;
                case "iterate":
                    IEnumerable items = value as IEnumerable;
                    if (items == null || value is string || value is IDictionary)
                    {
                        return false;
                    }
                    string conjunction = e.GetAttribute("conjunction");
                    bool first = true;
                    sql.Append(e.GetAttribute("open"));
                    foreach (object o in items)
                    {
                        if (!first)
                        {
                            sql.Append(' ').Append(conjunction).Append(' ');
                        }
                        first = false;
                        Build(e, param, o, cmd, sql);
                    }
                    sql.Append(e.GetAttribute("close"));
                    return !first;
                default:
                    // isGreaterThan, isLessThan, isPropertyAvailable and isParameterPresent end up
                    // here and throw in this stub, although IBatisNet supports them.
                    throw new ApplicationException("SqlMap: unsupported tag <" + e.LocalName + ">");
            }
            Build(e, param, item, cmd, sql);
            return true;
        }

        private string Bind(string text, object param, object item, SQLiteCommand cmd)
        {
            text = TextRegex.Replace(text, m => Convert.ToString(ToDbValue(GetValue(param, item, PropertyName(m.Groups[1].Value))), CultureInfo.InvariantCulture));
            return ParamRegex.Replace(text, m =>
            {
                string name = "@p" + cmd.Parameters.Count;
                object value = ToDbValue(GetValue(param, item, PropertyName(m.Groups[1].Value)));
                cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
                return name;
            });
        }

        /// <summary>
        /// "NAME:VarChar" and "NAME,dbType=..." name the property NAME.
        /// </summary>
        private static string PropertyName(string token)
        {
            int i = token.IndexOfAny(new[] { ':', ',' });
            return (i >= 0 ? token.Substring(0, i) : token).Trim();
        }

        private static bool IsEmpty(object value)
        {
            if (value == null) return true;
            if (value is string) return ((string)value).Length == 0;
            if (value is ICollection) return ((ICollection)value).Count == 0;
            return false;
        }

        private static object ToDbValue(object value)
        {
            if (value == null || value is DBNull) return null;
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (value is Enum) return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? 1 : 0;
            return value;
        }

        /// <summary>
        /// Reads a property of the parameter. "[]" is the current iterate item, "[].NAME" its
        /// property; a simple parameter (string, number) stands for any name, as in iBATIS.
        /// </summary>
        private object GetValue(object param, object item, string path)
        {
            object target = param;
            if (path.StartsWith("[]"))
            {
                target = item;
                path = path.Substring(2).TrimStart('.');
            }
            else if (path.Contains("[]"))
            {
                target = item;
                path = path.Substring(path.IndexOf("[]") + 2).TrimStart('.');
            }
            if (path.Length == 0 || path == "value" && (target == null || IsSimple(target.GetType())))
            {
                return target;
            }
            foreach (string part in path.Split('.'))
            {
                if (target == null)
                {
                    return null;
                }
                if (IsSimple(target.GetType()))
                {
                    return target;
                }
                IDictionary dict = target as IDictionary;
                if (dict != null)
                {
                    object v = dict.Contains(part) ? dict[part] : null;
                    if (v == null && !dict.Contains(part))
                    {
                        foreach (DictionaryEntry de in dict)
                        {
                            if (string.Equals(Convert.ToString(de.Key), part, StringComparison.OrdinalIgnoreCase))
                            {
                                v = de.Value;
                                break;
                            }
                        }
                    }
                    target = v;
                    continue;
                }
                MemberInfo member;
                if (!Members(target.GetType()).TryGetValue(part, out member))
                {
                    throw new ApplicationException("SqlMap: no property '" + part + "' on " + target.GetType().Name);
                }
                target = member is PropertyInfo ? ((PropertyInfo)member).GetValue(target, null) : ((FieldInfo)member).GetValue(target);
            }
            return target;
        }

        #endregion

        #region Result mapping

        private object MapRow(SQLiteDataReader reader, Type type)
        {
            if (type == typeof(Hashtable) || type == typeof(object))
            {
                Hashtable ht = new Hashtable();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    object v = Read(reader, i);
                    if (v != null)
                    {
                        ht[reader.GetName(i)] = v;
                    }
                }
                return ht;
            }
            if (IsSimple(type))
            {
                return ConvertTo(Read(reader, 0), type);
            }

            object result = Activator.CreateInstance(type, true);
            Dictionary<string, MemberInfo> members = Members(type);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                MemberInfo member;
                if (!members.TryGetValue(reader.GetName(i), out member))
                {
                    continue;
                }
                object v = Read(reader, i);
                if (v == null)
                {
                    continue;
                }
                PropertyInfo p = member as PropertyInfo;
                if (p != null)
                {
                    p.SetValue(result, ConvertTo(v, p.PropertyType), null);
                }
                else
                {
                    FieldInfo f = (FieldInfo)member;
                    f.SetValue(result, ConvertTo(v, f.FieldType));
                }
            }
            return result;
        }

        /// <summary>
        /// A value as stored; a value that does not read as the column's declared type (a text in
        /// a DATETIME column) comes back as it is stored.
        /// </summary>
        private static object Read(SQLiteDataReader reader, int i)
        {
            if (reader.IsDBNull(i))
            {
                return null;
            }
            try
            {
                return reader.GetValue(i);
            }
            catch (Exception)
            {
                switch (reader.GetFieldAffinity(i))
                {
                    case TypeAffinity.Int64:
                        return reader.GetInt64(i);
                    case TypeAffinity.Double:
                        return reader.GetDouble(i);
                    case TypeAffinity.Blob:
                        byte[] bytes = new byte[reader.GetBytes(i, 0, null, 0, 0)];
                        reader.GetBytes(i, 0, bytes, 0, bytes.Length);
                        return bytes;
                    default:
                        return reader.GetString(i);
                }
            }
        }

        private Dictionary<string, MemberInfo> Members(Type type)
        {
            lock (_members)
            {
                Dictionary<string, MemberInfo> map;
                if (!_members.TryGetValue(type, out map))
                {
                    map = new Dictionary<string, MemberInfo>(StringComparer.OrdinalIgnoreCase);
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    {
                        map[f.Name] = f;
                    }
                    foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (p.GetIndexParameters().Length == 0 && (p.CanWrite || p.CanRead))
                        {
                            // Names match without case, so a read-only Discount must not hide a settable DISCOUNT.
                            MemberInfo old;
                            bool oldWritable = map.TryGetValue(p.Name, out old) && (old is FieldInfo || ((PropertyInfo)old).CanWrite);
                            if (old == null || (p.DeclaringType == type && (p.CanWrite || !oldWritable)))
                            {
                                map[p.Name] = p;
                            }
                        }
                    }
                    _members[type] = map;
                }
                return map;
            }
        }

        private static bool IsSimple(Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid) || t == typeof(TimeSpan);
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull)
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value))
            {
                return value;
            }
            if (t == typeof(string))
            {
                if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                if (value is byte[]) return Encoding.UTF8.GetString((byte[])value);
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (t.IsEnum)
            {
                string s = value as string;
                if (s != null)
                {
                    long n;
                    return long.TryParse(s, out n) ? Enum.ToObject(t, n) : Enum.Parse(t, s, true);
                }
                return Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
            if (t == typeof(DateTime))
            {
                string s = Convert.ToString(value, CultureInfo.InvariantCulture);
                DateTime d;
                if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                    || DateTime.TryParseExact(s, new[] { "yyyyMMddHHmmss", "yyyyMMdd", "yyyyMMddHHmm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                {
                    return d;
                }
                return type == t ? DateTime.MinValue : (object)null;
            }
            if (t == typeof(bool))
            {
                string s = value as string;
                if (s != null)
                {
                    s = s.Trim();
                    return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("Y", StringComparison.OrdinalIgnoreCase);
                }
                return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            }
            if (t == typeof(Guid))
            {
                return new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            if (value is string && ((string)value).Trim().Length == 0 && t.IsPrimitive)
            {
                return Activator.CreateInstance(t);
            }
            if (value is string && (t == typeof(int) || t == typeof(long) || t == typeof(short)))
            {
                // "12.0" or "1,000" in a text column still reads as a number.
                decimal dec;
                if (decimal.TryParse((string)value, NumberStyles.Any, CultureInfo.InvariantCulture, out dec))
                {
                    return Convert.ChangeType(dec, t, CultureInfo.InvariantCulture);
                }
            }
            return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }

        #endregion

        private static IEnumerable<XmlElement> Elements(XmlElement root, bool deep)
        {
            foreach (XmlNode n in deep ? root.SelectNodes(".//*") : root.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e != null)
                {
                    yield return e;
                }
            }
        }
    }
}
