/*
 * JSON form of a text with a default and keyed translations; Texts is an object-to-object map, so
 * entries arrive as Newtonsoft.Json reads untyped values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Wellelor.Play.Protocol.Api.L10n {
	public class LocalizedStringDTO {

		public LocalizedStringDTO() { }

		public LocalizedStringDTO(string defaultText, Dictionary<object, object> texts) {
			this.DefaultText = defaultText;
			this.Texts = texts;
		}

		[JsonProperty("defaultText")]
		public string DefaultText { get; set; }

		[JsonProperty("texts")]
		public Dictionary<object, object> Texts { get; set; }
	}
}
