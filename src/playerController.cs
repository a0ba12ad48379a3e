using UnityEngine;

public class playerController : MonoBehaviour {
	public float jumpSpeed = 10;
	bool lost;

	// Update is called once per frame
	void Update () {
		// Below y -55, where the camera stops following, the player is lost, once.
		if (transform.position.y < -55f && !lost) {
			lost = true;
			GameObject.FindGameObjectWithTag("gm").GetComponent<gm>().pause();
			GameObject.Find("_UI").GetComponent<uiJump>().displayLose();
		}
	}

	public void jump(){
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, jumpSpeed, 0);
	}
}
