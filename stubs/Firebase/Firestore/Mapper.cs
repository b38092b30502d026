// Stand-in for Cloud Firestore (Firebase.Firestore): the mapping between values and stored fields. [FirestoreData]
// objects and dictionaries become maps, lists become arrays, DateTime (Utc only) and Timestamp become timestamps,
// enums numbers unless a converter says otherwise.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace Firebase.Firestore
{
    internal static class Mapper
    {
        private static IEnumerable<(PropertyInfo property, string name, object converter)> Properties(Type type) =>
            from p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            let a = p.GetCustomAttribute<FirestorePropertyAttribute>()
            where a != null
            select (p, a.Name ?? p.Name, a.ConverterType == null ? null : Activator.CreateInstance(a.ConverterType));

        public static JToken ToToken(object value)
        {
            switch (value)
            {
                case null: return JValue.CreateNull();
                case string _: case bool _: return new JValue(value);
                case Enum e: return new JValue(Convert.ToInt64(e));
                case DateTime d: return new JValue(Timestamp.FromDateTime(d).ToDateTime());
                case Timestamp t: return new JValue(t.ToDateTime());
                case IDictionary dictionary:
                    var map = new JObject();
                    foreach (DictionaryEntry entry in dictionary) map[(string)entry.Key] = ToToken(entry.Value);
                    return map;
                case IEnumerable list: return new JArray(list.Cast<object>().Select(ToToken));
            }
            var type = value.GetType();
            if (type.IsPrimitive || value is decimal) return new JValue(value);
            if (!type.IsDefined(typeof(FirestoreDataAttribute))) throw new ArgumentException($"Unable to convert {type} to a Firestore value: it is not [FirestoreData]");
            var fields = new JObject();
            foreach (var (property, name, converter) in Properties(type))
            {
                object v = property.GetValue(value);
                fields[name] = ToToken(converter == null ? v : converter.GetType().GetMethod("ToFirestore").Invoke(converter, new[] { v }));
            }
            return fields;
        }

        public static object FromToken(JToken token, Type type)
        {
            if (token == null || token.Type == JTokenType.Null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Only a scalar or date converts to object here; a map or array field fails the JValue
            // cast, where Firestore gives a Dictionary<string, object> or List<object>.
            if (type == typeof(object)) return token.Type == JTokenType.Date ? Timestamp.FromDateTime(Utc(token)) : ((JValue)token).Value;
            if (type == typeof(DateTime)) return Utc(token);
            if (type == typeof(Timestamp)) return Timestamp.FromDateTime(Utc(token));
            if (type.IsEnum) return Enum.ToObject(type, token.Value<long>());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                var dictionary = (IDictionary)Activator.CreateInstance(type);
                foreach (var p in ((JObject)token).Properties()) dictionary[p.Name] = FromToken(p.Value, type.GetGenericArguments()[1]);
                return dictionary;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in token) list.Add(FromToken(item, type.GetGenericArguments()[0]));
                return list;
            }
            if (!type.IsDefined(typeof(FirestoreDataAttribute))) return token.ToObject(type);
            var result = Activator.CreateInstance(type);
            foreach (var (property, name, converter) in Properties(type))
            {
                if (!((JObject)token).TryGetValue(name, out var field)) continue;
                property.SetValue(result, converter == null
                    ? FromToken(field, property.PropertyType)
                    : converter.GetType().GetMethod("FromFirestore").Invoke(converter, new[] { ((JValue)field).Value }));
            }
            return result;
        }

        private static DateTime Utc(JToken token) => DateTime.SpecifyKind(token.Value<DateTime>().ToUniversalTime(), DateTimeKind.Utc);
    }
}
