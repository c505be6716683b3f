/*
 * Launches the ball at speed 1.5 in a random 2D direction and reports its contacts to the
 * GameController found by the "game" tag. Bounces ask for new teeth, "teeth" triggers end the
 * game, and "coin" triggers score. In promo mode, triggers are ignored and bounces add no teeth.
 */
using UnityEngine;

public class SphereController : MonoBehaviour {
	private GameController game;
	public GameObject psDestroy;
	public GameObject coinDestroy;
	/// <summary>
	/// Time of the last handled bounce.
	/// </summary>
	float time;

	void Start () {
		game = GameObject.FindGameObjectWithTag ("game").GetComponent<GameController>();

		Vector3 randomDirection = Random.onUnitSphere;
		Vector2 direction = new Vector2 (randomDirection.x, randomDirection.y);
		// The z part of the sphere point is dropped, so the vector is renormalized to keep the
		// speed at exactly 1.5.
		direction.Normalize ();
		GetComponent<Rigidbody2D> ().velocity = 1.5f * direction;
	}
	
	void GameOver() {
		if (game.IsSoundEnabled()) { game.GetComponents<AudioSource> () [0].Play (); }
		GameObject ParticleEffect = Instantiate (psDestroy, transform.position, Quaternion.identity);
		ParticleEffect.transform.localScale = new Vector3 (0.2f, 0.2f, 0.2f);
		ParticleEffect.GetComponent<ParticleSystem> ().startColor = GetComponent<MeshRenderer>().material.color;
		// These coroutines run on the controller because this object is destroyed below, which
		// would stop coroutines started on it.
		game.StartCoroutine ("NewTeeth", 0);
		game.StartCoroutine ("PreGameOver");
		Destroy (ParticleEffect, 2.0f);
		Destroy(gameObject);
	}

	void OnCollisionExit2D(Collision2D col) {
		// Ignores bounces that come within 0.1 seconds of the last one.
		if (Time.time - time < 0.1) { return; }
		if (game.IsSoundEnabled()) { GetComponents<AudioSource> () [0].Play (); }
		if (!game.IsInPromoMode()) { game.StartCoroutine ("NewTeeth", game.CountTeeth()); }
		time = Time.time;
	}

	void OnTriggerStay2D (Collider2D other) {
		if (game.IsInPromoMode()) { return; }
		// Teeth are checked before coins, so touching teeth takes priority.
		if (other.gameObject.tag == "teeth") {
			GameOver ();
			return;
		}
		if (other.gameObject.tag == "coin") {
			if (game.IsSoundEnabled()) { GetComponents<AudioSource> () [1].Play (); }
			GameObject ParticleEffect = Instantiate (coinDestroy, other.transform.position, Quaternion.identity);
			ParticleEffect.GetComponent<ParticleSystem> ().startColor = other.GetComponentInChildren<MeshRenderer>().material.color;
			ParticleEffect.transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
			Destroy (ParticleEffect, 2.0f);
			Destroy (other.gameObject);
			game.addScore();
			game.NewCoin();
			return;
		}
	}
}
