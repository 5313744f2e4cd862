// Stands in for Unity's engine: draws a mesh with a material.
namespace UnityEngine;

public class MeshRenderer : Component {
	public Material sharedMaterial;
	bool ownCopy;

	// The first read gives this renderer its own copy of the shared material.
	public Material material {
		get {
			if (!ownCopy) sharedMaterial = new Material(sharedMaterial);
			ownCopy = true;
			return sharedMaterial;
		}
	}
}
