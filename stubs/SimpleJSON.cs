// Replacement for the SimpleJSON library the game ships with (no registry serves it): a small real
// JSON reader and writer with only the members the game calls. Values are strings, numbers (kept as
// their text) and objects; a missing key reads as null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON {
	public abstract class JSONNode {
		public virtual JSONNode this[string key] {
			get { return null; }
			set { }
		}

		public virtual string Value {
			get { return string.Empty; }
		}

		public virtual int AsInt {
			get {
				int result;
				return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
			}
		}

		public virtual JSONClass AsObject {
			get { return this as JSONClass; }
		}

		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			Write(sb);
			return sb.ToString();
		}

		internal abstract void Write(StringBuilder sb);

		public static implicit operator JSONNode(string s) {
			return s == null ? null : new JSONData(s);
		}

		public static implicit operator string(JSONNode d) {
			return d == null ? null : d.Value;
		}

		public static JSONNode Parse(string aJSON) {
			int pos = 0;
			JSONNode node = ParseValue(aJSON, ref pos);
			SkipSpace(aJSON, ref pos);
			if (pos != aJSON.Length) {
				throw new FormatException("JSON: unexpected text at " + pos);
			}
			return node;
		}

		internal static void WriteString(StringBuilder sb, string s) {
			sb.Append('"');
			foreach (char c in s) {
				switch (c) {
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					default:
						if (c < ' ') {
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						} else {
							sb.Append(c);
						}
						break;
				}
			}
			sb.Append('"');
		}

		private static void SkipSpace(string s, ref int pos) {
			while (pos < s.Length && char.IsWhiteSpace(s[pos])) {
				pos++;
			}
		}

		private static JSONNode ParseValue(string s, ref int pos) {
			SkipSpace(s, ref pos);
			if (pos >= s.Length) {
				throw new FormatException("JSON: unexpected end");
			}
			char c = s[pos];
			if (c == '{') {
				return ParseObject(s, ref pos);
			}
			if (c == '"') {
				return new JSONData(ParseString(s, ref pos));
			}
			// A bare token: a number, true or false kept as its text; null is no node.
			int start = pos;
			while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '-' || s[pos] == '+' || s[pos] == '.')) {
				pos++;
			}
			// An array's opening bracket ends up here and throws, unlike SimpleJSON, which parses
			// arrays.
			if (pos == start) {
				throw new FormatException("JSON: unexpected '" + c + "' at " + pos);
			}
			string token = s.Substring(start, pos - start);
			return token == "null" ? null : new JSONData(token, false);
		}

		private static JSONClass ParseObject(string s, ref int pos) {
			JSONClass obj = new JSONClass();
			pos++;
			SkipSpace(s, ref pos);
			if (pos < s.Length && s[pos] == '}') {
				pos++;
				return obj;
			}
			while (true) {
				SkipSpace(s, ref pos);
				if (pos >= s.Length || s[pos] != '"') {
					throw new FormatException("JSON: key expected at " + pos);
				}
				string key = ParseString(s, ref pos);
				SkipSpace(s, ref pos);
				if (pos >= s.Length || s[pos] != ':') {
					throw new FormatException("JSON: ':' expected at " + pos);
				}
				pos++;
				obj[key] = ParseValue(s, ref pos);
				SkipSpace(s, ref pos);
				if (pos >= s.Length) {
					throw new FormatException("JSON: unexpected end");
				}
				if (s[pos] == '}') {
					pos++;
					return obj;
				}
				if (s[pos] != ',') {
					throw new FormatException("JSON: ',' expected at " + pos);
				}
				pos++;
			}
		}

		private static string ParseString(string s, ref int pos) {
			StringBuilder sb = new StringBuilder();
			pos++;
			while (pos < s.Length) {
				char c = s[pos++];
				if (c == '"') {
					return sb.ToString();
				}
				if (c != '\\') {
					sb.Append(c);
					continue;
				}
				if (pos >= s.Length) {
					break;
				}
				char e = s[pos++];
				switch (e) {
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'u':
						if (pos + 4 > s.Length) {
							throw new FormatException("JSON: bad \\u escape at " + pos);
						}
						sb.Append((char)int.Parse(s.Substring(pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
						pos += 4;
						break;
					default: sb.Append(e); break;
				}
			}
			throw new FormatException("JSON: unterminated string");
		}
	}

	public class JSONData : JSONNode {
		private readonly string value;
		private readonly bool quoted;

		public JSONData(string value) : this(value, true) {
		}

		internal JSONData(string value, bool quoted) {
			this.value = value;
			this.quoted = quoted;
		}

		public override string Value {
			get { return value; }
		}

		internal override void Write(StringBuilder sb) {
			if (quoted) {
				WriteString(sb, value);
			} else {
				sb.Append(value);
			}
		}
	}

	public class JSONClass : JSONNode, IEnumerable<KeyValuePair<string, JSONNode>> {
		private readonly OrderedDictionary<string, JSONNode> dict = new OrderedDictionary<string, JSONNode>();

		public override JSONNode this[string key] {
			get {
				JSONNode node;
				// A missing key gives a real null, unlike SimpleJSON, which returns a placeholder
				// node that only compares equal to null.
				return dict.TryGetValue(key, out node) ? node : null;
			}
			set {
				dict[key] = value;
			}
		}

		public void Add(string key, JSONNode value) {
			dict[key] = value;
		}

		public IEnumerator<KeyValuePair<string, JSONNode>> GetEnumerator() {
			return dict.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		internal override void Write(StringBuilder sb) {
			sb.Append('{');
			bool first = true;
			foreach (KeyValuePair<string, JSONNode> kvp in dict) {
				if (!first) {
					sb.Append(',');
				}
				first = false;
				WriteString(sb, kvp.Key);
				sb.Append(':');
				if (kvp.Value == null) {
					sb.Append("null");
				} else {
					kvp.Value.Write(sb);
				}
			}
			sb.Append('}');
		}
	}
}
