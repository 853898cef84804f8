/*
 * Each frame places this object at the Main Camera's x and y times ParallaxFactor plus the
 * offsets, keeping its own z; camera x 10, factor 0.5, offset 2 gives x 7.
 */
using UnityEngine;

public class MenuFollow : MonoBehaviour
{

		private Transform Target;

		private float TheX;

		private float TheY;

		public float X_Offset;

		public float Y_Offset;

		public float ParallaxFactor = 1;


		// Use this for initialization
		void Start ()
		{
				Target = GameObject.Find ("Main Camera").transform;
		}
	
		// Update is called once per frame
		void Update ()
		{
				TheX = Target.transform.position.x * ParallaxFactor + X_Offset;
				TheY = Target.transform.position.y * ParallaxFactor + Y_Offset;

				transform.position = new Vector3 (TheX, TheY, transform.position.z);

		}
}
