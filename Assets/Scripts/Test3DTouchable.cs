using UnityEngine;

/// <summary>
/// Every ITouchable3D member is empty, so touches on this object do nothing.
/// </summary>
public class Test3DTouchable : MonoBehaviour, ITouchable3D {
	
	public void OnNoTouches(){}
	
	/*
	 * Functions related to touches on this gameObject
	 */
	public void OnTouchBegan(){
	}
	
	public void OnTouchEnded(){
	}
	
	
	public void OnTouchMoved(){
	}
	
	public void OnTouchStayed(){
	}
	
	/*
	 * Functions related to touches anywhere
	 */
	public void OnTouchBeganAnywhere(){
	}
	
	public void OnTouchEndedAnywhere(){
	}
	
	
	public void OnTouchMovedAnywhere(){
	}
	
	public void OnTouchStayedAnywhere(){
	}		
}
