/*
 * Only holds references to a color picker and hideThings; it has no behavior.
 */
using UnityEngine;

public class carPaint : MonoBehaviour {

	public Transform colorPicker;

		public Transform[] hideThings;
		
	public void Start () {


	}
	public void Update () {

	}
}
