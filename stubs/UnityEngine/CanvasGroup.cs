// Stands in for Unity's engine: fades and blocks a group of UI elements.
namespace UnityEngine;

public class CanvasGroup : Behaviour {
	public float alpha = 1f;
	public bool interactable = true;
	public bool blocksRaycasts = true;
}
