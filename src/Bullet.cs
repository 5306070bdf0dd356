using UnityEngine;

/// <summary>
/// Flies from where it was made toward hitPoint, shifted by spreadX and spreadY, at speed; a
/// Target in its path is killed. It is destroyed when it hits something or has flown past its mark.
/// </summary>
public class Bullet : MonoBehaviour {

	public Weapon myWeapon;
	public Transform shotPoint;
	public Vector3 hitPoint;
	public float spreadX;
	public float spreadY;
	public float speed;

	private Vector3 direction;
	private float distanceLeft;

	public void ShootForce() {

		Vector3 path = hitPoint + new Vector3(spreadX, spreadY, 0) - transform.position;
		direction = path.normalized;
		distanceLeft = path.magnitude;
	}

	void Update() {

		float step = speed * Time.deltaTime;
		RaycastHit hit;

		if (Physics.Raycast(new Ray(transform.position, direction), out hit, step)) {

			Target target = hit.collider.GetComponent<Target>();
			if (target)
				target.KillTarget();
			Destroy(gameObject);
		} else {

			transform.position += direction * step;
			distanceLeft -= step;
			if (distanceLeft < 0)
				Destroy(gameObject);
		}
	}
}
