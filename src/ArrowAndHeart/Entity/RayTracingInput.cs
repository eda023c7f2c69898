/*
 * JSON input for the native renderer, where the attributes set the lowercase wire keys and Width
 * and Height default to 800.
 */
using Newtonsoft.Json;

namespace MivaLor.ArrowAndHeart.Entity
{
	public class RayTracingInput
	{
		[JsonProperty("obj")]
		public string Obj { get; set; }
		[JsonProperty("heart")]
		public string Heart { get; set; }
		[JsonProperty("arrow")]
		public string Arrow { get; set; }
		[JsonProperty("width")]
		public int Width { get; set; } = 800;
		[JsonProperty("height")]
		public int Height { get; set; } = 800;
	}
}
