/*
 * Sets the object's scale once in Start. X stays at scaleOnRatio1.x, and y becomes scaleOnRatio1.y
 * times the screen's width/height ratio. For example, at 1920x1080 y is 0.1 × 1.78 ≈ 0.178.
 */
using UnityEngine;

public class GUIAspectRatioScale : MonoBehaviour {
	Transform myTrans;
	public Vector2 scaleOnRatio1 = new Vector2(0.1f,0.1f);
	float widthHeightRatio;

	// Use this for initialization
	void Start () {
	    myTrans = transform;
		SetScale();
	}
	
	private void SetScale(){
		widthHeightRatio = (float)Screen.width / Screen.height;
		myTrans.localScale = new Vector3(scaleOnRatio1.x, widthHeightRatio * scaleOnRatio1.y,1f);
	}
}
