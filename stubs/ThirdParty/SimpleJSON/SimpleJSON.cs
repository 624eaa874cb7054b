// Stand-in of the SimpleJSON library (namespace SimpleJSON): a small lenient JSON parser and node tree.
// Like the original, a missing key returns a placeholder node that compares equal to null, values keep
// their text and convert on demand (AsInt, AsBool...), and unquoted tokens are accepted ("{accid:12}").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
    public class JSONNode : IEnumerable<JSONNode>
    {
        /// <summary>
        /// Both indexers are read-only here, while SimpleJSON's also have setters, and assigning
        /// through a missing key there adds the new node to its parent; in this stub only Add
        /// writes into a tree.
        /// </summary>
        public virtual JSONNode this[int index] { get { return null; } }
        public virtual JSONNode this[string key] { get { return null; } }
        public virtual string Value { get { return string.Empty; } }
        public virtual int Count { get { return 0; } }

        public virtual void Add(string key, JSONNode item) { }

        public virtual IEnumerable<JSONNode> Children { get { yield break; } }
        public IEnumerator<JSONNode> GetEnumerator() { return Children.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public int AsInt { get { return (int)AsDouble; } }
        public float AsFloat { get { return (float)AsDouble; } }
        public double AsDouble
        {
            get { double v; return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0.0; }
        }
        public bool AsBool
        {
            // A value of "0" reads as false here, while SimpleJSON returns true for any non-empty
            // text that does not parse as true or false.
            get { bool v; return bool.TryParse(Value, out v) ? v : !string.IsNullOrEmpty(Value) && Value != "0"; }
        }
        // As in the original, a missing entry reads as an empty array or object.
        public JSONArray AsArray { get { return this is JSONLazyCreator ? new JSONArray() : this as JSONArray; } }
        public JSONClass AsObject { get { return this is JSONLazyCreator ? new JSONClass() : this as JSONClass; } }

        public static implicit operator JSONNode(string s) { return new JSONData(s); }
        public static implicit operator string(JSONNode d) { return d == null ? null : d.Value; }

        public static bool operator ==(JSONNode a, object b)
        {
            if (b == null && a is JSONLazyCreator) return true;
            if (ReferenceEquals(a, null) && b is JSONLazyCreator) return true;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(JSONNode a, object b) { return !(a == b); }
        public override bool Equals(object obj) { return this == obj; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString()
        {
            var sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }
        /// <summary>
        /// The base node, and with it a missing key's placeholder, prints as null here; SimpleJSON
        /// prints a missing key's placeholder as an empty string.
        /// </summary>
        internal virtual void Write(StringBuilder sb) { sb.Append("null"); }

        internal static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }

        /// <summary>Parses JSON text. Returns null for text without an object or array; throws on unbalanced brackets.</summary>
        public static JSONNode Parse(string json)
        {
            if (json == null) return null;
            var stack = new Stack<JSONNode>();
            JSONNode ctx = null;
            JSONNode root = null;
            var token = new StringBuilder();
            string tokenName = null;
            bool quoted = false, tokenQuoted = false;
            int i = 0;
            while (i < json.Length)
            {
                char c = json[i];
                if (quoted && c != '"' && c != '\\') { token.Append(c); i++; continue; }
                switch (c)
                {
                    case '{':
                    case '[':
                        JSONNode created = c == '{' ? (JSONNode)new JSONClass() : new JSONArray();
                        if (ctx != null) ctx.Add(tokenName, created);
                        else if (root == null) root = created;
                        stack.Push(created);
                        ctx = created;
                        tokenName = null; token.Length = 0; tokenQuoted = false;
                        break;
                    case '}':
                    case ']':
                        if (stack.Count == 0) throw new FormatException("JSON parse: too many closing brackets");
                        AddToken(ctx, ref tokenName, token, ref tokenQuoted);
                        stack.Pop();
                        ctx = stack.Count > 0 ? stack.Peek() : null;
                        break;
                    case ':':
                        tokenName = token.ToString().Trim();
                        token.Length = 0; tokenQuoted = false;
                        break;
                    case '"':
                        quoted = !quoted;
                        tokenQuoted = true;
                        break;
                    case ',':
                        AddToken(ctx, ref tokenName, token, ref tokenQuoted);
                        break;
                    case '\\':
                        i++;
                        if (i >= json.Length) break;
                        char e = json[i];
                        switch (e)
                        {
                            case 't': token.Append('\t'); break;
                            case 'r': token.Append('\r'); break;
                            case 'n': token.Append('\n'); break;
                            case 'b': token.Append('\b'); break;
                            case 'f': token.Append('\f'); break;
                            case 'u':
                                token.Append((char)int.Parse(json.Substring(i + 1, 4), NumberStyles.AllowHexSpecifier));
                                i += 4;
                                break;
                            default: token.Append(e); break;
                        }
                        break;
                    case ' ':
                    case '\t':
                    case '\r':
                    case '\n':
                        break;
                    default:
                        token.Append(c);
                        break;
                }
                i++;
            }
            if (quoted) throw new FormatException("JSON parse: quotation marks do not match");
            if (stack.Count > 0) throw new FormatException("JSON parse: missing closing bracket");
            return root;
        }

        static void AddToken(JSONNode ctx, ref string tokenName, StringBuilder token, ref bool tokenQuoted)
        {
            if (ctx != null && (token.Length > 0 || tokenQuoted))
                ctx.Add(tokenName, MakeValue(token.ToString(), tokenQuoted));
            tokenName = null;
            token.Length = 0;
            tokenQuoted = false;
        }

        static JSONNode MakeValue(string text, bool quoted)
        {
            return new JSONData(text) { quoted = quoted };
        }
    }

    public class JSONArray : JSONNode
    {
        readonly List<JSONNode> list = new List<JSONNode>();

        public override JSONNode this[int index]
        {
            get { return index < 0 || index >= list.Count ? new JSONLazyCreator() : list[index]; }
        }
        public override JSONNode this[string key]
        {
            get { return new JSONLazyCreator(); }
        }
        public override int Count { get { return list.Count; } }
        public override void Add(string key, JSONNode item) { list.Add(item); }
        public override IEnumerable<JSONNode> Children { get { return list; } }

        internal override void Write(StringBuilder sb)
        {
            sb.Append('[');
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0) sb.Append(',');
                list[i].Write(sb);
            }
            sb.Append(']');
        }
    }

    public class JSONClass : JSONNode
    {
        readonly Dictionary<string, JSONNode> dict = new Dictionary<string, JSONNode>();
        readonly List<string> order = new List<string>();

        public override JSONNode this[string key]
        {
            get { JSONNode n; return key != null && dict.TryGetValue(key, out n) ? n : new JSONLazyCreator(); }
        }
        public override JSONNode this[int index]
        {
            get { return index < 0 || index >= order.Count ? null : dict[order[index]]; }
        }
        public override int Count { get { return dict.Count; } }
        public override void Add(string key, JSONNode item)
        {
            if (key == null) key = Guid.NewGuid().ToString();
            if (!dict.ContainsKey(key)) order.Add(key);
            dict[key] = item;
        }
        public override IEnumerable<JSONNode> Children { get { foreach (var k in order) yield return dict[k]; } }

        internal override void Write(StringBuilder sb)
        {
            sb.Append('{');
            for (int i = 0; i < order.Count; i++)
            {
                if (i > 0) sb.Append(',');
                WriteString(sb, order[i]);
                sb.Append(':');
                dict[order[i]].Write(sb);
            }
            sb.Append('}');
        }
    }

    /// <summary>A value (string, number or bool), kept as its text.</summary>
    public class JSONData : JSONNode
    {
        string data;
        internal bool quoted = true;

        public JSONData(string value) { data = value; }
        public override string Value { get { return data; } }

        internal override void Write(StringBuilder sb)
        {
            double d;
            // Text that was unquoted in the source and reads as a number, true, false or null is
            // written back bare, while SimpleJSON's JSONData always writes its value in quotes, so
            // {a:1} is written as {"a":1} here and {"a":"1"} there.
            if (!quoted && (data == "true" || data == "false" || data == "null" ||
                double.TryParse(data, NumberStyles.Float, CultureInfo.InvariantCulture, out d)))
                sb.Append(data);
            else
                WriteString(sb, data ?? string.Empty);
        }
    }

    /// <summary>What a missing key or index returns: it compares equal to null and reads as empty, 0 or false.</summary>
    internal class JSONLazyCreator : JSONNode
    {
        /// <summary>
        /// Unlike SimpleJSON's, this placeholder keeps no link to the node it came from, so nothing
        /// is ever created from it.
        /// </summary>
        public override JSONNode this[int index] { get { return new JSONLazyCreator(); } }
        public override JSONNode this[string key] { get { return new JSONLazyCreator(); } }
    }

    public static class JSON
    {
        public static JSONNode Parse(string json) { return JSONNode.Parse(json); }
    }
}
