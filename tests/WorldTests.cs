// The jobs of "map1_new" that run on their own: weather, the menu's settings in the game, the
// cameras and the driving world.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Enters map1_new from the menu with the chosen weather and options, then checks the lighting,
/// fog, skybox, camera effects and sound, camera placement and modes, and how the car reacts to
/// wheels, water, dirt, fences, boxes and its shadow. ToMap clicks through the given menu buttons
/// into the map. Restart comes between cases so each weather or option choice is read on a new
/// start. Run commands move objects and give them speed to set off triggers and collisions.
/// </summary>
public class WorldTests : Game
{
	[Fact]
	public void DayAndNightSetTheLight()
	{
		// Day without rain turns on the clear directional light, turns rain off and uses a white
		// sun, 0.45 grey ambient light and the sky01 skybox.
		ToMap("select_maps_but");
		Assert.True(Active("LIGHT_DIRECTIONAL_CLAER"));
		Assert.False(Active("RAIN_SYSTEM"));
		Assert.Equal(new Color(1, 1, 1), On<Light>("Sun_light").color);
		Assert.Equal(new Color(0.45f, 0.45f, 0.45f), RenderSettings.ambientLight);
		Assert.Equal("sky01", RenderSettings.skybox.name);

		// Restart so that night is chosen from a new start, not on top of day.
		Restart();
		ToMap("select_maps_but", "Menu_pogoda_NIGHT");
		Assert.Equal(new Color(0.1f, 0.1f, 0.1f), On<Light>("Sun_light2").color);
		// Night turns the sun to 50, 180, 0 degrees. The angles are rounded because Euler angles
		// come back with float error.
		Assert.Equal(new Vector3(50, 180, 0), Round(Find("Sun_light").transform.eulerAngles));
		Assert.Equal(new Color(0.1f, 0.1f, 0.1f), RenderSettings.ambientLight);
		// Night without rain has no fog.
		Assert.False(RenderSettings.fog);
		Assert.Equal("night", RenderSettings.skybox.name);
	}

	[Fact]
	public void RainBringsFogAndOvercastLight()
	{
		// Day rain gives fog from 10 to 50 units and a bluish sun, and turns Sun_light2 so that
		// its up axis points along world z.
		ToMap("select_maps_but", "Menu_pogoda_DAY", "Menu_pogode_rain");
		Assert.True(Active("RAIN_SYSTEM"));
		Assert.True(RenderSettings.fog);
		Assert.Equal((10f, 50f), (RenderSettings.fogStartDistance, RenderSettings.fogEndDistance));
		Assert.Equal(new Color(0.2f, 0.3f, 0.4f), On<Light>("Sun_light").color);
		Assert.Equal(new Vector3(0, 0, 1), Round(Find("Sun_light2").transform.up));

		Restart();
		ToMap("select_maps_but", "Menu_pogoda_NIGHT", "Menu_pogode_rain");
		Assert.True(Active("RAIN_SYSTEM"));
		Assert.Equal(new Color(0.05f, 0.1f, 0.15f), RenderSettings.fogColor);
		// Night rain moves the fog out to 50 to 150 units and uses one dark blue for both the fog
		// and Sun_light2.
		Assert.Equal((50f, 150f), (RenderSettings.fogStartDistance, RenderSettings.fogEndDistance));
		Assert.Equal(new Color(0.05f, 0.1f, 0.15f), On<Light>("Sun_light2").color);
		Assert.Equal("night", RenderSettings.skybox.name);
	}

