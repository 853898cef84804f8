using UnityEngine;

/// <summary>
/// Base of the on-screen touch buttons. Each frame it goes through the touches and, for one on this
/// object's GUITexture, calls the handler for its phase; a touch that ends elsewhere calls
/// OnTouchEndedAnywhere.
/// </summary>
public class TouchLogicV2 : MonoBehaviour {

	public virtual void Update () {
		foreach (Touch touch in Input.touches) {
			if (guiTexture.HitTest(touch.position)) {
				if (touch.phase == TouchPhase.Began) {
					OnTouchBegan();
				} else if (touch.phase == TouchPhase.Ended) {
					OnTouchEnded();
				} else {
					OnTouchStayed();
				}
			} else if (touch.phase == TouchPhase.Ended) {
				OnTouchEndedAnywhere();
			}
		}
	}

	public virtual void OnTouchBegan () {
	}

	public virtual void OnTouchStayed () {
	}

	public virtual void OnTouchEnded () {
	}

	public virtual void OnTouchEndedAnywhere () {
	}
}
