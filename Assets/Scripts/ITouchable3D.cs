using UnityEngine;

/// <summary>
/// Touch handlers of a touchable object: touches on it, and touches anywhere.
/// </summary>
public interface ITouchable3D {

	void OnNoTouches();

	void OnTouchBegan();
	void OnTouchEnded();
	void OnTouchMoved();
	void OnTouchStayed();

	void OnTouchBeganAnywhere();
	void OnTouchEndedAnywhere();
	void OnTouchMovedAnywhere();
	void OnTouchStayedAnywhere();
}
