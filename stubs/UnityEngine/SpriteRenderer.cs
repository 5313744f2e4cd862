// Stands in for Unity's engine: draws a sprite, tinted by its colour.
namespace UnityEngine;

public class SpriteRenderer : Component {
	public Sprite sprite;
	public Color color = new Color(1f, 1f, 1f);
}
