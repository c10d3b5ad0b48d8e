/*
 * Spawns a pabo copy every delai seconds at a random x in [-2.5, 2.5] and height 8, handing it
 * vtspabo as speed; every maxvtspabo seconds that speed rises by one.
 */
using UnityEngine;
using System;

	[System.Serializable]
public class Spwan : MonoBehaviour
{
				public float delai;
				float tps;
				public GameObject pabo;

				public float temps;
				public float maxvtspabo;
				public float vtspabo;

				// Use this for initialization
				public virtual void Start()
				{
								// Start overrides inspector values: speed begins at 6 and rises
								// every 100 seconds.
								vtspabo = 6;
								maxvtspabo = 100;
				}

				// Update is called once per frame
				public virtual void Update()
				{
								tps += Time.deltaTime;
								temps += Time.deltaTime;
				
								if (tps >= delai) {
												tps = 0;
												Instantiate (pabo, new Vector3 (UnityEngine.Random.Range (-2.5f, 2.5f), 8, -0.3f), Quaternion.identity).GetComponent<deplacementpabo> ().vitesse = vtspabo;

								} 
								if (temps >= maxvtspabo) {
												temps = 0;
												vtspabo += 1;
								}
				}
}
