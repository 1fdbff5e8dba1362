/*
 * Drives a 2D orthographic camera for touch panning, pinch zoom, inertial glide after a flick, and
 * scripted glides to a target. The camera is child 0; the rig's position is kept inside bounds
 * that move inward as the camera size grows. Start picks zoom limits from the aspect ratio and
 * derives the first bounds and pan speed; ChangeSize later recomputes size, speed and bounds
 * together. Update works in a fixed order: it detects a camera change, times inertia on or off,
 * runs inertia and pinch spring-back, reads touches when IsCameraMove is set, and finally steps
 * any scripted glide.
 */
using UnityEngine;

public class MyCameraCollerNew : MonoBehaviour {

	public static MyCameraCollerNew Instance;
	//是否可以拖动移动camera
	private bool isCameraMove;
	//camera移动速度
	private float moveSpeed;
	//下一帧要跳转到的位置
	private Vector3 nextPosition;
	/// <summary>
	/// Flick velocity in screen pixels, taken unnegated from the lifting finger by _Ended and
	/// decayed toward zero by OverFinger.
	/// </summary>
	public Vector3 movePositionV3;
	//判断是否用了惯性移动
	private bool isDragEnd;

	public bool IsCameraMove {
		get { return isCameraMove; }
		set { isCameraMove = value; }
	}

	/// <summary>
	/// Gates OverFinger and PinchUpdate. Update sets it after IsCameraMove has been true for more
	/// than 0.5 s, and clears it after IsCameraMove has been false that long.
	/// </summary>
	private bool isPerformInertia=true;

	private float unityBaseMoveSpeed = 0.002f;	//原始移动速度
	private float moveDamp = 0.15f;	//越小移动的越短
	private float scaleDamp = 0.1f;
	private Vector3 moveVelocity = Vector3.one;

	/// <summary>
	/// minSize and maxSize are the hard pinch limits; the underscored values sit 0.5 inside them
	/// and are where PinchUpdate settles. A pinch can reach 2, for example, and then eases back to
	/// 2.5.
	/// </summary>
	private float minSize = 2f;
	private float _minSize = (2f + 0.5f);
	private float maxSize = 8f;
	private float _maxSize = (8f - 0.5f);

	private float currentCameraSize = 0.25f;		//摄像机相关
	private float zoomVelocity = 1f;
	//手指之间最小距离
	private float scaleNum = 0.008f;
	/// <summary>
	/// Pinch scaling only applies while the two touches are more than 200 px apart.
	/// </summary>
	private float fingerDistance = 200f;
	//上次双指触碰的位置
	private Vector2 oldPosition1 = Vector2.zero;
	private Vector2 oldPosition2 = Vector2.zero;

	//--------底部场景地图和x,y极限-----------------------------------------------------------
	private Camera mycamera;
	private Vector2 lastPos;

	//根据camera sizr 移动的范围的左右下上的最小值
	private Vector2 originMin_xy;
	private Vector2 originMax_xy;

	private Vector2 mix_xyChangeNum = new Vector2();
	private Vector2 max_xyChangeNum = new Vector2();
	private Vector2 currentMin_xy = new Vector2();
	private Vector2 currentMax_xy = new Vector2();

	void Awake(){
		Instance = this;

		transform.position = new Vector3 (-13, 0, 0);

		// Zoom edits this child camera's orthographicSize, while panning moves the rig itself.
		mycamera = transform.GetChild(0).GetComponent<Camera> ();
	}

