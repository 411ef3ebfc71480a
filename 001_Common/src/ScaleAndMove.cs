/*
 * Pinch-to-zoom for a UI element that sits two levels below a ScrollRect. While two fingers are
 * down, scrolling is disabled and the local scale follows the change in finger distance. Once
 * fewer than two touches remain, scrolling is re-enabled and a shrunk element eases back to scale
 * 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScaleAndMove : MonoBehaviour {

	Touch oldTouch1;  //上次触摸点1(手指1) 
	Touch oldTouch2;  //上次触摸点2(手指2)  
	Vector3 scale=Vector3.one;
	bool ismagnify=false;
	ScrollRect scrollrect;
	void Start () {
		scrollrect=transform.parent.parent.GetComponent<ScrollRect>();
	}


	void Update()
	{
		// Runs only after a pinch has ended (ismagnify) and when the last computed scale was below
		// 1. It moves 0.2 per frame and snaps to 1 once x exceeds 0.98.
		if (scale.x < 1f && scale.y < 1f && ismagnify) {
			transform.localScale=Vector3.MoveTowards(transform.localScale,Vector3.one,0.2f);
			if(transform.localScale.x>0.98f)
			{
				transform.localScale=Vector3.one;
				scrollrect.horizontal=true;
				scrollrect.vertical=true;
				ismagnify=false;
			}
				
		}

		if (Input.touchCount <= 1) { 
			ismagnify=true;
			scrollrect.horizontal=true;
			scrollrect.vertical=true;
			return; 
		}

		scrollrect.horizontal=false;
		scrollrect.vertical=false;
		
		Touch newTouch1 = Input.GetTouch(0);
		Touch newTouch2 = Input.GetTouch(1);
		
		//第2点刚开始接触屏幕, 只记录，不做处理
		if (newTouch2.phase == TouchPhase.Began) { 
			oldTouch2 = newTouch2;
			oldTouch1 = newTouch1; 
			return; 
		} 
		
		//计算老的两点距离和新的两点间距离，变大要放大模型，变小要缩放模型
		float oldDistance = Vector2.Distance(oldTouch1.position, oldTouch2.position);
		float newDistance = Vector2.Distance(newTouch1.position, newTouch2.position);
		
		//两个距离之差，为正表示放大手势， 为负表示缩小手势
		float offset = newDistance - oldDistance;
		
		//放大因子， 一个像素按 0.0025倍来算(400可调整)
		float scaleFactor = offset / 400f;
		Vector3 localScale =transform.localScale;
		// Spreading the fingers 100 pixels further apart adds 0.25 to every axis. A result at or
		// below 0.2 is rejected and the previous scale is kept.
		scale=new Vector3(localScale.x+scaleFactor, localScale.y+scaleFactor, localScale.z+scaleFactor);
		if(scale.x>0.2f && scale.y>0.2f)
		{
			ismagnify=false;
			transform.localScale=scale;
		}
		
		//记住最新的触摸点，下次使用  
		oldTouch1 = newTouch1;
		oldTouch2 = newTouch2;
	}
}
