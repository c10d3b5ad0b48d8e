/*
 * Moves the player sideways from tilt and the horizontal axis, then pins it to y -2.5, z -0.1 and
 * x within [-2.5, 2.5].
 */
using UnityEngine;
using System;

	[System.Serializable]
public class deplacementpersos : MonoBehaviour
{
				public float vitesse;

				// Use this for initialization
				public virtual void Start()
				{
				}

				// Update is called once per frame
				public virtual void Update()
				{
								transform.Translate (Input.acceleration.x * Vector3.right * vitesse * Time.deltaTime);
								transform.Translate (Input.GetAxis ("Horizontal") * Vector3.right * vitesse * Time.deltaTime);

								transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -2.5f, 2.5f), -2.5f, -0.1f);
				}
}
