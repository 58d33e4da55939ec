/*
 * Checks the pooled cars and power-ups one at a time: each test builds an element by hand, steps
 * Engine.Frame and compares position, wheel angles and visual flags with worked values. The
 * constructor resets the static Engine state and adds a LevelManager, whose Awake sets
 * LevelManager.Instance, with levelstate at GAME, the enum's first value. Tests run one after
 * another because this state is static.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ElementTests {

	LevelManager level;

	public ElementTests () {
		Engine.Reset();
		level = new GameObject().AddComponent<LevelManager>();
	}

	internal static Enemy Car () {
		GameObject body = new GameObject();
		Enemy car = body.AddComponent<Enemy>();
		car.controller = body.AddComponent<CharacterController>();
		car.F_Wheels = new GameObject[] { new GameObject() , new GameObject() };
		// Y puts the wheel spin on localEulerAngles.y, which the first test checks.
		car.wheelDirection = Enemy.WheelRotator.Y;
		return car;
	}

	internal static PowerUp Power () {
		GameObject body = new GameObject();
		PowerUp power = body.AddComponent<PowerUp>();
		power.controller = body.AddComponent<CharacterController>();
		power.system = body.AddComponent<ParticleSystem>();
		power.trail = body.AddComponent<TrailRenderer>();
		return power;
	}

	[Fact]
	public void Car_drives_toward_the_player_turning_its_wheels_and_parks_behind_the_disabler_point () {
		Enemy car = Car();
		// The first frame runs Start, after which a fresh car is expected inactive and parked at
		// (-100, 0, 0).
		Engine.Frame();
		Assert.False(car.isActive);
		Assert.Equal(new Vector3(-100f , 0f , 0f) , car.transform.position);

		car.SetSpeed(20f);
		car.Activate(new Vector3(0f , 0f , 50f));
		Engine.Frame();
		// At 1/60 s per frame and speed 20 the car moves 0.3333 toward the player, from 50 to
		// about 49.6667.
		Assert.Equal(50f - 20f / 60f , car.transform.position.z , 4);
		Assert.Equal(0f , car.transform.position.y);
		foreach(GameObject wheel in car.F_Wheels) {
			Assert.Equal(0f , wheel.transform.localEulerAngles.x);
			// Each frame adds 1000/60, about 16.667 degrees, about y only.
			Assert.Equal(1000f / 60f , wheel.transform.localEulerAngles.y , 3);
			Assert.Equal(0f , wheel.transform.localEulerAngles.z);
		}

		// A z of -11, one past the disabler point, makes the next Update park the car.
		car.transform.position = new Vector3(0f , 0f , LevelManager.disablerPoint - 1f);
		Engine.Frame();
		Assert.False(car.isActive);
		Assert.Equal(new Vector3(-100f , 0f , 0f) , car.transform.position);
	}

	[Fact]
	public void Car_wheels_stay_in_skid_activate_restores_wheel_acceleration_and_gameover_parks () {
		Enemy car = Car();
		Engine.Frame();
		level.levelmode = LevelManager.LevelMode.SKID;
		car.wheelAcceleration = 3f;
		// Activate is expected to put wheelAcceleration back to 10, even in SKID mode.
		car.Activate(new Vector3(0f , 0f , 50f));
		Assert.Equal(10f , car.wheelAcceleration);
		Engine.Frame();
		Assert.Equal(0f , car.F_Wheels[0].transform.localEulerAngles.y);

		level.levelstate = LevelManager.LevelStates.GAMEOVER;
		Engine.Frame();
		Assert.False(car.isActive);
		Assert.Equal(new Vector3(-100f , 0f , 0f) , car.transform.position);
	}

	[Fact]
	public void Power_up_drives_with_emission_and_trail_on_and_parks_with_both_off () {
		PowerUp power = Power();
		Engine.Frame();
		Assert.False(power.system.enableEmission);

		power.SetSpeed(30f);
		power.Activate(new Vector3(0f , 0f , 50f));
		Engine.Frame();
		Assert.True(power.system.enableEmission);
		Assert.True(power.trail.enabled);
		// Speed 30 at 1/60 s per frame is 0.5 per frame, so z goes from 50 to 49.5.
		Assert.Equal(49.5f , power.transform.position.z , 4);

		power.transform.position = new Vector3(0f , 0f , LevelManager.disablerPoint - 1f);
		Engine.Frame();
		Assert.False(power.isActive);
		Assert.False(power.system.enableEmission);
		Assert.False(power.trail.enabled);
		// Power-ups are expected to park at x -120, apart from cars at -100.
		Assert.Equal(new Vector3(-120f , 0f , 0f) , power.transform.position);
	}
}
