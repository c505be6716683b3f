// Does the engine's part: builds the scene, sends Start, Update and one round's physics messages.
using System;
using UnityEngine;
using UnityEngine.UI;

// Prefabs are created as ordinary objects and then removed from the scene list, so only their
// clones receive messages, match Find by name and count toward the final tag tally.
new GameObject ("DLight", typeof (Light)).GetComponent<Light> ().color.r = 1;
var button = new GameObject ("Button", typeof (Button), typeof (ButtonPressesColorChanger));
var ring = new GameObject ("Ring", typeof (EdgeCollider2D), typeof (CircleEdgeCollider2D), typeof (GameController), typeof (AudioSource)) { tag = "game" };
var game = ring.GetComponent<GameController> ();
game.tooth = new GameObject ("Tooth", typeof (Collider2D)) { tag = "teeth" };
game.coin = new GameObject ("Coin", typeof (Collider2D), typeof (MeshRenderer)) { tag = "coin" };
var sphere = new GameObject ("Sphere", typeof (Rigidbody2D), typeof (MeshRenderer), typeof (AudioSource), typeof (AudioSource), typeof (SphereController));
var controller = sphere.GetComponent<SphereController> ();
controller.psDestroy = controller.coinDestroy = new GameObject ("Particles", typeof (ParticleSystem));
// Destroy here only drops them from the scene list, so Instantiate can still copy them later.
foreach (var prefab in new[] { game.tooth, game.coin, controller.psDestroy }) { Component.Destroy (prefab); }
foreach (var message in new[] { "Start", "Update" }) {
	// ToArray takes a snapshot, so an object created during a message joins the scene without
	// breaking the loop but misses this round.
	foreach (var o in GameObject.scene.ToArray ()) { o.SendMessage (message); }
}
Time.time = 1;
sphere.SendMessage ("OnCollisionExit2D", new Collision2D ());
game.NewCoin ();
// Find returns the first scene object with that name; a missing one gives null and then a
// NullReferenceException.
sphere.SendMessage ("OnTriggerStay2D", GameObject.Find ("Coin(Clone)").GetComponent<Collider2D> ());
sphere.SendMessage ("OnTriggerStay2D", GameObject.Find ("Tooth(Clone)").GetComponent<Collider2D> ());
Console.WriteLine ($"pressed {button.GetComponent<Button> ().colors.pressedColor.r}, ring {ring.GetComponent<EdgeCollider2D> ().pointCount}, score {game.score}, teeth {GameObject.scene.FindAll (o => o.tag == "teeth").Count}, promo {game.IsInPromoMode ()}");
