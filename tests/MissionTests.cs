/*
 * Plays the mission scripts with the dog in built scenes: the sniffing trail and the thief's run,
 * the sniffed car, following the alpha, killing the goat, meeting the wolf, rescuing the survivor
 * and switching scene. Each test advances time with Engine.Run or Engine.Step. It then reads the
 * GuiController flags, animation names, tags and active states that the scripts set.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>Sniffing and chase, follow the alpha, goat hunt, meeting the wolf, rescue, scene switch.</summary>
public class MissionTests : Scene
{
	[Fact]
	public void SniffingSetsTheEnemyOffAndItRunsToItsDestination()
	{
		PlayerSelection_Script.BIKEIndex = 2;
		GameObject dog = Dog();
		GameObject trail = Go("Trail");
		Box(trail, 2f, true);
		// Three sounds start disabled. By 1.2 s the third is on while the first is still off, and
		// by the end the second is on.
		AudioSource[] sounds = { trail.AddComponent<AudioSource>(), trail.AddComponent<AudioSource>(), trail.AddComponent<AudioSource>() };
		foreach (AudioSource sound in sounds) sound.enabled = false;
		trail.AddComponent<SniffingDetection>();
		GameObject enemy = Go("Thief", 0f, 40f, "Enemy");
		enemy.AddComponent<Animation>();
		enemy.AddComponent<NavMeshAgent>();
		enemy.AddComponent<EnemyAI>().enabled = false;
		destinationPoint flee = enemy.AddComponent<destinationPoint>();
		flee.destination = Go("Den", 10f, 5f);
		flee.speed = 10f;
		Engine.Run(1.2f);
		Assert.True(sounds[2].enabled && !sounds[0].enabled);
		// The thief is held until some time between 8.8 and 9.0 s. Then its EnemyAI and the
		// sniffing timer are on, the dog barks, and the thief has a kinematic Rigidbody without
		// gravity, which this test does not add.
		Engine.Run(7.6f);
		Assert.False(enemy.GetComponent<EnemyAI>().enabled || SniffingDetection.timerStart);
		Engine.Run(0.2f);
		Rigidbody body = enemy.GetComponent<Rigidbody>();
		Assert.True(enemy.GetComponent<EnemyAI>().enabled && SniffingDetection.timerStart && body.isKinematic && !body.useGravity);
		Assert.Equal("Barking", dog.GetComponent<Animation>().playing);
		// 2.6 s later the trail is destroyed, which Unity's bool conversion reads as false. The
		// thief, sent towards the den at speed 10, is then below z 30.
		Engine.Run(2.6f);
		Assert.False(trail);
		Assert.True(sounds[1].enabled && enemy.transform.position.z < 30f);

		GuiController.findkutta = true;
		// With findkutta set, the thief is put 4 units up at z 10. One step stops its AI and agent
		// and drops it to height 0, and 2 s later it runs and the game is over.
		enemy.transform.position = new Vector3(0f, 4f, 10f);
		Engine.Step(0.02f);
		Assert.False(enemy.GetComponent<EnemyAI>().enabled || enemy.GetComponent<NavMeshAgent>().enabled);
		Assert.Equal(0f, enemy.transform.position.y, 1);
		Engine.Run(2f);
		Assert.Equal("run", enemy.GetComponent<Animation>().playing);
		Assert.True(GuiController.gameOver);
	}

	[Fact]
	public void SniffingPlaysOneAnimation()
	{
		GameObject dog = Dog();
		GameObject trail = Go("Trail");
		Box(trail, 2f, true);
		trail.AddComponent<AudioSource>();
		trail.AddComponent<SniffingDetection>();
		// After 9 s the dog's animation name must stay the same over twenty more steps.
		Engine.Run(9f);
		string sniff = dog.GetComponent<Animation>().playing;
		for (int i = 0; i < 20; i++)
		{
			Engine.Step(0.02f);
			Assert.Equal(sniff, dog.GetComponent<Animation>().playing);
		}
	}

	[Fact]
	public void SniffingTheCarBarksOnce()
	{
		GameObject dog = Dog();
		GameObject car = Go("Car");
		Box(car, 2f, true);
		AudioSource bark = car.AddComponent<AudioSource>();
		car.AddComponent<SniffingCar>();
		// There is no bark by 6.6 s, one bark by 8.6 s, and the dog plays Barking.
		Engine.Run(6.6f);
		Assert.Equal(0, bark.plays);
		Engine.Run(2f);
		Assert.Equal(1, bark.plays);
		Assert.Equal("Barking", dog.GetComponent<Animation>().playing);
	}

	[Fact]
	public void AlphaLeadsThroughItsTargetsWarnsAStrayAndABarkAtTheEndCompletes()
	{
		GameObject dog = Dog(0f, 25f);
		GameObject alpha = Go("Alpha");
		alpha.AddComponent<Animation>();
		ShonaAlpha_walking walk = alpha.AddComponent<ShonaAlpha_walking>();
		walk.target1 = Go("T1", 0f, 10f);
		walk.target2 = Go("T2", 10f, 10f);
		walk.target3 = Go("T3", 10f, 0f);
		walk.target4 = Go("T4", 20f, 0f);
		walk.textMsg = Go("Message");
		Text message = walk.textMsg.AddComponent<Text>();
		GuiController.findkutta = true;
		Engine.Run(0.1f);
		Assert.Equal("You must follow the Alpha...", message.text);
		// Put at z 40, the dog ends the game. Later, standing at the last target's coordinates, it
		// sees the alpha idle with the attack prompt after 15 s. Setting attack.isAttack then
		// completes the mission, even though gameOver is already set.
		Put(dog, 0f, 40f);
		Engine.Step(0.02f);
		Assert.True(GuiController.gameOver);

		Put(dog, 20f, 0f);
		Engine.Run(15f);
		Assert.Equal("Idled", alpha.GetComponent<Animation>().playing);
		Assert.Equal("Press attack button", message.text);
		Assert.False(GuiController.missionComplete);
		attack.isAttack = true;
		Engine.Step(0.02f);
		Assert.True(GuiController.missionComplete);
	}

	[Fact]
	public void JumpOnTheGoatKillsItAndWalkingInDoesNot()
	{
		GameObject dog = Dog();
		GameObject goat = Go("Goat", 0f, 0.5f);
		goat.AddComponent<Animation>();
		AudioSource cry = goat.AddComponent<AudioSource>();
		cry.enabled = false;
		Box(goat, 2f, true);
		goat.AddComponent<GoatKilled>();
		// Standing inside the goat's trigger for 0.5 s does not kill it. A Jump followed by a step
		// does, playing death on the goat and Eating on the dog.
		Engine.Run(0.5f);
		Assert.False(GuiController.missionComplete || cry.enabled);
		dog.GetComponent<playerBIKEControl>().Jump();
		Engine.Step(0.02f);
		Assert.True(GuiController.missionComplete && cry.enabled);
		Assert.Equal(("death", "Eating"), (goat.GetComponent<Animation>().playing, dog.GetComponent<Animation>().playing));
	}

	[Theory, InlineData(false), InlineData(true)]
	public void WolfStopsForTheDogAndBothWalkToTheHeart(bool gameOver)
	{
		GameObject dog = Dog(0f, -10f);
		GameObject wolf = Go("WolfOmega", 0f, 12f);
		wolf.AddComponent<Animation>();
		wolf.AddComponent<Rigidbody>().isKinematic = true;
		omegaWalking roam = wolf.AddComponent<omegaWalking>();
		roam.target1 = Go("West", -10f, 12f).transform;
		roam.target2 = Go("East", 10f, 12f).transform;
		GameObject boundry = Go("Boundry", 0f, 0f, "boundry");
		Box(boundry, 4f, true);
		FedInFedOut meet = boundry.AddComponent<FedInFedOut>();
		meet.fedInOut = Go("FedPanel", active: false);
		meet.jumpbutton = Go("Jump");
		meet.joystick = Go("Joystick");
		meet.destinationHeart = Go("Heart", 0f, 25f, active: false);
		// Between its West and East targets the wolf heads west first, and is past x -1 within 1
		// s.
		Engine.Run(1f);
		Assert.True(wolf.transform.position.x < -1f);
		Assert.Equal("Walk", wolf.GetComponent<Animation>().playing);

		// Setting the dog at the origin, inside the boundary trigger, stops the roaming, hides the
		// joystick and jump button, and rests the wolf. Within 2 s the dog is past z 4 and the
		// fedInOut panel shows.
		dog.transform.position = Vector3.zero;
		Engine.Step(0.02f);
		Assert.False(roam.enabled || meet.joystick.activeSelf || meet.jumpbutton.activeSelf);
		Assert.Equal("Rest", wolf.GetComponent<Animation>().playing);
		Engine.Run(2f);
		Assert.True(dog.transform.position.z > 4f && meet.fedInOut.activeSelf);
		// The test runs once without and once with game over. Only without it, after 10 s, does
		// the mission complete and the heart show. Then FedInFedOut is disabled, the wolf is no
		// longer kinematic and both animals idle.
		GuiController.gameOver = gameOver;
		Engine.Run(10f);
		Assert.Equal(!gameOver, GuiController.missionComplete && meet.destinationHeart.activeSelf);
		if (gameOver) return;
		Assert.False(meet.enabled || wolf.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(("Idled", "Idled"), (dog.GetComponent<Animation>().playing, wolf.GetComponent<Animation>().playing));
	}

	[Fact]
	public void StayingBySurvivorRescuesItAndTheArrowAims()
	{
		GameObject dog = Dog();
		GameObject man = Go("Survivor", 0f, 1f, "servivor");
		Box(man, 2f, true);
		man.AddComponent<AudioSource>();
		HelpHim help = man.AddComponent<HelpHim>();
		help.lightss = Go("Light");
		GameObject arrow = Go("Arrow", 10f, 1f);
		arrow.AddComponent<PlayerArrowLookAt>();
		Engine.Run(10f);
		// A single step out at z -5, after 10 s inside the trigger, resets the counter to 0.
		Put(dog, 0f, -5f);
		Engine.Step(0.02f);
		Assert.Equal(0f, help.counter);
		dog.transform.position = Vector3.zero;
		// Back inside, the rescue lands between 11 and 11.4 s. The tag turns served, and the
		// sound, collider and light go off. Within 1.5 s the survivor stands at x -1 facing 180,
		// and the arrow's yaw of 270 points it along -x.
		Engine.Run(11f);
		Assert.Equal("servivor", man.tag);
		Engine.Run(0.4f);
		Assert.Equal("served", man.tag);
		Assert.False(man.GetComponent<AudioSource>().enabled || man.GetComponent<BoxCollider>().enabled || help.lightss.activeSelf);
		Engine.Run(1.5f);
		Assert.Equal(-1f, man.transform.position.x, 2);
		Assert.Equal(180f, man.transform.eulerAngles.y, 1);
		Assert.Equal(270f, arrow.transform.eulerAngles.y, 0);
	}

	[Fact]
	public void SwitchingSceneLightsUpAndMovesTheDogOn()
	{
		GameObject dog = Dog();
		GameObject omega = Go("Omega");
		GameObject trigger = Go("Switch", 0f, 10f);
		Box(trigger, 2f, true);
		SwitchingScene switching = trigger.AddComponent<SwitchingScene>();
		switching.direcctionLight = Go("Light");
		switching.omega = omega;
		switching.secondPosition = Go("Second", 50f, 50f);
		// The light stays off until findkutta is set. Within 0.3 s it is on and the flag is
		// cleared. Putting the dog in the trigger moves it to (50, 0, 50), tags the omega Enemy
		// and deactivates the trigger.
		Engine.Step(0.02f);
		Assert.False(switching.direcctionLight.activeSelf);
		GuiController.findkutta = true;
		Engine.Run(0.3f);
		Assert.True(switching.direcctionLight.activeSelf);
		Assert.False(GuiController.findkutta);
		Put(dog, 0f, 10f);
		Engine.Step(0.02f);
		Assert.Equal(new Vector3(50f, 0f, 50f), dog.transform.position);
		Assert.Equal("Enemy", omega.tag);
		Assert.False(trigger.activeSelf);
	}
}
