// Stands in for Unity's engine: a UI image showing a sprite.
namespace UnityEngine.UI;

public class Image : Behaviour {
	public Sprite sprite;
}
