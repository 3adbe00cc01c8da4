// Stand-in for 2D Toolkit (tk2d): not tk2d, only the members that the game calls. The sprite
// collection is blank art: a sprite name gets its id the first time it is asked for, and a swap
// says which sprite an object now shows. A button says when it turns tappable; the host (example/)
// sends a tapped button's message.
using System.Collections.Generic;
using UnityEngine;

public class tk2dButton : Behaviour {
	public override bool enabled {
		get { return base.enabled; }
		set {
			if (value && !base.enabled) {
				Engine.Say (name + " tappable");
			}
			base.enabled = value;
		}
	}
}

public class tk2dSprite : Component {
	static readonly List<string> spriteNames = new List<string> ();
	public Color color = new Color (1, 1, 1, 1);

	public int GetSpriteIdByName (string spriteName) {
		if (!spriteNames.Contains (spriteName)) {
			spriteNames.Add (spriteName);
		}
		return spriteNames.IndexOf (spriteName);
	}

	public void SetSprite (int newSpriteId) {
		Engine.Say (name + " shows " + spriteNames [newSpriteId]);
	}
}

/// <summary>The art is blank, so an animation shows nothing.</summary>
public class tk2dSpriteAnimator : Component {
	public void Play () {
	}

	public void Stop () {
	}
}
