using UnityEngine;

[System.Serializable]
public class Location : MonoBehaviour {
	
	public Transform target;
	public Transform target2;
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(!(target.position.x>Movement.racingDistance)){
		// Race progress from 0 to 1 maps onto a 3.46-unit track from target2; halfway puts the
		// marker 1.73 right.
		float totlW =target.position.x/Movement.racingDistance	;
		Vector3 pos = transform.position;
		pos.x=target2.position.x +totlW *3.46f;
		transform.position = pos;
		}
	}
}
