/*
 * Drives world props through fixed 0.02-second engine steps and checks what they visibly do:
 * waypoint routes, swinging props, timed flags, props that reset or get replaced after the dog
 * touches them, self-fading and blinking UI, and small props reacting to the dog or the selected
 * bike index.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Wildlife and crowd, respawning props, UI helpers and small props.</summary>
public class WorldTests : Scene
{
	/// <summary>The targets that the mover comes within reach of, in order.</summary>
	static IEnumerable<string> Visits(GameObject mover, float seconds, float reach, params GameObject[] targets)
	{
		// Records a target's name on coming within reach, unless it was the last one recorded, so
		// lingering near a target counts once but returning later counts again.
		List<string> visits = new List<string>();
		for (float t = 0f; t < seconds; t += 0.02f)
		{
			Engine.Step(0.02f);
			foreach (GameObject target in targets)
				if ((target.transform.position - mover.transform.position).magnitude < reach && visits.LastOrDefault() != target.name) visits.Add(target.name);
		}
		return visits;
	}

	[Fact]
	public void StagPeopleAndWanderersKeepToTheirRoutes()
	{
		GameObject stag = Go("Stag", -10f, -10f);
		stag.AddComponent<Animation>();
		Stag_Controller herd = stag.AddComponent<Stag_Controller>();
		herd.myTransform = stag.transform;
		GameObject[] corners = { Go("S"), Go("2", 15f, 0f), Go("3", 15f, 15f), Go("4", 0f, 15f) };
		(herd.starttarget, herd.target2, herd.target3, herd.target4) = (corners[0].transform, corners[1].transform, corners[2].transform, corners[3].transform);
		// The stag starts outside the square, reaches S, goes round corners 2, 3 and 4 and comes
		// back to S.
		Assert.Equal(new[] { "S", "2", "3", "4", "S", "2" }, Visits(stag, 30f, 3.1f, corners).Take(6));

		GameObject human = Go("Human1", 0f, 40f);
		Animator legs = human.AddComponent<Animator>();
		Walking_People pace = human.AddComponent<Walking_People>();
		GameObject[] ends = { Go("A", 0f, 40f), Go("B", 8f, 40f) };
		(pace.target1, pace.target2) = (ends[0].transform, ends[1].transform);
		// The walker starts on A, so A is recorded in the first frame, then it paces to B and
		// back.
		Assert.Equal(new[] { "A", "B", "A" }, Visits(human, 12f, 1.1f, ends).Take(3));
		Assert.True(legs.bools["IDleWalk"]);

		GameObject dog = Go("Wanderer", 0f, 80f);
		wanderingObject wander = dog.AddComponent<wanderingObject>();
		GameObject[] points = { Go("Start", 0f, 80f), Go("End", 0f, 88f) };
		(wander.startPoint, wander.endPoint, wander.speed) = (points[0].transform, points[1].transform, 4f);
		// At speed 4 the 8-unit leg takes 2 seconds, so 7 seconds give exactly four visits (at 0,
		// 2, 4 and 6 s), with no Take to hide a fifth.
		Assert.Equal(new[] { "Start", "End", "Start", "End" }, Visits(dog, 7f, 0.1f, points));
	}

	[Fact]
	public void MovingObjectsSwingFiveUnitsAndBack()
	{
		GameObject log = Go("Log");
		log.AddComponent<MovingObject>();
		GameObject garbage = Go("garbage");
		garbage.AddComponent<MovingObject>();
		Engine.Run(10.02f);
		// Each prop moves 5 units along its own axis (x for the log, z for the garbage) in about
		// 10 seconds, and is back at 0 after 10 more.
		Assert.Equal(5f, log.transform.position.x, 1);
		Assert.Equal(5f, garbage.transform.position.z, 1);
		Engine.Run(10f);
		Assert.Equal(0f, log.transform.position.x + garbage.transform.position.z, 1);
	}

	[Fact]
	public void AnimalRunsForTenSecondsAndTheDogIdlesAfterTheMission()
	{
		GameObject dog = Dog(0f, 5f);
		GameObject follow = Go("FollowPoint", 0f, 3f, "followPoint", dog);
		dog.AddComponent<GameOverDogMovemet>();
		GameObject deer = Go("Deer", 0f, 5f);
		Box(deer, 2f, true);
		deer.AddComponent<animal9>();
		Engine.Run(9.9f);
		// The run flag holds just under 10 seconds and is cleared just after.
		Assert.True(animal9.run);
		Engine.Run(0.2f);
		Assert.False(animal9.run);
		GuiController.missionComplete = true;
		Engine.Run(0.9f);
		// By 0.9 seconds after mission completion the follow point is detached but the dog is not
		// yet Idled; by 1.1 seconds it is.
		Assert.Null(follow.transform.parent);
		Assert.NotEqual("Idled", dog.GetComponent<Animation>().playing);
		Engine.Run(0.2f);
		Assert.Equal("Idled", dog.GetComponent<Animation>().playing);
	}

	[Fact]
	public void HitPropsComeBackWhereTheyStarted()
	{
		GameObject dog = Dog(0f, -5f);
		GameObject ball = Go("Ball", 0f, 3f);
		Box(ball);
		Rigidbody body = ball.AddComponent<Rigidbody>();
		body.velocity = new Vector3(1f, 0f, 0f);
		ball.AddComponent<ResetPosition_Script>();
		GameObject barrel = Go("Barrel", 0f, 10f);
		Box(barrel);
		barrel.AddComponent<LoadObject>();
		Engine.Step(0.02f);
		Put(dog, 0f, 3f);
		Engine.Step(0.02f);
		Assert.Equal(Vector3.zero, body.velocity);
		Put(dog, 0f, 10f);
		Engine.Step(0.02f);
		Put(dog, 0f, -5f);
		ball.transform.position = barrel.transform.position = new Vector3(20f, 0f, 20f);
		// With both props moved far off, 5.1 seconds later the ball is back at its start and a new
		// Barrel stands at the original spot.
		Engine.Run(5.1f);
		Assert.Equal(new Vector3(0f, 0f, 3f), ball.transform.position);
		Assert.False(barrel);
		Assert.Equal(new Vector3(0f, 0f, 10f), GameObject.Find("Barrel").transform.position);

		// A crate at the ball's start also counts as a hit, and the ball again returns after about
		// 5 seconds.
		Go("Crate", 0f, 3f, "Box9").AddComponent<BoxCollider>();
		Engine.Step(0.02f);
		Put(ball, 0f, -3f);
		Engine.Run(5.1f);
		Assert.Equal(new Vector3(0f, 0f, 3f), ball.transform.position);
	}

	[Fact]
	public void BarrelIsReplacedSevenSecondsAfterTheDogAndTheCopyWorksAgain()
	{
		GameObject dog = Dog(0f, -5f);
		GameObject keg = Go("Keg");
		Box(keg, 1f, true);
		keg.AddComponent<InstantiateBarrel>();
		for (int round = 0; round < 2; round++)
		{
			dog.transform.position = Vector3.zero;
			// The keg survives 6.9 seconds with the dog on it and is gone by 7.1 seconds.
			Engine.Run(6.9f);
			Assert.Same(keg, GameObject.Find("Keg"));
			Engine.Run(0.2f);
			Assert.False(keg);
			// Looking the replacement up by name lets the second round check that the copy is
			// replaced in turn.
			keg = GameObject.Find("Keg");
			Put(dog, 0f, -5f);
			Engine.Step(0.02f);
		}
	}

	[Fact]
	public void UiHelpersFadeHideAndBlink()
	{
		GameObject panel = Go("Panel", active: false);
		Image image = panel.AddComponent<Image>();
		panel.AddComponent<PanelFadeOut>();
		GameObject weaponText = Go("WeaponText", active: false);
		weaponText.AddComponent<WeaponTextDisable>();
		GameObject star = Go("Star");
		star.AddComponent<blinging>();
		for (int shown = 0; shown < 2; shown++)
		{
			panel.SetActive(true);
			// Enabling the panel sets its alpha back to 0 each time, even after it was set to 1.
			Assert.Equal(0f, image.alpha);
			image.alpha = 1f;
			panel.SetActive(false);
			weaponText.SetActive(true);
			Engine.Run(3.9f);
			Assert.True(weaponText.activeSelf);
			Engine.Run(0.2f);
			Assert.False(weaponText.activeSelf);
		}
		List<bool> blinks = new List<bool>();
		for (int frame = 0; frame < 100; frame++) { Engine.Step(0.02f); blinks.Add(star.activeSelf); }
		Assert.Contains(false, blinks);
		// After skipping the first visible run and then the hidden run, a visible frame must
		// remain, so the star comes back on.
		Assert.Contains(true, blinks.SkipWhile(b => b).SkipWhile(b => !b));
		Assert.False(new GraphicIgnoreRaycast().IsRaycastLocationValid(new Vector2(1f, 1f), null));
	}

	[Fact]
	public void SmallPropsReactToTheDog()
	{
		PlayerSelection_Script.BIKEIndex = 1;
		GameObject dog = Dog();
		Go("arrowLookPosition", 10f, 0f);
		GameObject arrow = Go("Arrow");
		arrow.AddComponent<arrowLookAt>();
		Renderer skin = Go("Skin").AddComponent<Renderer>();
		selectedDog chosen = skin.gameObject.AddComponent<selectedDog>();
		(chosen.wolf1, chosen.wolf2, chosen.wolf3) = (new Material(), new Material(), new Material());
		GameObject boat = Go("Boat");
		Box(boat, 2f, true);
		boatStop inside = boat.AddComponent<boatStop>();
		boat.AddComponent<collisionenter>();
		GameObject parent = Go("CoinMessage", active: false);
		des[] coins = { Go("Coin").AddComponent<des>(), Go("Coin").AddComponent<des>() };
		foreach (des coin in coins) (coin.messageParentDeath, coin.coinMessageTextDeath) = (parent, parent.AddComponent<TextMesh>());
		Engine.Run(1.02f);
		// The arrow at the origin faces the point at x 10, a yaw of 90 degrees, and bike index 1
		// selects the second material.
		Assert.Equal(90f, arrow.transform.eulerAngles.y, 1);
		Assert.Same(chosen.wolf2, skin.material);
		Assert.Equal(4.5f, inside.counter, 1);
		Assert.True(score.doublescore);
		Assert.Equal("+ 10", coins[0].coinMessageTextDeath.text);
		Assert.Equal(10, GamePlayController.collectedCoinsCounts);
		Assert.False(coins[0] || coins[1]);
	}
}
