using UnityEngine;

/// <summary>
/// Moves the track back along z, toward the player, at moveSpeed units a second. A crash sets
/// moveSpeed to 0, which stops it.
/// </summary>
public class TrackManager : MonoBehaviour {
	
	public float moveSpeed;
	
	// Update is called once per frame
	void Update () {
		transform.position = transform.position + new Vector3 (0, 0, -moveSpeed * Time.deltaTime);
	}
}
