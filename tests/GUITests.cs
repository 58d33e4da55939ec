/*
 * Checks GUIManager's layout math; the class derives from GUIManager so Calcule and CalculeRect
 * can be called as Menu calls them. Each test resets Engine, which also puts Screen back to 960 by
 * 640. At 1920 by 1080 the expected values fit factors of 2 across and 1.6875 down.
 */
using UnityEngine;
using Xunit;

public class GUITests : GUIManager {

	public GUITests () {
		Engine.Reset();
	}

	static GUIS_Version Widget (GUIS_Version.PIVOTMODE pivot , GUIS_Version.SCALEMODE scale , float x , float y) {
		GUIS_Version widget = new GUIS_Version();
		widget.pivotmode = pivot;
		widget.scalemode = scale;
		widget.GS.normal.background = new Texture2D(100 , 50);
		widget.Position = new Vector2(x , y);
		widget.FONTSIZE = 20;
		return widget;
	}

	/// <summary>
	/// Rows traced: 100 by 50 scales to 200 by 84.375, expected as 85; Center takes half the scaled
	/// size off 960, 540 (860 and 497.8125); Quadratic_Height scales both sides by 1.6875, so 169
	/// wide at x 875.625; Botton_Right takes the whole size off (760 and 455.625).
	/// </summary>
	[Theory]
	[InlineData(GUIS_Version.PIVOTMODE.Center , GUIS_Version.SCALEMODE.ScaleToFit , 860f , 497.8125f , 200f , 85f , TextAnchor.MiddleCenter)]
	[InlineData(GUIS_Version.PIVOTMODE.Center , GUIS_Version.SCALEMODE.Quadratic_Height , 875.625f , 497.8125f , 169f , 85f , TextAnchor.MiddleCenter)]
	[InlineData(GUIS_Version.PIVOTMODE.Center , GUIS_Version.SCALEMODE.Quadratic_Width , 860f , 590f , 200f , 100f , TextAnchor.MiddleCenter)]
	[InlineData(GUIS_Version.PIVOTMODE.Botton_Right , GUIS_Version.SCALEMODE.ScaleToFit , 760f , 455.625f , 200f , 85f , TextAnchor.MiddleRight)]
	public void Textured_widget_is_placed_and_sized_for_the_screen (GUIS_Version.PIVOTMODE pivot , GUIS_Version.SCALEMODE scale , float x , float y , float width , float height , TextAnchor alignment) {
		Screen.width = 1920;
		Screen.height = 1080;
		GUIS_Version widget = Widget(pivot , scale , 480f , 320f);
		CalculeRect(ref widget);
		Assert.Equal(x , widget.GRECT.x);
		Assert.Equal(y , widget.GRECT.y);
		Assert.Equal(width , widget.GRECT.width);
		Assert.Equal(height , widget.GRECT.height);
		Assert.Equal(33 , widget.GS.fontSize);
		Assert.Equal(alignment , widget.GS.alignment);
	}

	[Fact]
	public void Relative_untextured_and_unhandled_widgets () {
		Screen.width = 1920;
		Screen.height = 1080;
		GUIDefiner parent = new GUIDefiner();
		parent.DEFAULT = Widget(GUIS_Version.PIVOTMODE.Upper_Left , GUIS_Version.SCALEMODE.ScaleToFit , 10f , 20f);
		Calcule(ref parent);
		GUIS_Version child = Widget(GUIS_Version.PIVOTMODE.Upper_Left , GUIS_Version.SCALEMODE.ScaleToFit , 5f , 10f);
		child.relationmode = GUIS_Version.RELATION.Relative;
		child.relative = parent;
		CalculeRect(ref child);
		// These fit the child's offset added to the parent's corner, below the parent's 50 height:
		// x (10 + 5) × 2 = 30, y (20 + 10 + 50) × 1.6875 = 135.
		Assert.Equal(30f , child.GRECT.x);
		Assert.Equal(135f , child.GRECT.y);

		GUIS_Version plain = new GUIS_Version();
		plain.Position = new Vector2(480f , 320f);
		plain.GRECT.width = 7f;
		CalculeRect(ref plain);
		// Without a texture the position still scales, 480 × 2 and 320 × 1.6875, while the width
		// of 7 is left alone.
		Assert.Equal(960f , plain.GRECT.x);
		Assert.Equal(540f , plain.GRECT.y);
		Assert.Equal(7f , plain.GRECT.width);

		GUIS_Version upper = Widget(GUIS_Version.PIVOTMODE.Upper , GUIS_Version.SCALEMODE.ScaleToFit , 480f , 320f);
		upper.GRECT.x = 7f;
		CalculeRect(ref upper);
		// A pivot mode CalculeRect does not place, Upper here, is expected to leave the rect as it
		// was.
		Assert.Equal(7f , upper.GRECT.x);
		Assert.Equal(0f , upper.GRECT.width);
	}

	[Fact]
	public void Button_answers_a_click_inside_its_rect () {
		GUIDualDefiner button = new GUIDualDefiner();
		button.DEFAULT = Widget(GUIS_Version.PIVOTMODE.Center , GUIS_Version.SCALEMODE.ScaleToFit , 480f , 320f);
		// At 960 by 640 the rect stays 100 by 50 around 480, 320: x 430 to 530, y 295 to 345.
		Calcule(ref button);
		Assert.False(button.DrawButton(GUIDefiner.GUIS.DEFAULT));
		// No frame runs here, so a queued click stays set for later button calls until the next
		// Click.
		Engine.Click(440f , 300f);
		Assert.True(button.DrawButton(GUIDefiner.GUIS.DEFAULT));
		Engine.Click(540f , 300f);
		Assert.False(button.DrawButton_Normal(GUIDefiner.GUIS.DEFAULT));
	}

	[Fact]
	public void Warner_shows_at_the_viewport_point_and_is_gone_after_Timed_seconds_of_GAME () {
		Screen.width = 1920;
		Screen.height = 1080;
		new GameObject().AddComponent<Camera>();
		new GameObject().AddComponent<LevelManager>();
		GameObject popup = new GameObject();
		Warner warner = popup.AddComponent<Warner>();
		warner.warner = popup.AddComponent<GUIText>();
		warner.fontSize = 30f;
		warner.SetScreen(new Vector3(0f , 0f , 10f) , "+100");
		// The point 10 ahead of a camera at the origin is the middle of the view, 0.5, 0.5.
		Assert.Equal(new Vector3(0.5f , 0.5f , 2f) , warner.transform.localPosition);
		Assert.Equal("+100" , warner.warner.text);

		// After 14 frames the popup lives with its font grown from 30 to 50; two more frames
		// destroy it.
		for(int frame = 0 ; frame < 14 ; frame++) Engine.Frame();
		Assert.Equal(50 , warner.warner.fontSize);
		Assert.True(popup);
		Engine.Frame();
		Engine.Frame();
		Assert.False(popup);
	}

	[Fact]
	public void Warner_is_gone_at_once_outside_GAME () {
		new GameObject().AddComponent<LevelManager>().levelstate = LevelManager.LevelStates.GAMEOVER;
		GameObject popup = new GameObject();
		popup.AddComponent<Warner>().warner = popup.AddComponent<GUIText>();
		// Outside GAME the first frame is expected to destroy the popup.
		Engine.Frame();
		Assert.False(popup);
	}
}