	private float originCameraSize = 4.5f;
	//屏幕宽度相对1920的比例
	protected float screenCoefficient = 1f;
	void Start(){
		float mamera_ScreenRate = (float)Screen.width / (float)Screen.height;
		float standard_mamera_ScreenRate = (float)16 / (float)9;

		// Screens narrower than 0.9 × 16:9, about 1.6 (4:3 at 1.33, for example), get a larger
		// start size and a wider zoom range. The soft maximum here is only 0.3 below the hard one.
		if(mamera_ScreenRate < standard_mamera_ScreenRate * 0.9f){
			originCameraSize = 5.5f;
			_maxSize = 8.5f;
			maxSize = 8.8f;
			minSize = 2.3f;
			_minSize = 2.8f;
		}

		// An orthographic view has half-width size × aspect and half-height size, so shifting the
		// map rectangle inward by these amounts keeps the view's edge inside it.
		mix_xyChangeNum = new Vector2( mamera_ScreenRate, 1);//这个数是camera的图层比例  * cameraSize就是 移动X 和 Y位置，所有最后计算映射的边距
		max_xyChangeNum = new Vector2( -mamera_ScreenRate, -1);
		originMin_xy = new Vector2(-38.1f,-20.2f);
		originMax_xy = new Vector2(38f,20.3f);

		mycamera.orthographicSize = originCameraSize;
		currentCameraSize = originCameraSize;
		// At 16:9 and size 4.5: min = (-38.1 + 8.0, -20.2 + 4.5) = (-30.1, -15.7), and max = (38 -
		// 8.0, 20.3 - 4.5) = (30.0, 15.8).
		currentMin_xy = originMin_xy + mix_xyChangeNum * currentCameraSize;
		currentMax_xy = originMax_xy + max_xyChangeNum * currentCameraSize;

		// 0.002 × 4.5 = 0.009 world units per pixel on a 1920-wide screen; on a 960-wide screen
		// the coefficient is 0.5, giving 0.018.
		moveSpeed = unityBaseMoveSpeed * currentCameraSize;
		// Pan speed scales with zoom and is normalised to a 1920-wide screen, so a drag moves the
		// map the same fraction on any width; ChangeSize reapplies this factor.
		screenCoefficient = (float)Screen.width / 1920;
		moveSpeed /= screenCoefficient;

		GetCameraEdgeVec ();
	}

	/// <summary>
	/// True in any frame where the rig moved or the size changed since the last Update; moveTo0
	/// also sets it.
	/// </summary>
	public static bool cameraIsMoving = true;
	private Vector3 cameraLastPos = new Vector3(0, 0 ,0);
	/// <summary>
	/// -1 never equals a real size, so the first Update always refreshes the screen edges.
	/// </summary>
	private float cameraLastSize = -1;

	//摄像机开启和关闭后的计时
	private float closeMoveTimer;
	private float openMoveTimer;
	//当前控制移动的手指
	private int currentFingerID = -1;
	//上一次双指的触摸状态
	private TouchPhase lastTouchPhase_1;
	private TouchPhase lastTouchPhase_2;

