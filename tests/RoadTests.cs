/*
 * Checks the road chain with three segments of length 10 under a LevelManager in GAME. Gapless
 * walks attacher links from a head, expecting each segment active and shown, 10 behind the one
 * before, three in all.
 */
using UnityEngine;
using Xunit;

public class RoadTests {

	RoadElement[] segments = new RoadElement[3];

	public RoadTests () {
		Engine.Reset();
		new GameObject().AddComponent<LevelManager>();
		for(int i = 0 ; i < segments.Length ; i++) {
			GameObject body = new GameObject();
			segments[i] = body.AddComponent<RoadElement>();
			segments[i].mesh = body.AddComponent<MeshRenderer>();
			segments[i].road_space_constant = 10f;
		}
	}

	static void Gapless (RoadElement head) {
		int count = 0;
		for(RoadElement segment = head ; segment ; segment = segment.attacher , count++) {
			Assert.True(segment.isActive && segment.mesh.enabled);
			if(segment.attacher) Assert.Equal(segment.transform.position.z - 10f , segment.attacher.transform.position.z , 3);
		}
		Assert.Equal(3 , count);
	}

	[Fact]
	public void Road_moves_its_head_keeps_the_chain_gapless_and_reuses_the_last_segment_at_the_front () {
		new GameObject().AddComponent<RoadController>().segments = segments;
		for(int frame = 0 ; frame < 30 ; frame++) Engine.Frame();
		// 30 frames at 20/60 per frame move the head from z 0 to -10.
		Assert.Equal(-RoadController.roadspeed / 2f , segments[0].transform.position.z , 3);
		Gapless(segments[0]);

		// Near frame 60 the last segment, 20 behind the head, passes -40 and comes back in front
		// as head.
		for(int frame = 0 ; frame < 40 ; frame++) Engine.Frame();
		Assert.Null(segments[2].attached);
		Assert.Same(segments[0] , segments[2].attacher);
		Gapless(segments[2]);
	}

	[Fact]
	public void Deactivate_parks_the_segment_turns_its_mesh_off_and_unlinks_it_and_reuse_shows_it_again () {
		segments[0].Activate(new Vector3(0f , 0f , 0f) , segments[1]);
		segments[1].Activate(segments[0] , null);
		segments[1].Deactivate();
		Assert.Null(segments[0].attacher);
		Assert.Null(segments[1].attached);
		Assert.False(segments[1].isActive || segments[1].mesh.enabled);
		// A deactivated segment is expected unlinked on both sides, hidden and parked at (-150, 0,
		// 0).
		Assert.Equal(new Vector3(-150f , 0f , 0f) , segments[1].transform.position);

		segments[1].Activate(segments[0] , null);
		Assert.True(segments[1].isActive && segments[1].mesh.enabled);
	}
}
