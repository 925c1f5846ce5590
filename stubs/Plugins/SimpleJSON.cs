// Stand-in for the SimpleJSON library: parse, index, build and write JSON through System.Text.Json.
using System;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SimpleJSON {

	public static class JSON {
		public static JSONNode Parse (string aJSON) { return new JSONNode(JsonNode.Parse(aJSON), null); }
	}

	/// <summary>A value in a JSON tree. A key or index that is missing gives a node that is added to
	/// its parent as soon as something is assigned to it or through it.</summary>
	public class JSONNode {
		static readonly JsonSerializerOptions writeOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		JsonNode node;
		readonly Action<JsonNode> attach;

		internal JSONNode (JsonNode node, Action<JsonNode> attach) {
			this.node = node;
			this.attach = attach;
		}

		public JSONNode this[string aKey] {
			get {
				JsonNode child = null;
				JsonObject obj = node as JsonObject;
				if (obj != null) obj.TryGetPropertyValue(aKey, out child);
				return new JSONNode(child, n => AsObject()[aKey] = n);
			}
			set { AsObject()[aKey] = Detached(value); }
		}

		public JSONNode this[int aIndex] {
			get {
				JsonArray arr = node as JsonArray;
				if (arr != null && aIndex >= 0 && aIndex < arr.Count) return new JSONNode(arr[aIndex], n => arr[aIndex] = n);
				return new JSONNode(null, n => AsArray().Add(n));
			}
			set {
				JsonArray arr = AsArray();
				if (aIndex >= 0 && aIndex < arr.Count) arr[aIndex] = Detached(value);
				else arr.Add(Detached(value));
			}
		}

		/// <summary>The text of a string, number or boolean; empty for anything else.</summary>
		public string Value {
			get {
				JsonValue v = node as JsonValue;
				if (v == null) return "";
				return v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : v.ToJsonString();
			}
		}

		public static implicit operator JSONNode (string s) { return new JSONNode(JsonValue.Create(s), null); }

		public static implicit operator string (JSONNode d) { return ReferenceEquals(d, null) ? null : d.Value; }

		public override string ToString () { return node == null ? "null" : node.ToJsonString(writeOptions); }

		JsonObject AsObject () {
			JsonObject obj = node as JsonObject;
			if (obj == null) Become(obj = new JsonObject());
			return obj;
		}

		JsonArray AsArray () {
			JsonArray arr = node as JsonArray;
			if (arr == null) Become(arr = new JsonArray());
			return arr;
		}

		void Become (JsonNode created) {
			node = created;
			if (attach != null) attach(created);
		}

		static JsonNode Detached (JSONNode value) {
			if (ReferenceEquals(value, null) || value.node == null) return null;
			return value.node.Parent == null ? value.node : value.node.DeepClone();
		}
	}
}
