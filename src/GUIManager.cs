/*
 * Turns layout data authored for a 960x640 reference screen into on-screen rects and font sizes. A
 * GUIManager subclass passes a GUIDefiner to Calcule. CalculeRect then picks a method by pivot,
 * and CalculeScaleMode gives the factors that scale the position and the texture. The results are
 * written into GUIS_Version.GRECT and its GUIStyle, and the GUIDefiner draw methods later read
 * them. An element positioned relative to another reads that element's GRECT, so the other element
 * must be calculated first.
 */
using UnityEngine;

[System.Serializable]
public class LabelRect {
	public Rect rect;
	public int fontsize;

}

public class GUIManager : MonoBehaviour {
	
	/// <summary>
	/// Reference resolution: every Position and FONTSIZE is authored in these units.
	/// </summary>
	protected float bwidth = 960.0f;
	protected float bheight = 640.0f;
	
	protected void Calcule(ref GUIDefiner definer){
		CalculeRect(ref definer.DEFAULT);
	}
	
	/// <summary>
	/// Scales the shared rect, and centers the text in both alternate styles, which draw in that
	/// same rect.
	/// </summary>
	protected void Calcule(ref GUIDualDefiner definer){
		CalculeRect(ref definer.DEFAULT);
		definer.SELECT_GS.alignment = TextAnchor.MiddleCenter;
		definer.VOID_GS.alignment = TextAnchor.MiddleCenter;
	}
	
	/// <summary>
	/// Upper, Left, Right and Botton have no branch, so for those pivots GRECT and the style stay
	/// as they were.
	/// </summary>
	protected void CalculeRect(ref GUIS_Version todo){
		if(todo.pivotmode == GUIS_Version.PIVOTMODE.Center){
			CalculeRect_Center(ref todo);
		}
		else if(todo.pivotmode == GUIS_Version.PIVOTMODE.Upper_Left){
			CalculeRect_UpperLeft(ref todo);
		}
		else if(todo.pivotmode == GUIS_Version.PIVOTMODE.Upper_Right){
			CalculeRect_UpperRight(ref todo);
		}
		else if(todo.pivotmode == GUIS_Version.PIVOTMODE.Botton_Left){
			CalculeRect_BottomLeft(ref todo);
		}
		else if(todo.pivotmode == GUIS_Version.PIVOTMODE.Botton_Right){
			CalculeRect_BottomRight(ref todo);
		}
	}
	/// <summary>
	/// ax and ay scale Position, and bx and by scale the background texture size. On a 1920x1280
	/// screen, ScaleToFit gives 2 for all four.
	/// </summary>
	protected void CalculeScaleMode(ref GUIS_Version todo , out float ax , out float ay , out float bx , out float by){
		if(todo.scalemode == GUIS_Version.SCALEMODE.ScaleToFit){
			ax = Screen.width / bwidth;
			ay = Screen.height / bheight;
		
			bx = Screen.width / bwidth;
			by = Screen.height / bheight;
		}
		else if(todo.scalemode == GUIS_Version.SCALEMODE.Quadratic_Height){
			ax = Screen.width / bwidth;
			ay = Screen.height / bheight;
		
			bx = Screen.height / bheight;
			by = Screen.height / bheight;
		}
		else{
			// Quadratic_Width is the fallback: the position and the texture use the width ratio on
			// both axes, so the image keeps its aspect ratio.
			ax = Screen.width / bwidth;
			ay = Screen.width / bwidth;
		
			bx = Screen.width / bwidth;
			by = Screen.width / bwidth;
		}
	}