	void Update () {
		if (transform.position != cameraLastPos || cameraLastSize != mycamera.orthographicSize) {
			GetCameraEdgeVec ();
			cameraIsMoving = true;
			cameraLastPos = transform.position;
			cameraLastSize = mycamera.orthographicSize;
		} else {
			cameraIsMoving = false;
		}

		if (IsCameraMove) {
			closeMoveTimer = 0f;
			moveDamp = 0.15f;
			if (openMoveTimer < 0.5f) {
				openMoveTimer += Time.deltaTime;
				if (openMoveTimer > 0.5f) {
					isPerformInertia = true;
				}
			}
		} else {

			openMoveTimer = 0f;
			// A smaller SmoothDamp time makes a running glide die out sooner once camera movement
			// is switched off.
			moveDamp = 0.05f;
			if (closeMoveTimer < 0.5f) {
				closeMoveTimer += Time.deltaTime;
				if (closeMoveTimer > 0.5f) {
					isPerformInertia = false;
				}
			}
		}
		//当不可摄像机移动的时候，屏蔽惯性，当摄像机开启的时候，处理惯性一次后，关机惯性运动，等待摄像机开启

		if (isPerformInertia) {
			OverFinger ();
			PinchUpdate ();
		}

		if (IsCameraMove) {
			PCMoveController ();
			if (Input.touchCount == 0 && !isPinchEnd) {//解除非两个手指的缩放
				if (currentCameraSize < _minSize || currentCameraSize > _maxSize) {
					isPinchEnd = true;
				}
			}

			if (Input.touchCount > 0) {
				if (currentFingerID == -1) {
					currentFingerID = Input.touches [0].fingerId;
				}

				//当 手指开始接触屏幕的时候，设置成可以移动， 
				if (isNeedMoveCamera) {
					isNeedMoveCameraTimer++;
					if (isNeedMoveCameraTimer > 2) {
						isNeedMoveCameraTimer = 0;
						isNeedMoveCamera = false;
					}
				}
				//当手指的数量为1的时候(移动camera）
				if (Input.touchCount == 1) {
					//当有结束的状态的时候(由第二根手指开启的惯性移动)
					if (Input.GetTouch (0).phase == TouchPhase.Ended) {
						_Ended ();
						//结束滑动
						isPinchEnd = true;
						//结束放大
						currentMoveDistance = 0;
					}
				}
				//当手指的数量为2的时候(缩放camera)
				if (Input.touchCount == 2) {
					if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (1).phase == TouchPhase.Ended) {
						isPinchEnd = true;
						currentMoveDistance = 0;
					}
					if (Input.GetTouch (0).phase == TouchPhase.Ended) {
						if (Input.GetTouch (1).phase == TouchPhase.Ended) {
							_Ended ();
							//手指结束的时候将距离归零
							currentMoveDistance = 0;
						}
					}
				}
				//-----操作camera-----
				//-当手指开始接触屏幕的时候，重置上一个坐标点为手指的坐标
				//-当手指开始移动时，判断上一个点是否和现在点坐标系不同，如果不同，则开始移动
				//-当手指开始移动的时候(如果再次"缩放",那就不满足条件，那惯性速度就会距离为0),判断上一个点是否和现在两个点坐标系不同，若不同，缩放
				if (Input.touchCount == 1) {
					if (Input.touches [0].phase == TouchPhase.Began) {
						lastPos = Input.touches [0].position;
						isDragEnd = false;
					} else if (Input.touches [0].phase == TouchPhase.Moved) {
						// A Moved touch whose position is unchanged does not count toward the drag
						// distance.
						if (lastPos != Input.touches [0].position) {
							_Move (0);
						}
						lastPos = Input.touches [0].position;
					}
				} else if (Input.touchCount == 2) {
					if (Input.touches [0].phase == TouchPhase.Began || Input.touches [1].phase == TouchPhase.Began) {
						oldPosition1 = Input.touches [0].position;
						oldPosition2 = Input.touches [1].position;
					}
					// FingerScale runs only when both phases match those stored on the previous
					// qualifying frame. The first frame of a new phase pair therefore only records
					// the phases.
					if ((Input.GetTouch (0).phase == TouchPhase.Moved && Input.GetTouch (1).phase == TouchPhase.Stationary) ||
						(Input.GetTouch (0).phase == TouchPhase.Stationary && Input.GetTouch (1).phase == TouchPhase.Moved)) {
						if (lastTouchPhase_1 == Input.GetTouch (0).phase) {//这里做一次判断，当手指按下的时候不想让相机抖动
							if (lastTouchPhase_2 == Input.GetTouch (1).phase) {
								FingerScale ();
							}
						}
						lastTouchPhase_1 = Input.GetTouch (0).phase;
						lastTouchPhase_2 = Input.GetTouch (1).phase;
						
					} else if (Input.GetTouch (0).phase == TouchPhase.Moved) {
						if (Input.GetTouch (1).phase == TouchPhase.Moved) {
							if (lastTouchPhase_1 == Input.GetTouch (0).phase) {//这里做一次判断，当手指按下的时候不想让相机抖动
								if (lastTouchPhase_2 == Input.GetTouch (1).phase) {
									FingerScale ();
								}
							}
							lastTouchPhase_1 = Input.GetTouch (0).phase;
							lastTouchPhase_2 = Input.GetTouch (1).phase;
							
							// A positive dot product means both fingers move the same way, so the
							// pair also pans through the tracked finger.
							if (Vector2.Dot (Input.GetTouch (0).deltaPosition, Input.GetTouch (1).deltaPosition) > 0) {
								for (int i = 0; i < Input.touchCount; i++) {
									if (Input.touches [i].fingerId == currentFingerID) {
										_Move (i);
									}
								}
							}
						}
					}
				} else {
					//手指移动为多个时
					for (int i = 0; i < Input.touchCount; i++) {
						if (Input.touches [i].fingerId == currentFingerID) {
							_Move (i);
						}
					}
				}
				// If every touch is stationary, the drag distance resets, so panning needs another
				// 30 px of movement after a pause. Lifting the tracked finger frees its claim.
				bool isStationary = true;
				for (int i = 0; i < Input.touchCount; i++) {
					if (Input.touches [i].fingerId == currentFingerID && Input.touches [i].phase == TouchPhase.Ended) {
						currentFingerID = -1;
						currentMoveDistance = 0;
					}
					if (Input.touches [i].phase != TouchPhase.Stationary)
						isStationary = false;
				}
				if (isStationary) {
					currentMoveDistance = 0;
				}
			}
		}

