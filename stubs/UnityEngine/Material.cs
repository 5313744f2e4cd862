// Stands in for Unity's engine: a material; its texture is blank art.
namespace UnityEngine;

public class Material : Object {
	public Vector2 mainTextureOffset;

	public Material(Material source = null) {
		if (source == null) return;
		name = source.name;
		mainTextureOffset = source.mainTextureOffset;
	}
}
