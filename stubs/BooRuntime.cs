// Stand-in for the Boo/UnityScript runtime that converted scripts call: RuntimeServices
// (untyped equality, unboxing and coercion) and UnityScript's growable Array.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        static bool IsNumber(object o) => o is int || o is float || o is double || o is long || o is short || o is byte || o is decimal || o is uint;

        /// <summary>"==" between two untyped values: numbers by value across types, else Equals.</summary>
        public static bool EqualityOperator(object a, object b)
        {
            if (a == b) return true;
            if (a == null || b == null) return false;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDouble(a) == Convert.ToDouble(b);
            if (a is UnityScript.Lang.Array || b is UnityScript.Lang.Array) return false;
            return a.Equals(b);
        }

        public static int UnboxInt32(object o) => o is int i ? i : Convert.ToInt32(o, CultureInfo.InvariantCulture);
        public static float UnboxSingle(object o) => o is float f ? f : Convert.ToSingle(o, CultureInfo.InvariantCulture);

        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (toType == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
        }
    }
}

namespace UnityScript.Lang
{
    /// <summary>A growable list of untyped values; setting an index past the end grows it.</summary>
    public class Array : IEnumerable
    {
        readonly List<object> items = new List<object>();

        public Array() { }
        public Array(int[] values) { foreach (var v in values) items.Add(v); }
        public Array(string[] values) { foreach (var v in values) items.Add(v); }

        public static implicit operator Array(int[] values) => new Array(values);
        public static implicit operator Array(string[] values) => new Array(values);
        public static explicit operator Array(System.Array values) { var a = new Array(); foreach (var v in values) a.push(v); return a; }

        public int length => items.Count;
        public int Count => items.Count;

        public object this[int index]
        {
            get => items[index];
            set { while (items.Count <= index) items.Add(null); items[index] = value; }
        }

        public int push(object value) { items.Add(value); return items.Count; }
        public int Push(object value) => push(value);
        public void Add(object value) => items.Add(value);

        /// <summary>Removes count values at index and returns them.</summary>
        public Array splice(int index, int count)
        {
            var removed = new Array();
            count = Math.Max(0, Math.Min(count, items.Count - index));
            for (int i = 0; i < count; i++) removed.push(items[index + i]);
            items.RemoveRange(index, count);
            return removed;
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
        public override string ToString() => string.Join(",", items);
    }
}
