/*
 * Spins the blade and its inner rotor by fixed amounts each physics step, and on a trigger contact
 * with a Circle-tagged object spawns the fragmentation particles at that object's position and
 * destroys it.
 */
using UnityEngine;

namespace Assets.Scripts.Game
{
    class SawBlade : MonoBehaviour
    {
        public ParticleSystem Fragmentation;
        public GameObject InnerRotor;
        public float RotationSpeed = -20;
        public float InnerRotorSpeed = 3;

        public void FixedUpdate()
        {
            // Degrees per FixedUpdate call, so the spin speed follows the fixed timestep.
            transform.Rotate(new Vector3(0, 0, RotationSpeed));
            InnerRotor.transform.Rotate(new Vector3(0, 0, InnerRotorSpeed));
        }

        public void OnTriggerEnter2D(Collider2D collision)
        {
            if (collision.gameObject.CompareTag("Circle"))
            {
                var fragmentation = Instantiate(Fragmentation);
                fragmentation.transform.position = collision.transform.position;
                Destroy(collision.gameObject);
            }
        }
    }
}
