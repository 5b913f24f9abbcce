// Stand-in for NGUI, the game's UI library: labels, textures, sprites, the chat list, the scroll
// view and panel, with the members the scripts call.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UITexture : MonoBehaviour {
	public Texture mainTexture;
}

public class UISprite : MonoBehaviour {
	public float fillAmount = 1f;
}

public class UITextList : MonoBehaviour {
	public readonly List<string> lines = new List<string>();
	public void Add(string text) { lines.Add(text); }
}

public class UIPanel : MonoBehaviour {
	public Vector2 clipOffset;
}

public class UIScrollView : MonoBehaviour {
	public void MoveRelative(Vector3 relative) { transform.localPosition = transform.localPosition + relative; }
}

public static class NGUITools {
	public static void DestroyChildren(this Transform t) {
		while (t.childCount > 0) {
			Object.Destroy(t.GetChild(0).gameObject);
		}
	}
	public static bool GetActive(this GameObject go) { return go != null && go.activeInHierarchy; }
}
