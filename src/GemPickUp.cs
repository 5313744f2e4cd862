/*
 * Spins a gem through its child Rigidbody each physics step. When the player touches it, it adds
 * one to the gem score, spawns particles, plays the coin sound and deactivates the whole root
 * object.
 */
using UnityEngine;

public class GemPickUp : MonoBehaviour
{
    public Vector3 eulerAngleVelocity;
    public Rigidbody rb;
    public GameObject explodeParticlesPrefab;

    void Start()
    {
        rb = GetComponentInChildren<Rigidbody>();
    }

    void FixedUpdate()
    {
        Quaternion deltaRotation = Quaternion.Euler(eulerAngleVelocity * Time.deltaTime);
        rb.MoveRotation(rb.rotation * deltaRotation);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            GameVariables.playerGemScore += 1;
            Instantiate(explodeParticlesPrefab, this.transform.position + new Vector3(0f, 0f, -4f), this.transform.rotation);
            UIManager.Instance.PlayCoinSound();
            transform.root.gameObject.SetActive(false);
        }
    }

}
