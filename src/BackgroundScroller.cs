using UnityEngine;

public class BackgroundScroller : MonoBehaviour {

    private Vector2 backgroundUVOffset;  // The parallax effect!
    public float distanceFromCamera;

    private MeshRenderer mRenderer;  // we need to get access to the mesh renderer to edit the parallax textures
    private Material mRendererMat;  // we need to get access to the materials to parallax the textures

	void Start () {
        backgroundUVOffset = new Vector2(0, 0);
		mRenderer = GetComponent<MeshRenderer> ();
		// .material gives this renderer its own material instance, so changing the offset leaves
		// other objects untouched.
		mRendererMat = mRenderer.material;
	}

	void LateUpdate () {
		backgroundUVOffset = mRendererMat.mainTextureOffset;  // Create a parallax effect for the fling/linger transition

		// Offset = position / scale / distance. At x = 20, scale 10, distance 4, the offset is
		// 0.5. A larger distance scrolls slower, and distanceFromCamera must not be zero.
		float xVal = (this.transform.position.x / transform.localScale.x) / distanceFromCamera;
		float yVal = (this.transform.position.y / transform.localScale.y) / distanceFromCamera;

		backgroundUVOffset.x = xVal;
		backgroundUVOffset.y = yVal;

		mRendererMat.mainTextureOffset = backgroundUVOffset;
	}
}