	/// <summary>
	/// Makes Position the center of the texture. Example: Position (480,320), a 100x50 texture and
	/// ScaleToFit on a 1920x1280 screen give x = 960-50*2 = 860, y = 640-25*2 = 590 and a 200x100
	/// rect.
	/// </summary>
	protected void CalculeRect_Center(ref GUIS_Version todo){
		if(todo.GS.normal.background){
			float ax , ay , bx , by;
			CalculeScaleMode(ref todo , out ax , out ay , out bx , out by);
		
			// Adds the other element's Position to this one's in reference units, so this element
			// moves with it.
			if(todo.relationmode == GUIS_Version.RELATION.Relative && todo.relative.DEFAULT.GS.normal.background != null){
				// Texture width is an int, so width/2 drops the half pixel for odd widths: 101
				// becomes 50.
				todo.GRECT.x = ( todo.relative.DEFAULT.Position.x + todo.Position.x ) * ax - todo.GS.normal.background.width/2*bx;
				todo.GRECT.y = ( todo.relative.DEFAULT.Position.y + todo.Position.y ) * ay - todo.GS.normal.background.height/2*by;
			}
			else{
				todo.GRECT.x = todo.Position.x * ax - todo.GS.normal.background.width/2*bx;
				todo.GRECT.y = todo.Position.y * ay - todo.GS.normal.background.height/2*by;
			}
			// Rounds the size up so that scaled textures are not cut off by a fraction of a pixel.
			todo.GRECT.width = Mathf.CeilToInt(todo.GS.normal.background.width*bx);
			todo.GRECT.height = Mathf.CeilToInt(todo.GS.normal.background.height*by);
		}
		else{
			// With no background only the origin is scaled, and width and height keep their
			// earlier values.
			todo.GRECT.x = todo.Position.x / bwidth * Screen.width;
			todo.GRECT.y = todo.Position.y / bheight * Screen.height;
		}
		// The font scales with screen height: FONTSIZE 20 at a height of 1280 becomes 40.
		todo.GS.fontSize = (int)(todo.FONTSIZE / bheight * Screen.height);
		todo.GS.alignment = TextAnchor.MiddleCenter;
	}
	protected void CalculeRect_UpperLeft(ref GUIS_Version todo){
		if(todo.GS.normal.background){
			float ax , ay , bx , by;
			CalculeScaleMode(ref todo , out ax , out ay , out bx , out by);
		
			if(todo.relationmode == GUIS_Version.RELATION.Relative && todo.relative.DEFAULT.GS.normal.background != null){
				todo.GRECT.x =	todo.relative.DEFAULT.GRECT.x + ( todo.Position.x ) * ax;
				// Places this element below the other element's computed rect. The other element's
				// texture height is added in reference units, then scaled together with Position.
				todo.GRECT.y = 	todo.relative.DEFAULT.GRECT.y + (todo.relative.DEFAULT.GS.normal.background.height + todo.Position.y ) * ay;
			}
			else{
				todo.GRECT.x =	todo.Position.x * ax;
				todo.GRECT.y = 	todo.Position.y * ay;
			}
			todo.GRECT.width = Mathf.CeilToInt(todo.GS.normal.background.width*bx);
			todo.GRECT.height = Mathf.CeilToInt(todo.GS.normal.background.height*by);
		}
		else{
			todo.GRECT.x = todo.Position.x / bwidth * Screen.width;
			todo.GRECT.y = todo.Position.y / bheight * Screen.height;
		}
		todo.GS.fontSize = (int)(todo.FONTSIZE / bheight * Screen.height);
		todo.GS.alignment = TextAnchor.MiddleLeft;
	}
	
	protected void CalculeRect_UpperRight(ref GUIS_Version todo){
		if(todo.GS.normal.background){
			float ax , ay , bx , by;
			CalculeScaleMode(ref todo , out ax , out ay , out bx , out by);
			
			if(todo.relationmode == GUIS_Version.RELATION.Relative && todo.relative.DEFAULT.GS.normal.background != null){
				// Position marks the right edge: the scaled texture width is subtracted from the
				// other element's right edge plus the offset.
				todo.GRECT.x = todo.relative.DEFAULT.GRECT.xMax + ( todo.Position.x ) * ax - todo.GS.normal.background.width*bx;
				todo.GRECT.y = todo.relative.DEFAULT.GRECT.y + (todo.relative.DEFAULT.GS.normal.background.height + todo.Position.y ) * ay;
			}
			else{
				todo.GRECT.x = todo.Position.x * ax - todo.GS.normal.background.width*bx;
				todo.GRECT.y = todo.Position.y * ay;
			}
			todo.GRECT.width = Mathf.CeilToInt(todo.GS.normal.background.width*bx);
			todo.GRECT.height = Mathf.CeilToInt(todo.GS.normal.background.height*by);
		}
		else{
			todo.GRECT.x = todo.Position.x / bwidth * Screen.width;
			todo.GRECT.y = todo.Position.y / bheight * Screen.height;
		}
		todo.GS.fontSize = (int)(todo.FONTSIZE / bheight * Screen.height);
		todo.GS.alignment = TextAnchor.MiddleRight;
	}
	
	protected void CalculeRect_BottomLeft(ref GUIS_Version todo){
		if(todo.GS.normal.background){
			float ax , ay , bx , by;
			CalculeScaleMode(ref todo , out ax , out ay , out bx , out by);
			
			if(todo.relationmode == GUIS_Version.RELATION.Relative && todo.relative.DEFAULT.GS.normal.background != null){
				todo.GRECT.x = todo.relative.DEFAULT.GRECT.x + todo.Position.x * ax;
				// Position marks the bottom edge, so the scaled texture height is subtracted from
				// y.
				todo.GRECT.y = todo.relative.DEFAULT.GRECT.y + todo.Position.y * ay - todo.GS.normal.background.height*by;
			}
			else{
				todo.GRECT.x = todo.Position.x * ax;
				todo.GRECT.y = todo.Position.y * ay - todo.GS.normal.background.height*by;
			}
			todo.GRECT.width = Mathf.CeilToInt(todo.GS.normal.background.width*bx);
			todo.GRECT.height = Mathf.CeilToInt(todo.GS.normal.background.height*by);
		}
		else{
			todo.GRECT.x = todo.Position.x / bwidth * Screen.width;
			todo.GRECT.y = todo.Position.y / bheight * Screen.height;
		}
		todo.GS.fontSize = (int)(todo.FONTSIZE / bheight * Screen.height);
		todo.GS.alignment = TextAnchor.MiddleLeft;
	}
	
