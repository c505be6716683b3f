/*
 * Keeps a score, a promo flag and the live tooth clones, which NewTeeth swaps for new clones at
 * random EdgeCollider2D points; each coroutine finishes on its first MoveNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour {
	public GameObject tooth, coin;
	public bool soundEnabled = true, promoMode;
	public int score;
	List<GameObject> teeth = new List<GameObject> ();

	public bool IsSoundEnabled () { return soundEnabled; }
	public bool IsInPromoMode () { return promoMode; }
	public int CountTeeth () { return teeth.Count + 1; }

	IEnumerator NewTeeth (int count) {
		foreach (GameObject t in teeth) { Destroy (t); }
		teeth.Clear ();
		Vector2[] points = GetComponent<EdgeCollider2D> ().points;
		for (int i = 0; i < count; i++) {
			// Range excludes its upper bound, so any point may be picked, repeats included; empty
			// points make the index throw.
			Vector2 p = points [Random.Range (0, points.Length)];
			teeth.Add (Instantiate (tooth, new Vector3 (transform.position.x + p.x, transform.position.y + p.y, 0), Quaternion.identity));
		}
		yield break;
	}

	public void addScore () { score++; }
	public void NewCoin () { Instantiate (coin, transform.position, Quaternion.identity); }

	IEnumerator PreGameOver () {
		promoMode = true;
		yield break;
	}
}
