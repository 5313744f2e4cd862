// Stands in for Unity's engine: a UI text label.
namespace UnityEngine.UI;

public class Text : Behaviour {
	public string text;
}
