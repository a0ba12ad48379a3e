using UnityEngine;

public class gmLoader : MonoBehaviour {
	public GameObject gameManager;

	GameObject _gm;
	// Use this for initialization
	void Start () {
		//if there is no gameObject with this tag
		//make one
		_gm = GameObject.FindGameObjectWithTag ("gm");
		// Only one manager is created, the first time no object tagged gm exists.
		if( !_gm ){
			Instantiate(gameManager, gameManager.transform.position, Quaternion.identity);
		}
		
		//destroy this script
		Destroy(this.gameObject);
	}
}