	// Sound is switched the other way from the effects each time.
	[Fact]
	public void MenuSwitchesReachTheCameraEffectsAndSound()
	{
		// Across the two passes, the listener's enabled state follows the sound switch, and the
		// global volume is 0 with sound off and 1 with it on.
		foreach ((string press, string sound, bool effects) in new[] { ("plus", "minus", true), ("minus", "plus", false) })
		{
			Run("click options_but", "click Color_EFF_button_" + press, "click BLOOM_EFF_button_" + press, "click MUSIC_button_" + sound, "click back_menu_opt_but1");
			ToMap("select_maps_but");
			Assert.Equal(effects, On<ColorCorrectionCurves>("MainCamera").enabled);
			Assert.Equal(effects, On<FastBloom>("MainCamera").enabled);
			Assert.Equal(!effects, On<AudioListener>("MainCamera").enabled);
			Assert.Equal(effects ? 0 : 1, AudioListener.volume);
			// Restart so the next pass starts from a fresh menu state.
			Restart();
		}
	}

	[Fact]
	public void CameraFollowsItsCarFromBehindAndAbove()
	{
		ToMap("select_maps_but");
		// 300 frames let the follow camera settle. It should then sit 6 to 8 units behind the car
		// along z and 3 to 5 units above it.
		Run("frames 300");
		Vector3 camera = Find("MainCamera").transform.position, car = Find("UAZ_469_CAR").transform.position;
		Assert.InRange(car.z - camera.z, 6, 8);
		Assert.InRange(camera.y - car.y, 3, 5);
		// The pivot and the look-at point must be in the same place.
		Assert.Equal(Find("Camera_PIVOT_ENTITY").transform.position, Find("Cam_LOOKAT").transform.position);
	}

	[Fact]
	public void CameraButtonStepsThroughElevenPresets()
	{
		ToMap("select_maps_but");
		// Ten presses count the mode up from 0 to 10. Mode 10 sits about 16.5 units above the car,
		// and an eleventh press wraps back to 0, which gives eleven presets.
		for (int mode = 1; mode <= 10; mode++)
		{
			Run("click Camera_button");
			Assert.Equal(mode, MODE_CAMERA.CAMERA_MODE1);
		}
		Run("frames 300");
		Assert.InRange(Find("MainCamera").transform.position.y - Find("UAZ_469_CAR").transform.position.y, 15.5f, 17.5f);
		Run("click Camera_button");
		Assert.Equal(0, MODE_CAMERA.CAMERA_MODE1);
	}

	[Fact]
	public void KeyCStepsFollowOrbitAndStill()
	{
		ToMap("select_maps_but");
		SmoothFollow follow = On<SmoothFollow>("CamManager");
		MouseOrbit orbit = On<MouseOrbit>("CamManager");
		Assert.Equal((true, false), (follow.enabled, orbit.enabled));
		Assert.Equal("UAZ_469_CAR", orbit.target.name);
		// Follow starts at distance 10 with a height of one third of that.
		Assert.Equal((10f, 10f / 3), (follow.distance, follow.height));
		// Each C press moves follow, then orbit, then neither, and then back to follow.
		foreach ((bool following, bool orbiting) in new[] { (false, true), (false, false), (true, false) })
		{
			Run("key C");
			Assert.Equal((following, orbiting), (follow.enabled, orbit.enabled));
		}
	}

	[Fact]
	public void UnevenWheelsRollTheCar()
	{
		ToMap("select_maps_but");
		Rigidbody car = Find("UAZ_469_CAR").rigidbody;
		Run("frames 5");
		// Resting on level ground, the car has no spin.
		Assert.Equal(new Vector3(0, 0, 0), car.angularVelocity);
		// Moving the left wheel to a different height makes the car roll the positive way about z.
		Run("move WheelL -0.8 0.6 1.2");
		Assert.True(car.angularVelocity.z > 0);
	}