		if (isNeedMoveCamera) {
			// Each frame covers 7·Δt of the remaining distance, about 11.7% at 60 fps. The glide
			// snaps and stops within 0.01 of the target.
			transform.position = Vector3.Lerp (transform.position, needMoveTargetPos, Time.deltaTime * 7);
			nextPosition = transform.position;
			if (Vector3.Distance (transform.position, needMoveTargetPos) < 0.01f) {
				transform.position = needMoveTargetPos;
				CameraMoveTransPositionClamp ();
				isNeedMoveCamera = false;
			}
			// The glide also ends, after a clamp, once the rig reaches or passes any bound.
			if (transform.position.x >= currentMax_xy.x || transform.position.x <= currentMin_xy.x || transform.position.y >= currentMax_xy.y || transform.position.y <= currentMin_xy.y) {
				CameraMoveTransPositionClamp ();
				isNeedMoveCamera = false;
			}
		}
	}


	/// <summary>
	/// Drag length in pixels since the last reset; panning starts only after it exceeds
	/// moveMinDistance.
	/// </summary>
	private float currentMoveDistance;
	//上一次滑动的方向
	private Vector2 lastDeltaVec2;
	//手指移动超过多少距离就可以拖拽
	private float moveMinDistance = 30f;
	/// <summary>
	/// Takes an index into the touch array, not a fingerId.
	/// </summary>
	void _Move(int fingerId){
		Vector2 deltaPos = -Input.GetTouch (fingerId).deltaPosition;
		currentMoveDistance += deltaPos.magnitude;
		// The step must also point within 90° of the previous delta, so a reversal is skipped for
		// one frame. For example, (10,0) after (-5,0) gives a negative dot and no move.
		if (currentMoveDistance > moveMinDistance && Vector2.Dot (deltaPos, lastDeltaVec2) > 0) {
			// A 100 px drag at moveSpeed 0.009 moves the rig 0.9 units.
			transform.Translate(deltaPos.x * moveSpeed, deltaPos.y * moveSpeed, 0);//滑动的方向和图片移动的方向是相反的

			CameraMoveTransPositionClamp ();
			nextPosition = transform.position;
		}
		lastDeltaVec2 = deltaPos;
	}

	//----------------------惯性移动--------------------------------
	//惯性移动把当前速度到0)
	void _Ended(){
		// Uses touch 0's delta for the last frame. Inertia starts only if that delta is at least
		// 30 px, which a slow release does not reach.
		movePositionV3 = Input.GetTouch (0).deltaPosition;
		if (movePositionV3.magnitude >= moveMinDistance) {
			isDragEnd = true;
		}
	}
	//惯性移动把当前速度到Vec3.Zero,惯性移动的时间大小
	void _Stationary(){
		Vector3 deltaPos = -Input.GetTouch (0).deltaPosition;
		//move
		transform.transform.Translate(deltaPos.x * moveSpeed, deltaPos.y * moveSpeed, 0);//滑动的方向和图片移动的方向是相反的
	}
	//越接近0的时候，movePositionV3变量越小，发挥惯性运动的作用
	void OverFinger(){
		if (isDragEnd) {
			//惯性移动的滑动的距离曲线
			movePositionV3 = Vector3.SmoothDamp (movePositionV3, Vector3.zero, ref moveVelocity, moveDamp);
			// The position moves opposite to the finger delta, by moveSpeed times the remaining
			// velocity. Inertia ends once the velocity falls below 0.1.
			nextPosition = transform.position - moveSpeed * movePositionV3;

			if (movePositionV3.magnitude < 0.1f) {
				isDragEnd = false;
			}
			CameraMoveNextPositionClamp ();
		}
	}
	//---------------------惯性移动结束---------------------------------



	//以上的惯性代码,主要是手指抬起的时候生效,这边主要是 两个手指抬起的时候执行双指的收起代码
	private bool isPinchEnd;
	void PinchUpdate(){
		if (isPinchEnd) {
			// Spring-back stops as soon as the size is strictly inside the soft range. Otherwise
			// it eases toward the soft limit that was crossed and snaps once within 0.01.
			if (currentCameraSize > _minSize && currentCameraSize < _maxSize) {
				isPinchEnd = false;
			} else {
				if (currentCameraSize <= _minSize) {
					currentCameraSize = Mathf.SmoothDamp (currentCameraSize, _minSize, ref zoomVelocity, scaleDamp);
					if(Mathf.Abs(currentCameraSize - _minSize) < 0.01){
						currentCameraSize = _minSize;
						isPinchEnd = false;
					}
					ChangeSize (currentCameraSize);
				}
				
				if (currentCameraSize >= _maxSize) {
					currentCameraSize = Mathf.SmoothDamp (currentCameraSize, _maxSize, ref zoomVelocity, scaleDamp);
					if (Mathf.Abs (currentCameraSize - _maxSize) < 0.01) {
						currentCameraSize = _maxSize;
						isPinchEnd = false;
					}
					ChangeSize (currentCameraSize);
				}
			}
		}
	}

	//重新设定camera大小和camera的移动比例
	void ChangeSize(float _currentCameraSize){
		mycamera.orthographicSize = _currentCameraSize;
		// Pan speed follows zoom, so a pixel of drag covers more world at larger sizes; at size
		// 2.5 on a 1920 screen it is 0.005.
		moveSpeed = unityBaseMoveSpeed * _currentCameraSize / screenCoefficient;

		// At 16:9 and size 7.5, min x becomes -38.1 + 13.3 = -24.8, narrowing the area the rig may
		// occupy.
		currentMin_xy = originMin_xy + mix_xyChangeNum * _currentCameraSize;
		currentMax_xy = originMax_xy + max_xyChangeNum * _currentCameraSize;

		// Re-clamps because the bounds may have moved inward past the current position.
		CameraMoveTransPositionClamp ();
	}

	//需要快捷选择的时候是否需要移动camera
	bool isNeedMoveCamera;
	Vector3 needMoveTargetPos;
	int isNeedMoveCameraTimer;
	/// <summary>
	/// Starts a glide toward targetPos, with z 0, which Update steps each frame.
	/// </summary>
	public void NeedMoveCamera(Vector2 targetPos){
		isNeedMoveCamera = true;
		isNeedMoveCameraTimer = 0;
		needMoveTargetPos = new Vector3 (targetPos.x, targetPos.y, 0);
	}


	//限定这一帧的camera移动位置开始
	void CameraMoveNextPositionClamp(){
		// Both clamps also force z to 0 on the rig.
		transform.position = new Vector3 (Mathf.Clamp (nextPosition.x, currentMin_xy.x, currentMax_xy.x), Mathf.Clamp (nextPosition.y, currentMin_xy.y, currentMax_xy.y), 0);
	}
	//限定这一帧的camera移动位置结束
	//限定当前的摄像机位置开始
	public void CameraMoveTransPositionClamp(){
		transform.position = new Vector3 (Mathf.Clamp (transform.position.x, currentMin_xy.x, currentMax_xy.x), Mathf.Clamp (transform.position.y, currentMin_xy.y, currentMax_xy.y), 0);
	}
	//限定当前的摄像机位置结束

	//+++++++++++++++++++进入商店的时候，隐藏地图++++++++++++++++++++++++++++++++++++++++++++
	public void moveTo1000(){
		// Moves only the camera child, 1000 units along x with z kept at -100; moveTo0 restores it
		// and flags cameraIsMoving.
		transform.GetChild(0).localPosition = new Vector3 (1000,0,-100);
	}
	public void moveTo0(){
		transform.GetChild(0).localPosition = new Vector3 (0,0,-100);
		cameraIsMoving = true;
	}

	//--------这段是双指缩放--------------------------
	private void FingerScale()
	{
		// Clears the spring-back flag so it does not pull the size while fingers are scaling.
		isPinchEnd = false;
		Vector2 newPosition1 = Input.GetTouch(0).position;
		Vector2 newPosition2 = Input.GetTouch(1).position;

		if ((newPosition2 - newPosition1).magnitude > fingerDistance)
		{
			//缩放
			float length;
			bool isEnlarge = this.isEnlarge(oldPosition1, oldPosition2, newPosition1, newPosition2, out length);

			if (isEnlarge)
			{
				// Starts from the live size: spreading by 50 px at size 4.5 gives 4.5 − 0.4 = 4.1,
				// which is then clamped to [minSize, maxSize].
				currentCameraSize = mycamera.orthographicSize;
				currentCameraSize -= scaleNum * length;
				currentCameraSize = Mathf.Clamp(currentCameraSize, minSize, maxSize);
				ChangeSize (currentCameraSize);
			}
			else
			{
				currentCameraSize = mycamera.orthographicSize;
				currentCameraSize += scaleNum * length;
				currentCameraSize = Mathf.Clamp(currentCameraSize, minSize, maxSize);
				ChangeSize (currentCameraSize);
			}
		}
		// The old positions update even when the fingers are too close to scale, so the next frame
		// measures from here.
		oldPosition1 = newPosition1;
		oldPosition2 = newPosition2;
	}

	/// <summary>
	/// 判断双指是否是放大操作
	/// </summary>
	/// <returns><c>true</c> if this instance is enlarge the specified oP1 oP2 nP1 nP2 length; otherwise, <c>false</c>.</returns>
	/// <param name="oP1">O p1.</param>
	/// <param name="oP2">O p2.</param>
	/// <param name="nP1">N p1.</param>
	/// <param name="nP2">N p2.</param>
	/// <param name="length">Length.</param>
	private bool isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2, out float length)
	{
		float leng1 = (oP2 - oP1).magnitude;
		float leng2 = (nP2 - nP1).magnitude;
		// Equal spacing returns false with length 0, which scales by zero.
		length = Mathf.Abs(leng2 - leng1);
		if (leng1 < leng2)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Keeps MyFinger.Fingers in step with the current touches. Slots whose id matches no touch are
	/// reset to -1, and matched slots receive the new Touch. Each new touch takes the first free
	/// slot, and a touch with no free slot is dropped.
	/// </summary>
	private void OnInitFinger()
	{

		Touch[] _touches = Input.touches;
		if (_touches.Length == 0) return;


		//先释放没有相关手指的碰触对象 
		foreach (MyFinger _finger in MyFinger.Fingers)
		{
			if (_finger.id == -1) continue;

			bool _find = false;
			foreach (Touch _touch in _touches)
			{
				if (_finger.id == _touch.fingerId)
				{
					_find = true; break;
				}
			}
			if (!_find) _finger.id = -1;
		}

		//建立新手指的碰触对象 
		foreach (Touch _touch in _touches)
		{
			bool _find = false;
			foreach (MyFinger _finger in MyFinger.Fingers)
			{
				if (_touch.fingerId == _finger.id)
				{
					_find = true;
					_finger.touch = _touch;
					break;
				}
			}

			if (!_find)
			{
				foreach (MyFinger _finger in MyFinger.Fingers)
				{
					if (_finger.id == -1)
					{
						_finger.id = _touch.fingerId;
						_finger.touch = _touch;
						break;
					}
				}
			}
		}
	}


	/// <summary>
	/// Screen size is read when the component is constructed, not on each call.
	/// </summary>
	private Vector3 screenRinghUp = new Vector3(Screen.width, Screen.height);
	private Vector3 screenLeftDown = new Vector3(0, 0, 0);
	public Vector3 screen_LeftDown = new Vector3(0, 0, 0);
	public Vector3 screen_RightUp = new Vector3(0, 0, 0);
	/// <summary>
	/// 获取屏幕左下角和右上角的世界坐标
	/// </summary>
	public void GetCameraEdgeVec()
	{

		// Uses Camera.main, not mycamera, to map the stored screen corners to world points.
		screen_LeftDown = Camera.main.ScreenToWorldPoint(screenLeftDown);
		screen_RightUp = Camera.main.ScreenToWorldPoint(screenRinghUp);
	}
	//----pc操作camera----
	Vector3 lastPcMousePos;

	private void PCMoveController(){
		
	}
	private float _currentMoveDistance;
	/// <summary>
	/// Pans by mouse movement since the previous call, with the same 30 px threshold as touch. The
	/// first delta is measured from lastPcMousePos as it stood.
	/// </summary>
	private void PCMove(){
		Vector2 deltaPos = lastPcMousePos - Input.mousePosition;
		lastPcMousePos = Input.mousePosition;
		_currentMoveDistance += deltaPos.magnitude;
		if (_currentMoveDistance > moveMinDistance) {
			transform.Translate (deltaPos.x * moveSpeed, deltaPos.y * moveSpeed, 0);//滑动的方向和图片移动的方向是相反的
			CameraMoveTransPositionClamp ();
		}
	}
}
