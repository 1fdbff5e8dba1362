/*
 * A ScrollRect subclass that ignores the built-in pointer drag events and instead polls Input
 * every frame to move content.anchoredPosition itself. Update calls MovePhone, which follows one
 * finger; MovePC holds the same logic for the mouse and is not called from Update. Each poller
 * runs three phases held in shared flags. While isClickScroll is true, the content follows the
 * pointer delta, damped and clamped once it is past an edge. After release, is_DragEnd runs a
 * decaying glide, and once the per-frame delta falls below one unit, is_StartElatic lerps the
 * content back into range. Subclasses set the tuning values in Assignment and react through the
 * three *_New callbacks.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Axis ranges used throughout: horizontally the in-range anchoredPosition.x runs from -(content
/// width - view width) up to 0, vertically y runs from 0 up to content height - view height, and
/// content no larger than the view along an axis is pulled back to 0 on it.
/// </summary>
public class MyScrollViewNew : ScrollRect
{ 
    /// <summary>
    /// 该脚本挂载的对象的矩形数据
    /// </summary>
    protected RectTransform rect = null;
    
    /// <summary>
    /// 上一个滑动dt
    /// </summary>
    protected float deltaPosX = 0;

    /// <summary>
    /// 上一个滑动dt
    /// </summary>
    protected float deltaPosY = 0;
    
    /// <summary>
    /// 本次拖动速度增益
    /// </summary>
    protected float speed = 1f;

    /// <summary>
    /// 速度限制
    /// </summary>
    protected float limitSpeed = 0.5f;

    /// <summary>
    /// 滑动距离限制(回弹是否滑出屏幕):0.5f为一半 1f为不会滑出屏幕
    /// </summary>
    protected float limitDistance = 0.4f; //不应过大

    /// <summary>
    /// 回弹速度增益
    /// </summary>
    protected float limitElatic = 10;

    /// <summary>
    /// limitInertia惯性速度增益
    /// </summary>
    protected float limitInertia = 9;

    /// <summary>
    /// 鼠标拖动时长影响速度
    /// </summary>
    protected Vector2 moveVelocity = Vector2.one;

    /// <summary>
    /// 屏幕分辨率对速度 的 系数[比如输入1920 X 1080 则系数为1；输入1280 X 720 则系数为 1280 / 1920]
    /// </summary>
    protected float screenCoefficient = 1;

    /// <summary>
    /// 是否可以拖动
    /// </summary>
    public bool is_Drag = true;

    /// <summary>
    /// 是否拖拽抬起
    /// </summary>
    public bool is_DragEnd = false;

    /// <summary>
    /// 是否开始回弹
    /// </summary>
    public bool is_StartElatic = false;

    /// <summary>
    /// 是否拖动内部成片区域
    /// </summary>
    public bool isClickScroll = false;

    /// <summary>
    /// 是否为  不可拖动内容部分
    /// </summary>
    public bool is_OnlyNotDrag = false;

    /// <summary>
    /// 初始化鼠标点击位置
    /// </summary>
    protected float lastx = 0;
    /// <summary>
    /// In MovePC these hold the previous frame's mouse position; MovePhone stores a past touch
    /// delta in them for its direction-reversal check instead.
    /// </summary>
    protected float lasty = 0;

    /// <summary>
    /// 鼠标拖动后位置
    /// </summary>
    protected float currentx = 0;
    protected float currenty = 0;

    /// <summary>
    /// 限制scrollView的实际大小 和 最前面显示区域的 缩放
    /// </summary>
    public float limitScale = 1f;

    /// <summary>
    /// 当前的手指的Phase为 Began的ID
    /// 使用Touch.fingerId【触摸ID】 当摸触摸结束则ID会被释放 可以被其他Touch使用
    /// </summary>
    private int currentFingerID = -1;

    protected override void Awake()
    {
        base.Awake();
        //对象的矩形数据
        rect = GetComponent<RectTransform>();
        // Assignment runs after rect is cached and resets the public fields it touches, so
        // inspector values for limitScale and the state flags are overwritten at Awake.
        Assignment();
    }
    /// <summary>
    /// 可修改参数在此赋值
    /// </summary>
    protected virtual void Assignment()
    {
        // These values replace the field initialisers; for example limitDistance ends up 0.2 here,
        // not 0.4.
        speed = 1f;// 0f  2f
        limitSpeed = 0.5f;// 0.01f  1f
        limitDistance = 0.2f;// 0f  0.5f
        limitElatic = 10;// 0.01f  10
        limitInertia = 9;//0.1f  10

        limitScale = 1f;// 0.2f  1.5f
        
        is_DragEnd = false;
        is_StartElatic = false;
        isClickScroll = false;
        moveVelocity = Vector2.one;
        currentFingerID = -1;

        // Example: Screen.width 1280 gives 1280/1920 ≈ 0.667, so speed becomes 1/0.667 = 1.5 and
        // the hit box shrinks to two thirds; at 1920 both stay 1. The division must come after
        // speed is set above, and a width of 0 would make speed infinite.
        screenCoefficient = Screen.width / 1920f;//根据画布比例计算出的自适应分辨率系数
        //根据分辨率系数 计算出 速度系数 使速度更适应大小
        speed = speed / screenCoefficient;
    }

	protected virtual void Update()
	{
        // Only the touch poller runs; MovePC is reached only if a subclass overrides Update to
        // call it.
        MovePhone ();
    }

    /// <summary>
    /// 正常运行需为正方形的scrollview
    /// </summary>
	protected virtual void MovePC()
    {
        // is_Drag gates only new input here; the glide and snap-back blocks below sit outside it,
        // so they keep running if dragging is switched off mid-glide.
        if (is_Drag)
        {
            // While is_OnlyNotDrag is set, presses are ignored but a glide already under way still
            // finishes.
            if (!is_OnlyNotDrag)
            {
                //鼠标按下 取消滑动效果
                if (Input.GetMouseButtonDown(0))
                {
                    //停止滑动
                    is_DragEnd = false;
				    is_StartElatic = false;
				    isClickScroll = false;
				
				    // Only the x delta is cleared on press; deltaPosY keeps its old value until
				    // the next held frame overwrites it.
				    deltaPosX = 0;
				    // Needs a camera tagged MainCamera. The rect's pivot is projected to screen
				    // pixels and the hit box is centred on it, so the box matches the visible area
				    // only when the pivot sits at the rect's centre.
				    Vector2 wp = Camera.main.WorldToScreenPoint(rect.position);

                    //判断鼠标触点是否在该Scroll区域
                    if (Input.mousePosition.x <= wp.x + (rect.rect.width / 2) * screenCoefficient * limitScale)
                    {
                        if (Input.mousePosition.x >= wp.x - (rect.rect.width / 2) * screenCoefficient * limitScale)
                        {
                            if (Input.mousePosition.y <= wp.y + (rect.rect.height / 2) * screenCoefficient * limitScale)
                            {
                                if (Input.mousePosition.y >= wp.y - (rect.rect.height / 2) * screenCoefficient * limitScale)
                                {
                                    // Example: view 400×300, pivot on screen at (960,540),
                                    // coefficient and limitScale 1 → presses with x in 760..1160
                                    // and y in 390..690 start a drag; on a 1280-wide screen the
                                    // half-width becomes 200×0.667 ≈ 133.
                                    isClickScroll = true;
									OnBeginDrag_New();
                                }
                            }
                        }
                    }

                    // Click scroll init
                    lastx = Input.mousePosition.x;
                    // Recorded for every press, inside the box or not, so the first held frame
                    // measures its delta from here.
                    lasty = Input.mousePosition.y;
                }
                //鼠标不弹出 开始滚动 
                else if (Input.GetMouseButton(0) && isClickScroll)
                {
                    //方向控制
                    if (horizontal)
                    {
                        //获取位移
                        deltaPosX = Input.mousePosition.x - lastx;
                        // Screen-pixel delta since the last frame; advancing lastx each frame
                        // keeps deltas from adding up.
                        lastx = Input.mousePosition.x;

                        //如果内容面板原本的大小小于 子物体面板面积 则 认定为不能滑动
                        if (content.rect.width <= rect.rect.width)
                        {
                            // Content no wider than the view moves at limitSpeed times the normal
                            // rate and is clamped to ±limitDistance of the view width around 0;
                            // e.g. width 400 and 0.2 → ±80.
                            content.anchoredPosition += new Vector2(speed * limitSpeed * deltaPosX, 0);
                            content.anchoredPosition = new Vector2(Mathf.Clamp((float)content.anchoredPosition.x, -rect.rect.width * limitDistance, rect.rect.width * limitDistance), content.anchoredPosition.y);
                        }
                        //如果 滑动左边界contentanchoredPosition大于0 或者 滑动右边界content大于  则认定为需要回弹
                        else if (content.anchoredPosition.x > 0 || content.anchoredPosition.x < -(content.rect.width - rect.rect.width))
                        {
                            content.anchoredPosition += new Vector2(speed * limitSpeed * deltaPosX, 0);
                            // Already past an edge: damped movement, clamped so the overshoot is
                            // at most limitDistance of the view width; e.g. content 1000, view
                            // 400, 0.2 → x in [-680, 80].
                            content.anchoredPosition = new Vector2(Mathf.Clamp((float)content.anchoredPosition.x, -(content.rect.width - rect.rect.width) - rect.rect.width * limitDistance, rect.rect.width * limitDistance), content.anchoredPosition.y);
                        }
                        else
                        {
                            // In range the move is neither damped nor clamped, so one large delta
                            // can carry the content past an edge; the next frame then takes the
                            // damped branch.
                            content.anchoredPosition += new Vector2(speed * deltaPosX, 0);
                        }
                    }
                    if (vertical)
                    {
                        deltaPosY = Input.mousePosition.y - lasty;
                        lasty = Input.mousePosition.y;

                        // Vertical range is mirrored: overshoot means y below 0 or above content
                        // height - view height.
                        if (content.rect.height <= rect.rect.height)
                        {
                            content.anchoredPosition += new Vector2(0, speed * limitSpeed * deltaPosY);
                            content.anchoredPosition = new Vector2(content.anchoredPosition.x, Mathf.Clamp(content.anchoredPosition.y, -rect.rect.height * limitDistance, rect.rect.height * limitDistance));
                        }
                        else if (content.anchoredPosition.y < 0 || content.anchoredPosition.y > content.rect.height - rect.rect.height)
                        {
                            content.anchoredPosition += new Vector2(0, speed * limitSpeed * deltaPosY);
                            // e.g. content 1000, view 400, 0.2 → y in [-80, 680].
                            content.anchoredPosition = new Vector2(content.anchoredPosition.x, Mathf.Clamp(content.anchoredPosition.y, -rect.rect.height * limitDistance, content.rect.height - rect.rect.height + rect.rect.height * limitDistance));
                        }
                        else
                        {
                            content.anchoredPosition += new Vector2(0, speed * deltaPosY);
                        }
                    }
                    if (horizontal || vertical)
                    {
						// Raised on every held frame while either axis is enabled, even if the
						// mouse did not move.
						OnDrag_New();
                    }
                    // Returning here skips the glide and snap-back code, so neither phase advances
                    // while the button is held.
                    return;
                }
                //鼠标弹出 开始移动效果 
                else if (Input.GetMouseButtonUp(0) && isClickScroll)
                {
                    // The glide starts from the last held frame's delta, which acts as the initial
                    // velocity.
                    is_DragEnd = true;
                    isClickScroll = false;
					OnEndDrag_New();
                }
            }
        }

        // Runs every frame whatever is_Drag and is_OnlyNotDrag say.
        if (is_DragEnd)
        {
			if (horizontal) 
			{
				//滚动大小小于surface 则需要弹回轴点
				if (content.rect.width <= rect.rect.width)
				{
					// Lerp with t = deltaTime×50 is clamped to 1 once a frame lasts 0.02 s or
					// more, zeroing the delta at once; at 60 fps (t ≈ 0.83) about 17% of it
					// survives each frame.
					deltaPosX = Mathf.Lerp(deltaPosX, 0, Time.deltaTime * 50f);
					content.anchoredPosition += new Vector2(speed * limitSpeed * deltaPosX, 0);
					content.anchoredPosition = new Vector2(Mathf.Clamp((float)content.anchoredPosition.x, -rect.rect.width * limitDistance, rect.rect.width * limitDistance), content.anchoredPosition.y);
					
					// Under one unit per frame the glide ends and snap-back takes over; here the x
					// delta is left as is rather than zeroed.
					if (Mathf.Abs(deltaPosX) < 1)
					{
						is_StartElatic = true;
						is_DragEnd = false;
					}
				}
				//滚动大小大于surface 则默认为可惯性滑动 如果超过滚动最大边界 则需要弹回边界
				else if (content.anchoredPosition.x > 0 || content.anchoredPosition.x < -(content.rect.width - rect.rect.width))
				{
					//此处防止单向拖动 直接拖住弹回
					if (deltaPosX * content.anchoredPosition.x < 0)
					{
						// A delta whose sign is opposite to the offset's sign heads back into
						// range (e.g. x > 0 moving left), so it keeps light inertia at full speed;
						// a delta pushing further out is damped hard below.
						deltaPosX = Mathf.Lerp(deltaPosX, 0, Time.deltaTime * limitInertia);
						content.anchoredPosition += new Vector2(speed * deltaPosX, 0);
					}
					else
					{
						deltaPosX = Mathf.Lerp(deltaPosX, 0, Time.deltaTime * 50f);
						content.anchoredPosition += new Vector2(speed * limitSpeed * deltaPosX, 0);
					}
					content.anchoredPosition = new Vector2(Mathf.Clamp((float)content.anchoredPosition.x, -(content.rect.width - rect.rect.width) - rect.rect.width * limitDistance, rect.rect.width * limitDistance), content.anchoredPosition.y);
					
					if (Mathf.Abs(deltaPosX) < 1)
					{
						is_StartElatic = true;
						is_DragEnd = false;
					}
				}
				//大小大于surface 并且 没有超过边界 则 滑动惯性
				else
				{
					// limitInertia 9 at 60 fps gives t ≈ 0.15, keeping about 85% per frame, so a
					// 30-unit delta drops below 1 after about 21 frames.
					deltaPosX = Mathf.Lerp(deltaPosX, 0, Time.deltaTime * limitInertia);
					content.anchoredPosition += new Vector2(speed * deltaPosX, 0);
					
					if (Mathf.Abs(deltaPosX) < 1)
					{
						is_StartElatic = true;
						is_DragEnd = false;
					}
				}
			}
			// Both axes share is_DragEnd, so whichever axis finishes its glide first ends it for
			// the other as well.
			if (vertical)
			{
				if (content.rect.height <= rect.rect.height)
				{
					// Narrow content glides with the fast decay and stays clamped to
					// ±limitDistance of the view height.
					deltaPosY = Mathf.Lerp(deltaPosY, 0, Time.deltaTime * 50f);
					content.anchoredPosition += new Vector2(0, speed * limitSpeed * deltaPosY);
					
					content.anchoredPosition = new Vector2(content.anchoredPosition.x, Mathf.Clamp(content.anchoredPosition.y, -rect.rect.height * limitDistance, rect.rect.height * limitDistance));
					
					if (Mathf.Abs(deltaPosY) < 1)
					{
                        deltaPosY = 0;
						is_StartElatic = true;
						is_DragEnd = false;
					}
				}
				else if (content.anchoredPosition.y < 0 || content.anchoredPosition.y > content.rect.height - rect.rect.height)
				{
                    // Same inward test as on x: y < 0 with an upward delta, or y above the limit
                    // with a downward one, counts as moving back into range.
                    if(deltaPosY * content.anchoredPosition.y < 0)
                    {
                        deltaPosY = Mathf.Lerp(deltaPosY, 0, Time.deltaTime * limitInertia);
					    content.anchoredPosition += new Vector2(0, speed * deltaPosY);
                    }
                    else
                    {
					    deltaPosY = Mathf.Lerp(deltaPosY, 0, Time.deltaTime * 50f);
					    content.anchoredPosition += new Vector2(0, speed * limitSpeed * deltaPosY);
                    }
					content.anchoredPosition = new Vector2(content.anchoredPosition.x, Mathf.Clamp(content.anchoredPosition.y, -rect.rect.height * limitDistance, content.rect.height - rect.rect.height + rect.rect.height * limitDistance));
					
					if (Mathf.Abs(deltaPosY) < 1)
					{
                        deltaPosY = 0;
						is_StartElatic = true;
						is_DragEnd = false;
					}
				}
				else
				{
					deltaPosY = Mathf.Lerp(deltaPosY, 0, Time.deltaTime * limitInertia);
					content.anchoredPosition += new Vector2(0, speed * deltaPosY);
					
					if (Mathf.Abs(deltaPosY) < 1)
					{
						deltaPosY = 0;
						is_StartElatic = true;
						is_DragEnd = false;
					}
				}
			}
        }
        else if (is_StartElatic)
        {
            // Snap-back phase: each branch lerps toward the nearest in-range position at
            // limitElatic×deltaTime per frame; with 10 at 60 fps that covers about 17% of the
            // remaining gap each frame.
            if (horizontal)
            {
                if (content.rect.width <= rect.rect.width)
                {
                    if (content.anchoredPosition.x != 0)
                    {
                        // The whole vector is lerped, so on a two-axis view this also pulls y
                        // toward 0.
                        content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, Vector2.zero, Time.deltaTime * limitElatic);
                        // Snaps exactly once within one unit, since a lerp on its own only
                        // approaches the target.
                        if (content.anchoredPosition.magnitude < 1)
                        {
                            content.anchoredPosition = Vector2.zero;
                            is_StartElatic = false;
                        }
                    }
                    else
                    {
                        is_StartElatic = false;
                    }
                }
                else if (content.anchoredPosition.x > 0)
                {
                    // Also lerps both axes, so y is drawn to 0 while x returns from past the left
                    // edge.
                    content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, Vector2.zero, Time.deltaTime * limitElatic);
                    if (content.anchoredPosition.magnitude < 1)
                    {
                        content.anchoredPosition = Vector2.zero;
                        is_StartElatic = false;
                    }
                }
                else if (content.anchoredPosition.x < -(content.rect.width - rect.rect.width))
                {
                    // Keeps y and targets the far x limit; e.g. content 1000, view 400 → x = -600.
                    Vector2 tempPos = new Vector2(-(content.rect.width - rect.rect.width), content.anchoredPosition.y);
                    content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, tempPos, Time.deltaTime * limitElatic);
                    if (Vector2.Distance(content.anchoredPosition, tempPos) < 1)
                    {
                        content.anchoredPosition = tempPos;
                        is_StartElatic = false;
                    }
                }
                else
                {
                    // An in-range x clears the flag here, but the vertical branch below still runs
                    // in this frame.
                    is_StartElatic = false;
                }
            }

            // Mirrors the horizontal snap-back with the vertical range, targeting y = 0 or y =
            // content height - view height.
            if (vertical)
            {
                if (content.rect.height <= rect.rect.height)
                {
                    if (content.anchoredPosition.y != 0)
                    {
                        content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, Vector2.zero, Time.deltaTime * limitElatic);
                        if (content.anchoredPosition.magnitude < 1)
                        {
                            content.anchoredPosition = Vector2.zero;
                            is_StartElatic = false;
                        }
                    }
                    else
                    {
                        is_StartElatic = false;
                    }
                }
                else if (content.anchoredPosition.y < 0)
                {
                    content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, Vector2.zero, Time.deltaTime * limitElatic);
                    if (content.anchoredPosition.magnitude < 1)
                    {
                        content.anchoredPosition = Vector2.zero;
                        is_StartElatic = false;
                    }
                }
                else if (content.anchoredPosition.y > content.rect.height - rect.rect.height)
                {
                    Vector2 tempPos = new Vector2(content.anchoredPosition.x, content.rect.height - rect.rect.height);
                    content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, tempPos, Time.deltaTime * limitElatic);
                    if (Vector2.Distance(content.anchoredPosition, tempPos) < 1)
                    {
                        content.anchoredPosition = tempPos;
                        is_StartElatic = false;
                    }
                }
                else
                {
                    is_StartElatic = false;
                }
            }
        }
    }

    /// <summary>
    /// Touch counterpart of MovePC: one tracked finger drives the drag, and the glide and snap-back
    /// below run only while is_Drag is true, so clearing it freezes the content mid-glide.
    /// </summary>
    protected virtual void MovePhone()
    {
        if (is_Drag)
        {
            if (!is_OnlyNotDrag)
            {
                // With touches present but touchCount 0, the else branch below skips the glide and
                // goes straight to snap-back.
                if (Input.touches != null)
                {
                    if (Input.touchCount > 0)
                    {
                        #region 固定接受的手指
                        //该Scroll开始于的 手指为第一只手指 其他手指不影响该Scroll 
                        if (currentFingerID == -1)
                        {
                            // The first touch in the array becomes the tracked finger; other
                            // fingers are ignored until it ends.
                            currentFingerID = Input.touches[0].fingerId;
                        }

                        for (int i = 0; i < Input.touchCount; i++)
                        {
                            if (Input.touches[i].fingerId == currentFingerID)
                            {
                                //开启手指滚动 操作
                                if (Input.touches[i].phase == TouchPhase.Began)
                                {
                                    // Same reset and hit test as the mouse press; the box is
                                    // checked against Input.mousePosition.
                                    is_DragEnd = false;
                                    is_StartElatic = false;
                                    isClickScroll = false;

                                    deltaPosX = 0;
                                    Vector2 wp = Camera.main.WorldToScreenPoint(rect.position);

                                    //判断手指触点是否在该Scroll区域
                                    if (Input.mousePosition.x <= wp.x + (rect.rect.width / 2) * screenCoefficient * limitScale)
                                    {
                                        if (Input.mousePosition.x >= wp.x - (rect.rect.width / 2) * screenCoefficient * limitScale)
                                        {
                                            if (Input.mousePosition.y <= wp.y + (rect.rect.height / 2) * screenCoefficient * limitScale)
                                            {
                                                if (Input.mousePosition.y >= wp.y - (rect.rect.height / 2) * screenCoefficient * limitScale)
                                                {
                                                    isClickScroll = true;

                                                    OnBeginDrag_New();
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (Input.touches[i].phase == TouchPhase.Moved && isClickScroll)
                                {
                                    //方向控制
                                    if (horizontal)
                                    {
                                        //获取位移
                                        deltaPosX = Input.touches[i].deltaPosition.x;

                                        //横向滑动检测如果和上一次方向不同 则将重置lastx 作为 第一次接触屏幕 开始操作
                                        if (lastx * deltaPosX < 0)
                                        {
                                            // A sign change between lastx and this delta skips the
                                            // frame: lastx takes the new delta and the method
                                            // returns, so the vertical move and OnDrag_New are
                                            // skipped too. lastx is written only here in this
                                            // method.
                                            lastx = deltaPosX;
                                            return;
                                        }

                                        //如果内容面板原本的大小小于 子物体面板面积 则 认定为不能滑动
                                        if (content.rect.width <= rect.rect.width)
                                        {
                                            // Same three-way damping and clamping as the mouse
                                            // path, driven by Unity's per-frame touch
                                            // deltaPosition.
                                            content.anchoredPosition += new Vector2(speed * limitSpeed * deltaPosX, 0);
                                            content.anchoredPosition = new Vector2(Mathf.Clamp((float)content.anchoredPosition.x, -rect.rect.width * limitDistance, rect.rect.width * limitDistance), content.anchoredPosition.y);
                                        }
                                        //如果 滑动左边界contentanchoredPosition大于0 或者 滑动右边界content大于  则认定为需要回弹
                                        else if (content.anchoredPosition.x > 0 || content.anchoredPosition.x < -(content.rect.width - rect.rect.width))
                                        {
                                            content.anchoredPosition += new Vector2(speed * limitSpeed * deltaPosX, 0);
                                            content.anchoredPosition = new Vector2(Mathf.Clamp((float)content.anchoredPosition.x, -(content.rect.width - rect.rect.width) - rect.rect.width * limitDistance, rect.rect.width * limitDistance), content.anchoredPosition.y);
                                        }
                                        else
                                        {
                                            content.anchoredPosition += new Vector2(speed * deltaPosX, 0);
                                        }
                                    }
                                    if (vertical)
                                    {
                                        deltaPosY = Input.touches[i].deltaPosition.y;

                                        //纵向滑动检测如果和上一次方向不同 则将重置lasty 作为 第一次接触屏幕 开始操作
                                        if (lasty * deltaPosY < 0)
                                        {
                                            // Same reversal check on y; returning here also skips
                                            // OnDrag_New for this frame.
                                            lasty = deltaPosY;
                                            return;
                                        }

                                        if (content.rect.height <= rect.rect.height)
                                        {
                                            content.anchoredPosition += new Vector2(0, speed * limitSpeed * deltaPosY);
                                            content.anchoredPosition = new Vector2(content.anchoredPosition.x, Mathf.Clamp(content.anchoredPosition.y, -rect.rect.height * limitDistance, rect.rect.height * limitDistance));
                                        }
                                        else if (content.anchoredPosition.y < 0 || content.anchoredPosition.y > content.rect.height - rect.rect.height)
                                        {
                                            content.anchoredPosition += new Vector2(0, speed * limitSpeed * deltaPosY);
                                            content.anchoredPosition = new Vector2(content.anchoredPosition.x, Mathf.Clamp(content.anchoredPosition.y, -rect.rect.height * limitDistance, content.rect.height - rect.rect.height + rect.rect.height * limitDistance));
                                        }
                                        else
                                        {
                                            content.anchoredPosition += new Vector2(0, speed * deltaPosY);
                                        }
                                    }
                                    if (horizontal || vertical)
                                    {
                                        OnDrag_New();
                                    }
                                }
                                else if (Input.touches[i].phase == TouchPhase.Ended && isClickScroll)
                                {
                                    // Releases the tracked finger. If other fingers remain,
                                    // isClickScroll stays true, and next frame whichever touch is
                                    // first in the array is adopted, whose Moved events keep
                                    // dragging.
                                    currentFingerID = -1;

                                    // The glide begins only when the lifted finger was the last
                                    // one on screen.
                                    if (Input.touchCount <= 1)
                                    {
                                        is_DragEnd = true;
                                        isClickScroll = false;
                                        OnEndDrag_New();
                                    }
                                }
                            }
                        } 
                        #endregion
                    }
                    else
                    {
                        // Elatic begin
                        if (isClickScroll)
                        {
                            // Touches vanished while the drag was still open: no glide, straight
                            // to snap-back, with OnEndDrag_New still raised.
                            is_StartElatic = true;
                            isClickScroll = false;

                            OnEndDrag_New();
                        }
                    }
                }
                else
                {//Input.touches返回null 则认定为抬起 动作
                    // Elatic begin
                    if (isClickScroll)
                    {
                        is_StartElatic = true;
                        isClickScroll = false;

                        OnEndDrag_New();
                    }
                }
            }
            #region 抬起时滚动
            if (is_DragEnd)
            {
				if (horizontal)
				{
					//滚动大小小于surface 则需要弹回轴点
					if (content.rect.width <= rect.rect.width)
					{
						deltaPosX = Mathf.Lerp(deltaPosX, 0, Time.deltaTime * 50f);
						content.anchoredPosition += new Vector2(speed * limitSpeed * deltaPosX, 0);
						content.anchoredPosition = new Vector2(Mathf.Clamp((float)content.anchoredPosition.x, -rect.rect.width * limitDistance, rect.rect.width * limitDistance), content.anchoredPosition.y);
						
						if (Mathf.Abs(deltaPosX) < 1)
						{
                            // Every branch here zeros the delta when the glide ends, so a later
                            // press starts clean.
                            deltaPosX = 0;
							is_StartElatic = true;
							is_DragEnd = false;
						}
					}
					//滚动大小大于surface 则默认为可惯性滑动 如果超过滚动最大边界 则需要弹回边界
					else if (content.anchoredPosition.x > 0 || content.anchoredPosition.x < -(content.rect.width - rect.rect.width))
					{
						//此处防止单向拖动 直接拖住弹回
						if (deltaPosX * content.anchoredPosition.x < 0)
						{
							// Heading back into range keeps full-speed inertia; pushing further
							// out is damped hard below.
							deltaPosX = Mathf.Lerp(deltaPosX, 0, Time.deltaTime * limitInertia);
							content.anchoredPosition += new Vector2(speed * deltaPosX, 0);
						}
						else
						{
							deltaPosX = Mathf.Lerp(deltaPosX, 0, Time.deltaTime * 50f);
							content.anchoredPosition += new Vector2(speed * limitSpeed * deltaPosX, 0);
						}
						content.anchoredPosition = new Vector2(Mathf.Clamp((float)content.anchoredPosition.x, -(content.rect.width - rect.rect.width) - rect.rect.width * limitDistance, rect.rect.width * limitDistance), content.anchoredPosition.y);
						
						if (Mathf.Abs(deltaPosX) < 1)
						{
                            deltaPosX = 0;
							is_StartElatic = true;
							is_DragEnd = false;
						}
					}
					//大小大于surface 并且 没有超过边界 则 滑动惯性
					else
					{
						deltaPosX = Mathf.Lerp(deltaPosX, 0, Time.deltaTime * limitInertia);
						content.anchoredPosition += new Vector2(speed * deltaPosX, 0);
						
						if (Mathf.Abs(deltaPosX) < 1)
						{
                            deltaPosX = 0;
							is_StartElatic = true;
							is_DragEnd = false;
						}
					}
				}
				if (vertical)
				{
					if (content.rect.height <= rect.rect.height)
					{
						deltaPosY = Mathf.Lerp(deltaPosY, 0, Time.deltaTime * 50f);
						content.anchoredPosition += new Vector2(0, speed * limitSpeed * deltaPosY);
						
						content.anchoredPosition = new Vector2(content.anchoredPosition.x, Mathf.Clamp(content.anchoredPosition.y, -rect.rect.height * limitDistance, rect.rect.height * limitDistance));
						
						if (Mathf.Abs(deltaPosY) < 1)
						{
                            deltaPosY = 0;
							is_StartElatic = true;
							is_DragEnd = false;
						}
					}
					else if (content.anchoredPosition.y < 0 || content.anchoredPosition.y > content.rect.height - rect.rect.height)
					{
                        if(deltaPosY * content.anchoredPosition.y < 0)
                        {
                            deltaPosY = Mathf.Lerp(deltaPosY, 0, Time.deltaTime * limitInertia);
					        content.anchoredPosition += new Vector2(0, speed * deltaPosY);
                        }
                        else
                        {
					        deltaPosY = Mathf.Lerp(deltaPosY, 0, Time.deltaTime * 50f);
					        content.anchoredPosition += new Vector2(0, speed * limitSpeed * deltaPosY);
                        }
						content.anchoredPosition = new Vector2(content.anchoredPosition.x, Mathf.Clamp(content.anchoredPosition.y, -rect.rect.height * limitDistance, content.rect.height - rect.rect.height + rect.rect.height * limitDistance));
						
						if (Mathf.Abs(deltaPosY) < 1)
						{
                            deltaPosY = 0;
							is_StartElatic = true;
							is_DragEnd = false;
						}
					}
					else
					{
						deltaPosY = Mathf.Lerp(deltaPosY, 0, Time.deltaTime * limitInertia);
						content.anchoredPosition += new Vector2(0, speed * deltaPosY);
						
						if (Mathf.Abs(deltaPosY) < 1)
						{
                            deltaPosY = 0;
							is_StartElatic = true;
							is_DragEnd = false;
						}
					}
				}
            } 
            #endregion

            #region 开始回弹滚动
            else if (is_StartElatic)
            {
                if (horizontal)
                {
                    if (content.rect.width <= rect.rect.width)
                    {
                        if (content.anchoredPosition.x != 0)
                        {
                            content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, Vector2.zero, Time.deltaTime * limitElatic);
                            if (content.anchoredPosition.magnitude < 1)
                            {
                                content.anchoredPosition = Vector2.zero;
                                is_StartElatic = false;
                            }
                        }
                        else
                        {
                            is_StartElatic = false;
                        }
                    }
                    else if (content.anchoredPosition.x > 0)
                    {
                        // Keeps the current y and lerps only x back to 0.
                        Vector2 tempPos = new Vector2(0, content.anchoredPosition.y);
                        content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, tempPos, Time.deltaTime * limitElatic);
                        if (Vector2.Distance(content.anchoredPosition, tempPos) < 1)
                        {
                            content.anchoredPosition = tempPos;
                            is_StartElatic = false;
                        }
                    }
                    else if (content.anchoredPosition.x < -(content.rect.width - rect.rect.width))
                    {
                        Vector2 tempPos = new Vector2(-(content.rect.width - rect.rect.width), content.anchoredPosition.y);
                        content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, tempPos, Time.deltaTime * limitElatic);
                        if (Vector2.Distance(content.anchoredPosition, tempPos) < 1)
                        {
                            content.anchoredPosition = tempPos;
                            is_StartElatic = false;
                        }
                    }
                    else if (!vertical)
                    {
                        is_StartElatic = false;
                    }
                }

                if (vertical)
                {
                    if (content.rect.height <= rect.rect.height)
                    {
                        if (content.anchoredPosition.y != 0)
                        {
                            content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, Vector2.zero, Time.deltaTime * limitElatic);
                            if (content.anchoredPosition.magnitude < 1)
                            {
                                content.anchoredPosition = Vector2.zero;
                                is_StartElatic = false;
                            }
                        }
                        else
                        {
                            is_StartElatic = false;
                        }
                    }
                    else if (content.anchoredPosition.y < 0)
                    {
                        content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, Vector2.zero, Time.deltaTime * limitElatic);
                        if (content.anchoredPosition.magnitude < 1)
                        {
                            content.anchoredPosition = Vector2.zero;
                            is_StartElatic = false;
                        }
                    }
                    else if (content.anchoredPosition.y > content.rect.height - rect.rect.height)
                    {
                        Vector2 tempPos = new Vector2(content.anchoredPosition.x, content.rect.height - rect.rect.height);
                        content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, tempPos, Time.deltaTime * limitElatic);
                        if (Vector2.Distance(content.anchoredPosition, tempPos) < 1)
                        {
                            content.anchoredPosition = tempPos;
                            is_StartElatic = false;
                        }
                    }
                    else
                    {
                        is_StartElatic = false;
                    }
                }
            } 
            #endregion
        }
    }

    /// <summary>
    /// Empty overrides that skip base switch off ScrollRect's own pointer dragging, so content
    /// moves only through the polling above.
    /// </summary>
    public override void OnBeginDrag(PointerEventData eventData)
    {
        
    }

    public override void OnDrag(PointerEventData eventData)
    {
        
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        
    }

    #region 拖动事件
    /// <summary>
    /// Raised when a press or touch begins inside the hit box.
    /// </summary>
    public virtual void OnBeginDrag_New()
    {

    }

    /// <summary>
    /// Raised on each frame in which the drag code has moved the content.
    /// </summary>
    public virtual void OnDrag_New()
    {

    }

    /// <summary>
    /// Raised when the drag ends, on release, when touches vanish, or from IsOnlyNotDrag(true).
    /// </summary>
    public virtual void OnEndDrag_New()
    {

    }
    #endregion 

    /// <summary>
    /// Passing true closes any drag and hands it to the glide phase, which still runs;
    /// OnEndDrag_New fires even if no drag was active. Passing false only lets presses start drags
    /// again.
    /// </summary>
    public virtual void IsOnlyNotDrag(bool _is_OnlyNotDrag = true)
    {
        if (_is_OnlyNotDrag)
        {
            is_OnlyNotDrag = true;
            is_DragEnd = true;
            isClickScroll = false;
            OnEndDrag_New();
        }
        else
        {
            is_OnlyNotDrag = false;
        }
    }

}