	[Fact]
	public void WaterSwapsSmokeForSprayWhileTheCarMoves()
	{
		ToMap("select_maps_but");
		// Entering the water sets Water_mode to 1 and hides both smoke emitters. The spray stays
		// off until the car moves.
		Run("move UAZ_469_CAR Water_triger");
		Assert.Equal(1, Water_triger.Water_mode);
		Assert.False(Active("Smoke_cars[0]") || Active("Smoke_cars[1]") || Active("Water_particles"));
		Run("speed UAZ_469_CAR 1 0 0", "frames 1");
		Assert.True(Active("Water_particles"));
		Vector3 spray = Find("Water_particles").transform.position, car = Find("UAZ_469_CAR").transform.position;
		// The spray follows the car in x and z but stays at height 1.5.
		Assert.Equal((car.x, 1.5f, car.z), (spray.x, spray.y, spray.z));
		// Lifting the car out of the trigger sets the mode back to 0 and brings the smoke back.
		Run("move UAZ_469_CAR 0 1 0");
		Assert.Equal(0, Water_triger.Water_mode);
		Assert.True(Active("Smoke_cars[0]") && Active("Smoke_cars[1]") && !Active("Water_particles"));
	}

	[Fact]
	public void DirtRaisesDirtModeWhileTheCarIsInside()
	{
		ToMap("select_maps_but");
		Run("move UAZ_469_CAR Dirt_collide");
		Assert.Equal(1, Dirt_collide.Dirt_mode);
		Run("move UAZ_469_CAR 0 1 0");
		Assert.Equal(0, Dirt_collide.Dirt_mode);
	}

	[Fact]
	public void FenceFallsOnlyToAFastHit()
	{
		ToMap("select_maps_but");
		GameObject fence = Find("distruction");
		// At speed 4 the fence gets no rigidbody, and at speed 5 it gets one of mass 1 with
		// interpolation, so the threshold lies between 4 and 5.
		Run("speed UAZ_469_CAR 4 0 0", "move UAZ_469_CAR distruction");
		Assert.Null(fence.rigidbody);
		// The car is moved away first so that the second hit is a new entry.
		Run("move UAZ_469_CAR 0 1 0", "speed UAZ_469_CAR 5 0 0", "move UAZ_469_CAR distruction");
		Assert.Equal(1, fence.rigidbody.mass);
		Assert.Equal(RigidbodyInterpolation.Interpolate, fence.rigidbody.interpolation);
	}

	[Fact]
	public void BoxWakesAtAFastHitAndTurnsKinematicAtASlowOne()
	{
		ToMap("select_maps_but");
		Rigidbody box = Find("DistructObject").rigidbody;
		// A hit at speed 5 leaves the box awake and not kinematic, and a later hit at speed 1
		// makes it kinematic.
		Run("speed UAZ_469_CAR 5 0 0", "move UAZ_469_CAR DistructObject");
		Assert.False(box.isKinematic || box.IsSleeping());
		Run("move UAZ_469_CAR 0 1 0", "speed UAZ_469_CAR 1 0 0", "move UAZ_469_CAR DistructObject");
		Assert.True(box.isKinematic);
	}

	[Fact]
	public void ShadowFollowsItsCarsPlaceAndYawOnTheGround()
	{
		ToMap("select_maps_but");
		Find("UAZ_469_CAR").transform.eulerAngles = new Vector3(0, 90, 30);
		// With the car at 10, 2, 5, the shadow takes its x and z, sits at -1.9 and keeps only the
		// 90 degree yaw, dropping the 30 degree roll.
		Run("move UAZ_469_CAR 10 2 5");
		Transform shadow = Find("shadows").transform;
		Assert.Equal(new Vector3(10, -1.9f, 5), shadow.position);
		Assert.Equal(90, shadow.eulerAngles.y, 1);
	}

	[Fact]
	public void ParticleTakesItsColour()
	{
		ToMap("select_maps_but");
		Material material = On<Renderer>("color_set").material;
		Assert.Equal("Mobile/Particles/VertexLit Blended", material.shader.name);
		// The particle's material uses the mobile vertex-lit blended shader with an emission
		// colour of 1, 0.5, 0.
		Assert.Equal(new Color(1, 0.5f, 0), material.GetColor("_EmisColor"));
	}

	/// <summary>
	/// Rounds each component to the nearest whole number, so 49.9999 becomes 50 and the vectors can
	/// be compared exactly.
	/// </summary>
	static Vector3 Round(Vector3 v)
	{
		return new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
	}
}
