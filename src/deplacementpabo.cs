using UnityEngine;
using System;

	[System.Serializable]
public class deplacementpabo : MonoBehaviour
{
				public float vitesse;

				// Use this for initialization
				public virtual void Start()
				{
				}

				// Update is called once per frame
				public virtual void Update()
				{
								// Moves along negative local up, scaled by deltaTime.
								transform.Translate (Vector3.up * -vitesse * Time.deltaTime);

								// Removed at y -6 so fallen objects don't pile up.
								if (transform.position.y <= -6) {
												Destroy (gameObject);
								}

				}
}
