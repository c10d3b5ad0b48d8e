/*
 * Scrolls the material's textures each frame: the main offset moves by speedUv per second on
 * enabled axes, and with useNorm the _BumpMap offset follows a total kept in speedNM.
 */
using UnityEngine;
using System;

	[System.Serializable]
public class DeplacementUv : MonoBehaviour
{
				public Vector2 speedUv;
				public bool X;
				public bool Y;
				public Vector2 speedNM;
				public bool useNorm;


				// Use this for initialization
				public virtual void Start()
				{}

				// Update is called once per frame
				public virtual void Update()
				{
								if (Y) {
												GetComponent<Renderer>().material.mainTextureOffset += new Vector2(0, speedUv.y) * Time.deltaTime;

								}
								if (X) {
												GetComponent<Renderer>().material.mainTextureOffset += new Vector2(speedUv.x, 0) * Time.deltaTime;
								}

								// speedNM accumulates on both axes even when one is off.
								if (useNorm) {
												speedNM.x += speedUv.x * Time.deltaTime;
												speedNM.y += speedUv.y * Time.deltaTime;

												if (Y) {
																GetComponent<Renderer>().material.SetTextureOffset("_BumpMap", new Vector2(0, speedNM.y));

												}
												if (X) {
																GetComponent<Renderer>().material.SetTextureOffset("_BumpMap", new Vector2(speedNM.x, 0));
												}
												// When both axes are on, this call replaces the
												// single-axis offsets set just above.
												if (X && Y) {
																GetComponent<Renderer>().material.SetTextureOffset("_BumpMap", new Vector2(speedNM.x, speedNM.y));
												}
								}

				}
}
