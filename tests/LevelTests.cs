/*
 * Checks LevelManager's handout against frame counts: at 1/60 s per frame an interval of 0.5 s is
 * 30 frames, and 31 are run so the summed float time reaches it.
 */
using UnityEngine;
using Xunit;

public class LevelTests {

	[Fact]
	public void Level_hands_parked_elements_into_play_in_GAME_only () {
		Engine.Reset();
		// Made after its pool, the level updates last: an element handed out at GAMEOVER would show.
		GameElement[] pool = { ElementTests.Car() , ElementTests.Car() , ElementTests.Power() };
		LevelManager level = new GameObject().AddComponent<LevelManager>();
		level.pool = pool;
		level.points = new Vector3[] { new Vector3(-2f , 0f , 60f) , new Vector3(2f , 0f , 60f) };
		level.interval = 0.5f;
		level.speed = 30f;

		for(int frame = 0 ; frame < 31 ; frame++) Engine.Frame();
		Assert.Equal(new bool[] { true , false , false } , System.Array.ConvertAll(pool , element => element.isActive));
		Vector3 position = pool[0].transform.position;
		Assert.Equal(-2f , position.x);
		Engine.Frame();
		// Speed 30 moves the car 0.5 per frame.
		Assert.Equal(position.z - 0.5f , pool[0].transform.position.z , 4);

		for(int frame = 0 ; frame < 30 ; frame++) Engine.Frame();
		Assert.True(pool[1].isActive);
		Assert.Equal(2f , pool[1].transform.position.x);

		// Parking the first car makes it the first parked element again, so it goes out before the
		// power-up, at points[0] as the points cycle back.
		pool[0].transform.position = new Vector3(0f , 0f , LevelManager.disablerPoint - 1f);
		for(int frame = 0 ; frame < 30 ; frame++) Engine.Frame();
		Assert.True(pool[0].isActive);
		Assert.False(pool[2].isActive);
		Assert.Equal(-2f , pool[0].transform.position.x);

		level.levelstate = LevelManager.LevelStates.GAMEOVER;
		// At GAMEOVER no element is handed out and active ones park, frame after frame.
		for(int frame = 0 ; frame < 31 ; frame++) {
			Engine.Frame();
			Assert.DoesNotContain(pool , element => element.isActive);
		}
	}
}