	protected void CalculeRect_BottomRight(ref GUIS_Version todo){
		if(todo.GS.normal.background){
			float ax , ay , bx , by;
			CalculeScaleMode(ref todo , out ax , out ay , out bx , out by);
			
			if(todo.relationmode == GUIS_Version.RELATION.Relative && todo.relative.DEFAULT.GS.normal.background != null){
				todo.GRECT.x = todo.relative.DEFAULT.GRECT.xMax + todo.Position.x * ax - todo.GS.normal.background.width*bx;
				// Starts below the other element like the upper pivots, then subtracts this
				// element's height so that its bottom edge sits at that point.
				todo.GRECT.y = todo.relative.DEFAULT.GRECT.y + (todo.relative.DEFAULT.GS.normal.background.height + todo.Position.y ) * ay - todo.GS.normal.background.height*by;
			}
			else{
				todo.GRECT.x = todo.Position.x * ax - todo.GS.normal.background.width*bx;
				todo.GRECT.y = todo.Position.y * ay - todo.GS.normal.background.height*by;
			}
			todo.GRECT.width = Mathf.CeilToInt(todo.GS.normal.background.width*bx);
			todo.GRECT.height = Mathf.CeilToInt(todo.GS.normal.background.height*by);
		}
		else{
			todo.GRECT.x = todo.Position.x / bwidth * Screen.width;
			todo.GRECT.y = todo.Position.y / bheight * Screen.height;
		}
		todo.GS.fontSize = (int)(todo.FONTSIZE / bheight * Screen.height);
		todo.GS.alignment = TextAnchor.MiddleRight;
	}
	
	/// <summary>
	/// Scales a GUIText font to screen height the same way the rect methods scale FONTSIZE.
	/// </summary>
	protected void CalculeFont (ref GUIText text, float font){
		text.fontSize = (int)(font / bheight * Screen.height);
	}
}

/// <summary>
/// Holds the inputs for one element's layout (modes, Position, FONTSIZE, style) together with its
/// computed GRECT.
/// </summary>
[System.Serializable]
public class GUIS_Version {
	public enum SCALEMODE{
		ScaleToFit , 
		Quadratic_Height , 
		Quadratic_Width , 
	}
	public enum PIVOTMODE{
		Center , 
		Upper , 
		Upper_Left , 
		Upper_Right , 
		Left , 
		Right , 
		Botton , 
		Botton_Right , 
		Botton_Left , 
	}
	public enum RELATION{
		Absolute , 
		Relative , 
	}
	
	public SCALEMODE scalemode;
	public PIVOTMODE pivotmode;
	public RELATION relationmode;
	/// <summary>
	/// This field is hidden from the inspector, so code must assign it before Relative mode can use
	/// it.
	/// </summary>
	[HideInInspector]
	public GUIDefiner relative;
	
	[HideInInspector]
	public Rect GRECT = new Rect();
	public GUIStyle GS = new GUIStyle();
	public Vector2 Position = new Vector2();
	public int FONTSIZE;
}

/// <summary>
/// Each draw method ignores its definition argument and uses DEFAULT's rect and style, so Calcule
/// must run before drawing.
/// </summary>
[System.Serializable]
public class GUIDefiner {
	
	public GUIS_Version DEFAULT = new GUIS_Version();
	
	public enum GUIS{
		IPAD, 
		IPHONE3 , 
		IPHONE4 , 
		IPHONE5 , 
		DEFAULT , 
	}
	
	public void DrawTexture (GUIS definition){
		GUI.Box(DEFAULT.GRECT , GUIContent.none , DEFAULT.GS);
	}
	public bool DrawButton (GUIS definition){
		return GUI.Button(DEFAULT.GRECT , GUIContent.none , DEFAULT.GS);
	}
	public void DrawText (GUIS definition , string text){
		GUI.Label(DEFAULT.GRECT , text , DEFAULT.GS);
	}
}

/// <summary>
/// Adds a selected style and an empty style that draw in the same rect as DEFAULT.
/// </summary>
[System.Serializable]
public class GUIDualDefiner: GUIDefiner {
	public GUIStyle SELECT_GS = new GUIStyle();
	public GUIStyle VOID_GS = new GUIStyle();
	
	public bool DrawButton_Normal (GUIS definition){
		return GUI.Button(DEFAULT.GRECT , GUIContent.none , DEFAULT.GS);
	}
	
	public bool DrawButton_Select (GUIS definition){
		return GUI.Button(DEFAULT.GRECT , GUIContent.none , SELECT_GS);
	}
	
	public void DrawTexture_Void (GUIS definition){
		GUI.Box(DEFAULT.GRECT , GUIContent.none , VOID_GS);
	}
}
