// Stands in for SimpleJSON (classic JSONNode/JSONClass/JSONArray API): own parser and writer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            int i = 0;
            JSONNode n = Read(s, ref i);
            Skip(s, ref i);
            if (i < s.Length) throw new FormatException("JSON: text after the value at " + i);
            return n;
        }

        static void Skip(string s, ref int i) { while (i < s.Length && (char.IsWhiteSpace(s[i]) || s[i] == '\uFEFF')) i++; }

        static JSONNode Read(string s, ref int i)
        {
            Skip(s, ref i);
            if (i >= s.Length) throw new FormatException("JSON: unexpected end");
            char c = s[i];
            if (c == '{')
            {
                var o = new JSONClass();
                i++; Skip(s, ref i);
                if (i < s.Length && s[i] == '}') { i++; return o; }
                while (true)
                {
                    Skip(s, ref i);
                    if (i >= s.Length || s[i] != '"') throw new FormatException("JSON: key expected at " + i);
                    string k = Str(s, ref i);
                    Skip(s, ref i);
                    if (i >= s.Length || s[i] != ':') throw new FormatException("JSON: ':' expected at " + i);
                    i++;
                    o[k] = Read(s, ref i);
                    if (End(s, ref i, '}')) return o;
                }
            }
            if (c == '[')
            {
                var a = new JSONArray();
                i++; Skip(s, ref i);
                if (i < s.Length && s[i] == ']') { i++; return a; }
                while (true)
                {
                    a.list.Add(Read(s, ref i));
                    if (End(s, ref i, ']')) return a;
                }
            }
            if (c == '"') return new JSONNode { val = Str(s, ref i) };
            int st = i;
            while (i < s.Length && ",}] \t\r\n".IndexOf(s[i]) < 0) i++;
            string t = s.Substring(st, i - st);
            if (t.Length == 0) throw new FormatException("JSON: value expected at " + st);
            return new JSONNode { val = t == "null" ? null : t, raw = true };
        }

        static bool End(string s, ref int i, char close)
        {
            Skip(s, ref i);
            bool comma = i < s.Length && s[i] == ',';
            if (comma) { i++; Skip(s, ref i); }
            if (i < s.Length && s[i] == close) { i++; return true; }
            if (comma) return false;
            throw new FormatException("JSON: ',' or '" + close + "' expected at " + i);
        }

        static string Str(string s, ref int i)
        {
            var b = new StringBuilder();
            i++;
            while (true)
            {
                if (i >= s.Length) throw new FormatException("JSON: unterminated string");
                char c = s[i++];
                if (c == '"') return b.ToString();
                if (c != '\\') { b.Append(c); continue; }
                char e = s[i++];
                switch (e)
                {
                    case 'b': b.Append('\b'); break;
                    case 'f': b.Append('\f'); break;
                    case 'n': b.Append('\n'); break;
                    case 'r': b.Append('\r'); break;
                    case 't': b.Append('\t'); break;
                    case 'u': b.Append((char)int.Parse(s.Substring(i, 4), NumberStyles.HexNumber)); i += 4; break;
                    default: b.Append(e); break;
                }
            }
        }

        internal static void Quote(StringBuilder b, string v)
        {
            b.Append('"');
            foreach (char c in v)
            {
                switch (c)
                {
                    case '"': b.Append("\\\""); break;
                    case '\\': b.Append("\\\\"); break;
                    case '\n': b.Append("\\n"); break;
                    case '\r': b.Append("\\r"); break;
                    case '\t': b.Append("\\t"); break;
                    case '\b': b.Append("\\b"); break;
                    case '\f': b.Append("\\f"); break;
                    default:
                        if (c < ' ') b.Append("\\u").Append(((int)c).ToString("x4"));
                        else b.Append(c);
                        break;
                }
            }
            b.Append('"');
        }
    }

    // A value node (string, or a raw literal: number, true/false, null); the containers and the missing-key node derive from it.
    public class JSONNode
    {
        internal string val;
        internal bool raw;

        public virtual JSONNode this[int i] { get { return new JSONLazy(null, null); } }
        public virtual JSONNode this[string k] { get { return new JSONLazy(null, null); } set { } }
        public virtual int Count { get { return 0; } }
        public virtual string Value { get { return val ?? ""; } }
        internal virtual bool IsNull { get { return val == null && raw; } }
        internal virtual void Set(string v, bool isRaw) { val = v; raw = isRaw; }

        public virtual JSONArray AsArray { get { return null; } }
        public virtual JSONClass AsObject { get { return null; } }

        public int AsInt
        {
            get
            {
                // A number with a fraction falls through to the double parse and is cut toward
                // zero, so "3.7" reads as 3 and "-2.5" as -2, where classic SimpleJSON parses only
                // as int and gives 0 for both.
                if (int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n)) return n;
                return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? (int)d : 0;
            }
            set { Set(value.ToString(CultureInfo.InvariantCulture), true); }
        }
        public float AsFloat
        {
            get { return float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f; }
        }
        public bool AsBool
        {
            get { return bool.TryParse(Value, out bool b) ? b : Value.Length > 0; }
            set { Set(value ? "true" : "false", true); }
        }

        internal virtual void Write(StringBuilder b)
        {
            if (val == null) b.Append("null");
            else if (raw) b.Append(val);
            else JSON.Quote(b, val);
        }
        public override string ToString() { var b = new StringBuilder(); Write(b); return b.ToString(); }

        public static implicit operator JSONNode(string s) { return new JSONNode { val = s, raw = s == null }; }
        public static implicit operator string(JSONNode n) { return n is null || n.IsNull ? null : n.Value; }
        public static bool operator ==(JSONNode a, object b)
        {
            if (b is null) return a is null || a.IsNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(JSONNode a, object b) { return !(a == b); }
    }

    // The node a missing key reads as: empty, equal to null; setting a value on it adds the key to its object.
    class JSONLazy : JSONNode
    {
        readonly JSONClass parent;
        readonly string key;
        public JSONLazy(JSONClass p, string k) { parent = p; key = k; }
        internal override bool IsNull { get { return true; } }
        /// <summary>
        /// Only the AsInt and AsBool setters reach this, and only on a key read from an object:
        /// node["a"].AsInt = 5 adds "a" as 5. Unlike SimpleJSON's lazy creator, assigning through a
        /// further indexer, as node["a"]["b"] = "x", does nothing here, because the inherited
        /// string setter is empty.
        /// </summary>
        internal override void Set(string v, bool isRaw)
        {
            if (parent != null) parent[key] = new JSONNode { val = v, raw = isRaw };
        }
        /// <summary>
        /// The array and object returned here are not attached to the parent, so anything added to
        /// them is lost; SimpleJSON's lazy creator stores the new container under the missing key.
        /// </summary>
        public override JSONArray AsArray { get { return new JSONArray(); } }
        public override JSONClass AsObject { get { return new JSONClass(); } }
        internal override void Write(StringBuilder b) { b.Append("null"); }
    }

    public class JSONArray : JSONNode, IEnumerable<JSONNode>
    {
        internal readonly List<JSONNode> list = new List<JSONNode>();

        public override JSONNode this[int i] { get { return i >= 0 && i < list.Count ? list[i] : new JSONLazy(null, null); } }
        public override int Count { get { return list.Count; } }
        public override string Value { get { return ""; } }
        internal override bool IsNull { get { return false; } }
        internal override void Set(string v, bool isRaw) { }
        public override JSONArray AsArray { get { return this; } }
        public IEnumerator<JSONNode> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal override void Write(StringBuilder b)
        {
            b.Append('[');
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0) b.Append(',');
                list[i].Write(b);
            }
            b.Append(']');
        }
    }

    public class JSONClass : JSONNode, IEnumerable<KeyValuePair<string, JSONNode>>
    {
        readonly Dictionary<string, JSONNode> dict = new Dictionary<string, JSONNode>();

        public override JSONNode this[string k]
        {
            get { return dict.TryGetValue(k, out JSONNode n) ? n : new JSONLazy(this, k); }
            set { Add(k, value); }
        }
        public override JSONNode this[int i]
        {
            get
            {
                foreach (var kv in dict) if (i-- == 0) return kv.Value;
                return new JSONLazy(null, null);
            }
        }
        public override int Count { get { return dict.Count; } }
        public override string Value { get { return ""; } }
        internal override bool IsNull { get { return false; } }
        internal override void Set(string v, bool isRaw) { }
        public override JSONClass AsObject { get { return this; } }
        public void Add(string k, JSONNode n) { dict[k] = n is null || n is JSONLazy ? new JSONNode { raw = true } : n; }
        public IEnumerator<KeyValuePair<string, JSONNode>> GetEnumerator() { return dict.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal override void Write(StringBuilder b)
        {
            b.Append('{');
            bool first = true;
            foreach (var kv in dict)
            {
                if (!first) b.Append(',');
                first = false;
                JSON.Quote(b, kv.Key);
                b.Append(':');
                kv.Value.Write(b);
            }
            b.Append('}');
        }
    }
}
