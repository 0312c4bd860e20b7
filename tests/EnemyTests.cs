/*
 * Checks enemy spawning and movement scene by scene. Each test loads a scene by its index, may
 * turn a spawner, and runs seconds of game time. It then counts the active enemy components,
 * measures positions and headings, or reads the game state, the HUD objects and the captured log.
 * A later Load in the same test starts from an empty object list, because a scene load drops the
 * old scene's objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : Play
{
	[Fact]
	public void ShootersSpawnInBatchesUpToTheTarget()
	{
		Load(16);
		Named("shootergenerator").transform.eulerAngles = new Vector3(0, 90, 0);
		Run(19);
		Assert.Equal(6, All<shooter_enemy_AI>().Length);
		// Each spawned shooter is expected to take the generator's 90-degree heading.
		Assert.All(All<shooter_enemy_AI>(), s => Assert.Equal(90f, s.transform.eulerAngles.y, 0.01f));
		// The count is six at 19 s, still six at 24 s and seven at 25 s, so the next batch is
		// expected in that last second.
		Run(5);
		Assert.Equal(6, All<shooter_enemy_AI>().Length);
		Run(1);
		Assert.Equal(7, All<shooter_enemy_AI>().Length);
		Load(3);
		// The level-16 shooters went with the old scene; level 3 is expected to hold three after
		// 30 s.
		Run(30);
		Assert.Equal(3, All<shooter_enemy_AI>().Length);
	}

	[Fact]
	public void LevelTwoEndsWhenAllPointsFill()
	{
		Load(2);
		Run(11);
		Assert.Equal(GameManager.MainStates.GAME, State);
		Run(2);
		Assert.Equal(GameManager.MainStates.GAMEOVERFILL, State);
		Assert.True(Gui.FillgameOverObj.activeSelf);
	}

	[Fact]
	public void BombersComeAndOneReachingTheCityEndsTheGame()
	{
		Load(3);
		Named("bombergenerator").transform.eulerAngles = new Vector3(0, 90, 0);
		Run(9.5);
		Assert.True(Gui.watchbomber.activeSelf);
		Assert.InRange((All<movment>().Single().transform.position - Named("point1").transform.position).magnitude, 0, 1.5);
		// Spawned facing the generator's 90 degrees, it turns toward its route at 135.
		Assert.InRange(All<movment>().Single().transform.eulerAngles.y, 90, 130);
		Run(33);
		Assert.True(Gui.Bomb.activeSelf);
		Assert.Equal(GameManager.MainStates.GAME, State);
		Run(3.5);
		Assert.Equal(GameManager.MainStates.GAMEOVERBBOMBER, State);
		Assert.True(Gui.BombergameOverObj.activeSelf);
		// PlayOneShot logs each sound as one "sound <clip>" line, so this requires the explosion
		// clip to have played exactly once.
		Assert.Single(log.ToString().Split('\n'), line => line.Trim() == "sound explosion");
	}

	[Fact]
	public void BomberSceneSendsOneOnLevelFourTwoOnSevenElseNoEnd()
	{
		// Each pair is a scene index and the count its bomberScene1 is expected to reach after 40
		// s of play.
		foreach ((int level, int bombers) in new[] { (4, 1), (7, 2), (3, 3) })
		{
			Load(level);
			Named("bomberScene1").transform.eulerAngles = new Vector3(0, 90, 0);
			Run(12.1);
			// All keeps scene order and new objects are appended, so Last is the most recently
			// spawned active bomber.
			Assert.InRange(All<movment>().Last().transform.eulerAngles.y, 90, 100);
			Run(27.9);
			Assert.Equal(bombers, All<bomberScene1>().Single().genrated);
		}
	}

	[Fact]
	public void BomberPassingTheTriggerCallsGameOver()
	{
		Load(3);
		Run(20);
		// Text.text stays null until something writes it, so null means the game-over coin count
		// has not been set yet.
		Assert.Null(Gui.GameOvercoins.text);
		Run(6);
		Assert.Equal("100", Gui.GameOvercoins.text);
		Assert.Contains("wich", log.ToString());
	}

	[Fact]
	public void HelicopterDropsItsTroopersWithTheirAlert()
	{
		Load(13);
		Run(8);
		Assert.True(HeliMovement.Instance.GenT);
		Assert.Empty(All<trooperAlert>());
		Run(2);
		Assert.Single(All<trooperAlert>());
		Assert.True(Gui.TrooperAlert.activeSelf);
		Run(20);
		Assert.Single(All<trooperAlert>());
		Quaternion rotor = Named("rotor").transform.rotation;
		// 0.02 s is a little over the 1/60 s that a frame adds to Time.time at normal scale, so
		// the rotor is expected to have turned.
		Run(0.02);
		Assert.NotEqual(rotor, Named("rotor").transform.rotation);
		Load(16);
		Run(30);
		Assert.True(All<trooperAlert>().Length > 3);
	}

	[Fact]
	public void TrucksDriveUnloadAndDriveOn()
	{
		Load(3);
		Transform truck = Named("Truck1").transform, unload = Named("Truck1 c").transform;
		Run(9.5);
		Assert.InRange((truck.position - unload.position).magnitude, 0, 1.5);
		// truck1 is expected to be set while the truck waits at its unload point and cleared once
		// it drives on.
		Assert.True(bombergenerator.Instance.truck1);
		Run(11);
		Assert.False(bombergenerator.Instance.truck1);
		Assert.True((truck.position - unload.position).magnitude > 5);
	}

	[Fact]
	public void ShotDriversStopTheirTruckOnTenAndTheirCarOnTwelve()
	{
		Load(10);
		Transform truck = Named("Truck1").transform;
		ShootAt(Part("driver", "driver"));
		Vector3 stopped = truck.position;
		Run(5.2);
		// The check is exact equality, so the truck must not move at all in the 5.2 s after its
		// driver is shot.
		Assert.Equal(stopped, truck.position);
		Assert.True(bombergenerator.Instance.truck1 && bombergenerator.Instance.Truck1pos == truck);
		Run(3);
		Assert.Contains(All<movment>(), b => (b.transform.position - stopped).magnitude < 2);
		Load(12);
		// In scene 12 the object named Truck1 carries the TruckMovement of the car.
		GameObject car = Named("Truck1");
		ShootAt(Part("driver", "driver"));
		Assert.Equal(0, car.GetComponent<TruckMovement>().speed);
		Assert.False(car.GetComponent<TruckMovement>().pA || car.GetComponent<TruckMovement>().pB);
	}
}
