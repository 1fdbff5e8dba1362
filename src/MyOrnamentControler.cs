/*
 * Lets the player place a decoration on a rectangular floor grid by touch. Awake picks the object
 * to move: either a new pooled copy placed in the middle cell, or the static current object when
 * one is being re-edited. Start finds the floor, whose children are the cells in row-major order,
 * and ChangPoint snaps the object onto lastTrans. While the first touch drags the object, a floor
 * cell under the finger is used directly. Otherwise the screen point is tested against
 * screen-space wedges that Calculate builds for the border cells. Each path then clamps the cell
 * so the ornament's footprint stays on the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MyOrnamentControler : MonoBehaviour
{
	/// <summary>
	/// Hit-test region for one border cell. Four screen points are built around its centre, and two
	/// straight lines through them decide whether a touch belongs to the cell; floorPoint chooses
	/// which pair of lines applies.
	/// </summary>
	private class Scope
	{
		public int index;

		/// <summary>
		/// Slope and intercept of a boundary line y = k * x + b in screen pixels, together with k2
		/// and b2 below. Each direction test overwrites them, so they only hold the last test's
		/// lines.
		/// </summary>
		private float k1;

		private float b1;

		private float k2;

		private float b2;

		/// <summary>
		/// World position of the cell's centre, copied from the floor child in Calculate.
		/// </summary>
		public Vector3 zhongxin;

		public PointEdit floorPoint;

		public Vector2 panduandezhi;

		/// <summary>
		/// Screen-space copies of the centre and the four offset points, refreshed by SXZY on every
		/// test so they follow camera movement.
		/// </summary>
		private Vector2 _zhongxin;

		private Vector2 _shang;

		private Vector2 _xia;

		private Vector2 _zuo;

		private Vector2 _you;

		public void Calculate_K1()
		{
		}

		public void Calculate_K2()
		{
		}

		/// <summary>
		/// The scope's index is written to the out parameter even when the result is false, so
		/// callers must check the return value first.
		/// </summary>
		public bool IsThis(Vector2 v2, out int index)
		{
			index = this.index;
			switch (floorPoint)
			{
			case PointEdit.shang:
				return Shang(v2);
			case PointEdit.xia:
				return Xia(v2);
			case PointEdit.zuo:
				return Zuo(v2);
			case PointEdit.you:
				return You(v2);
			case PointEdit.zuoshang:
				return Zuoshang(v2);
			case PointEdit.youshang:
				return Youshang(v2);
			case PointEdit.zuoxia:
				return Zuoxia(v2);
			case PointEdit.youxia:
				return Youxia(v2);
			default:
				return false;
			}
		}

		private bool fun1(Vector2 v2)
		{
			if (v2.y > k1 * v2.x + b1)
			{
				return true;
			}
			return false;
		}

		private bool fun2(Vector2 v2)
		{
			if (v2.y < k2 * v2.x + b2)
			{
				return true;
			}
			return false;
		}

		private void SXZY()
		{
			// The offsets are twice as wide as they are tall, so the points form a flat diamond. A
			// centre at (1, 2, 0) gives shang (1, 2.38, 0) and zuo (0.24, 2, 0).
			Vector3 shang = new Vector3(0f, 0.38f, 0f) + zhongxin;
			Vector3 xia = new Vector3(0f, -0.38f, 0f) + zhongxin;
			Vector3 zuo = new Vector3(-0.76f, 0f, 0f) + zhongxin;
			Vector3 you = new Vector3(0.76f, 0f, 0f) + zhongxin;
			ChangV2(shang, xia, zuo, you);
		}

		private void ChangV2(Vector3 shang, Vector3 xia, Vector3 zuo, Vector3 you)
		{
			_zhongxin = Camera.main.WorldToScreenPoint(zhongxin);
			_shang = Camera.main.WorldToScreenPoint(shang);
			_xia = Camera.main.WorldToScreenPoint(xia);
			_zuo = Camera.main.WorldToScreenPoint(zuo);
			_you = Camera.main.WorldToScreenPoint(you);
		}

		/// <summary>
		/// Both lines pass through the right point, one to the bottom and one to the top. The match
		/// region is the wedge opening leftwards from _you: above the lower edge and on or below
		/// the upper edge.
		/// </summary>
		private bool Zuo(Vector2 v2)
		{
			SXZY();
			k1 = (_you.y - _xia.y) / (_you.x - _xia.x);
			b1 = _you.y - k1 * _you.x;
			k2 = (_you.y - _shang.y) / (_you.x - _shang.x);
			b2 = _you.y - k2 * _you.x;
			if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Both lines pass through the bottom point. The touch must lie above the line to the left
		/// point and on or above the line to the right point, a wedge opening upwards from _xia.
		/// </summary>
		private bool Shang(Vector2 v2)
		{
			SXZY();
			k1 = (_xia.y - _zuo.y) / (_xia.x - _zuo.x);
			k2 = (_xia.y - _you.y) / (_xia.x - _you.x);
			b1 = _xia.y - k1 * _xia.x;
			b2 = _xia.y - k2 * _xia.x;
			if (v2.y > k1 * v2.x + b1 && v2.y >= k2 * v2.x + b2)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Lines run from the left point to the bottom and to the top. A match is above the first
		/// and on or below the second, a wedge opening rightwards from _zuo.
		/// </summary>
		private bool You(Vector2 v2)
		{
			SXZY();
			k1 = (_zuo.y - _xia.y) / (_zuo.x - _xia.x);
			k2 = (_zuo.y - _shang.y) / (_zuo.x - _shang.x);
			b1 = _zuo.y - k1 * _zuo.x;
			b2 = _zuo.y - k2 * _zuo.x;
			if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Lines run from the top point. A match is below both lines, a wedge opening downwards
		/// from _shang.
		/// </summary>
		private bool Xia(Vector2 v2)
		{
			SXZY();
			k1 = (_shang.y - _zuo.y) / (_shang.x - _zuo.x);
			k2 = (_shang.y - _you.y) / (_shang.x - _you.x);
			b1 = _shang.y - k1 * _shang.x;
			b2 = _shang.y - k2 * _shang.x;
			if (v2.y < k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The lower-left edge line and the upper-right edge line form a band, and only the part
		/// left of and above the screen centre counts.
		/// </summary>
		private bool Zuoshang(Vector2 v2)
		{
			SXZY();
			k1 = (_xia.y - _zuo.y) / (_xia.x - _zuo.x);
			k2 = (_you.y - _shang.y) / (_you.x - _shang.x);
			b1 = _xia.y - k1 * _xia.x;
			b2 = _you.y - k2 * _you.x;
			if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x < _zhongxin.x && v2.y > _zhongxin.y)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A band between the lower-right edge line and the upper-left edge line, limited to the
		/// right of the centre.
		/// </summary>
		private bool Youshang(Vector2 v2)
		{
			SXZY();
			k1 = (_xia.y - _you.y) / (_xia.x - _you.x);
			k2 = (_zuo.y - _shang.y) / (_zuo.x - _shang.x);
			b1 = _xia.y - k1 * _xia.x;
			b2 = _zuo.y - k2 * _zuo.x;
			if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x > _zhongxin.x)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A band between the lower-right edge line and the upper-left edge line, limited to the
		/// left of the centre.
		/// </summary>
		private bool Zuoxia(Vector2 v2)
		{
			SXZY();
			k1 = (_you.y - _xia.y) / (_you.x - _xia.x);
			k2 = (_shang.y - _zuo.y) / (_shang.x - _zuo.x);
			b1 = _you.y - k1 * _you.x;
			b2 = _shang.y - k2 * _shang.x;
			if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x < _zhongxin.x)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A band between the lower-left edge line and the upper-right edge line, limited to the
		/// right of and below the centre.
		/// </summary>
		private bool Youxia(Vector2 v2)
		{
			SXZY();
			k1 = (_zuo.y - _xia.y) / (_zuo.x - _xia.x);
			k2 = (_shang.y - _you.y) / (_shang.x - _you.x);
			b1 = _zuo.y - k1 * _zuo.x;
			b2 = _shang.y - k2 * _shang.x;
			if (v2.y > k1 * v2.x + b1 && v2.y <= k2 * v2.x + b2 && v2.x > _zhongxin.x && v2.y < _zhongxin.y)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// One-based cell number, equal to the child index plus one. Awake overwrites the default
	/// value.
	/// </summary>
	public static int point = 14;

	private bool isCanUpdate;

	public static MyOrnamentControler instance;

	/// <summary>
	/// Border-cell regions keyed by zero-based child index, rebuilt by Calculate on each touch that
	/// grabs the object.
	/// </summary>
	private Dictionary<int, Scope> myScope = new Dictionary<int, Scope>();

	/// <summary>
	/// Item being placed; its row and column counts set the footprint in every clamp. Awake reads
	/// it, so it must be assigned before this component wakes.
	/// </summary>
	public static MyShopDecorate_Ornament ornament;

	private Transform lastTrans;

	private Transform transParent;

	/// <summary>
	/// Orientation flag: at -1 the ornament's row and column counts are swapped in every footprint
	/// calculation.
	/// </summary>
	public int local_X = 1;

	public int needMoveTo = 1;

	/// <summary>
	/// Zero-based child index of the current cell after clamping, kept in step with lastTrans.
	/// </summary>
	public int lastGrid = -1;

	public Transform move;

	private MyOrnamentLinsten linsten;

	private Vector3 _V3;

	/// <summary>
	/// When this is set before Awake, that object is re-edited instead of a new one being spawned.
	/// Awake clears it afterwards.
	/// </summary>
	public static GameObject current;

	private float moveX;

	private float moveY;

	private bool isSelect;

	private void Awake()
	{
		instance = this;
		if (current == null)
		{
			int middleRow = 0;
			int middleColumn = 0;
			middleRow = MyData.shopItemRow / 2;
			// For an even column count, the left of the two middle columns is used. With 6 by 6
			// cells, middleRow is 3 and middleColumn is 2, so point = 3 * 6 + 2 + 1 = 21 and
			// lastGrid = 20.
			if (MyData.shopItemColumn % 2 == 0)
			{
				middleColumn = MyData.shopItemColumn / 2 - 1;
			}
			else
			{
				middleColumn = MyData.shopItemColumn / 2;
			}
			point = middleRow * MyData.shopItemColumn + middleColumn + 1;
			lastGrid = point - 1;
			move = MyPoolManager.instance.GetGameObj(ornament.decoratePrefabInScene, base.transform).transform;
			linsten = move.gameObject.AddComponent<MyOrnamentLinsten>();
			Transform transform = GameObject.FindWithTag("Ornament").transform;
			// Every other child of the tagged ornament parent gets CloseBoxCollider called on its
			// listener; only move is left out.
			for (int i = 0; i < transform.childCount; i++)
			{
				if (!transform.GetChild(i).Equals(move))
				{
					transform.GetChild(i).GetComponent<MyOrnamentLinsten>().CloseBoxCollider();
				}
			}
		}
		else
		{
			// Re-editing takes the cell number from the object's own listener and turns off
			// isCanPoint on the scene input controller.
			move = current.transform;
			linsten = move.gameObject.GetComponent<MyOrnamentLinsten>();
			point = linsten.point;
			lastGrid = point - 1;
			MySceneInputController.Instance.isCanPoint = false;
		}
		// Update recognises a grab only when the first ray hit is named "move", so this rename is
		// required for dragging.
		move.name = "move";
		current = null;
		linsten.ornament_FromShoping = ornament;
		linsten.isEdit = true;
	}

	private void OnDisable()
	{
	}

	/// <summary>
	/// Runs as a coroutine. It centres the camera on the stored point for this cell number, then
	/// waits 0.06 seconds before the first snap.
	/// </summary>
	private IEnumerator Start()
	{
		transParent = GameObject.FindWithTag("Floor").transform;
		MyEditActivity.gameObj = move.gameObject;
		MyCameraCollerNew.Instance.NeedMoveCamera((Vector2)MyData.dicOrnamentPoint[point].MyVector3());
		MyData.isChangeEdit = true;
		// Cells are in row-major order, so the one-based point maps to child point - 1.
		lastTrans = transParent.GetChild(point - 1);
		yield return new WaitForSeconds(0.06f);
		ChangPoint();
	}

	private void Update()
	{
		if (Input.touchCount <= 0)
		{
			return;
		}
		if (Input.GetTouch(0).phase == TouchPhase.Began)
		{
			RaycastHit2D[] hits = RayDetection.Ray_Detection(Input.touches[0].position);
			// A grab counts only when the first hit is the moving object. It then stops camera
			// dragging and rebuilds the border regions from the current cell positions, which the
			// drag needs.
			if (hits != null && hits.Length > 0 && hits[0].collider.transform.name.Equals("move"))
			{
				lastTrans = transParent.GetChild(lastGrid);
				MyCameraCollerNew.Instance.IsCameraMove = false;
				isSelect = true;
				MapEditStateShowManager.Instance.Floor_state_Box = true;
				moveX = Input.mousePosition.x;
				moveY = Input.mousePosition.y;
				Calculate();
			}
		}
		else if (Input.GetTouch(0).phase == TouchPhase.Moved && isSelect)
		{
			RaycastHit2D[] moveHits = RayDetection.Ray_Detection(Input.touches[0].position);
			bool foundFloor = false;
			Transform floorTrans = null;
			// The first hit whose name contains "Floor" is used as the target cell. If there is
			// none, the border regions are tested against the touch position instead.
			for (int i = 0; i < moveHits.Length; i++)
			{
				if (moveHits[i].collider.transform.name.Contains("Floor"))
				{
					foundFloor = true;
					floorTrans = moveHits[i].collider.transform;
					break;
				}
			}
			if (foundFloor)
			{
				BelongGrid(floorTrans);
			}
			else
			{
				BelongGrid(Input.touches[0].position);
			}
		}
		// This is checked separately from the chain above, so the end of a touch always releases
		// the camera and clears the selection.
		if (Input.GetTouch(0).phase == TouchPhase.Ended)
		{
			MyCameraCollerNew.Instance.IsCameraMove = true;
			isSelect = false;
		}
	}

	/// <summary>
	/// Only cells in the first or last row or column get a Scope. Corners get the single-direction
	/// wedges, and the other edge cells get the diagonal ones.
	/// </summary>
	private void Calculate()
	{
		myScope = new Dictionary<int, Scope>();
		int edgeCount = (MyData.shopItemRow + MyData.shopItemColumn) * 2 - 4;
		for (int i = 0; i < MyData.shopItemRow; i++)
		{
			for (int j = 0; j < MyData.shopItemColumn; j++)
			{
				Scope scope = new Scope();
				if (i == 0 || i == MyData.shopItemRow - 1)
				{
					scope.zhongxin = transParent.GetChild(i * MyData.shopItemColumn + j).position;
					scope.index = i * MyData.shopItemColumn + j;
					if (i == 0 && j == 0)
					{
						scope.floorPoint = PointEdit.zuo;
					}
					else if (i == 0 && j == MyData.shopItemColumn - 1)
					{
						scope.floorPoint = PointEdit.xia;
					}
					else if (i == MyData.shopItemRow - 1 && j == 0)
					{
						scope.floorPoint = PointEdit.shang;
					}
					else if (i == MyData.shopItemRow - 1 && j == MyData.shopItemColumn - 1)
					{
						scope.floorPoint = PointEdit.you;
					}
					else if (i == 0)
					{
						scope.floorPoint = PointEdit.zuoxia;
					}
					else if (j == 0)
					{
						scope.floorPoint = PointEdit.zuoshang;
					}
					else if (i == MyData.shopItemRow - 1)
					{
						scope.floorPoint = PointEdit.youshang;
					}
					else if (j == MyData.shopItemColumn - 1)
					{
						scope.floorPoint = PointEdit.youxia;
					}
					myScope.Add(i * MyData.shopItemColumn + j, scope);
				}
				else if (j == 0 || j == MyData.shopItemColumn - 1)
				{
					scope.zhongxin = transParent.GetChild(i * MyData.shopItemColumn + j).position;
					scope.index = i * MyData.shopItemColumn + j;
					if (i == 0 && j == 0)
					{
						scope.floorPoint = PointEdit.zuo;
					}
					else if (i == 0 && j == MyData.shopItemColumn - 1)
					{
						scope.floorPoint = PointEdit.xia;
					}
					else if (i == MyData.shopItemRow - 1 && j == 0)
					{
						scope.floorPoint = PointEdit.shang;
					}
					else if (i == MyData.shopItemRow - 1 && j == MyData.shopItemColumn - 1)
					{
						scope.floorPoint = PointEdit.you;
					}
					else if (i == 0)
					{
						scope.floorPoint = PointEdit.zuoxia;
					}
					else if (j == 0)
					{
						scope.floorPoint = PointEdit.zuoshang;
					}
					else if (i == MyData.shopItemRow - 1)
					{
						scope.floorPoint = PointEdit.youshang;
					}
					else if (j == MyData.shopItemColumn - 1)
					{
						scope.floorPoint = PointEdit.youxia;
					}
					myScope.Add(i * MyData.shopItemColumn + j, scope);
				}
			}
		}
	}

	/// <summary>
	/// A touch on the current cell returns at once. Otherwise the cell is clamped so the footprint
	/// fits: rows count downwards from the anchor and columns count leftwards from it.
	/// </summary>
	private void BelongGrid(Transform trans)
	{
		int gridIndex = trans.GetSiblingIndex();
		if (gridIndex == lastGrid)
		{
			return;
		}
		int gridRow = gridIndex / MyData.shopItemColumn + 1;
		int occupiedRows = ornament.row;
		if (local_X == -1)
		{
			occupiedRows = ornament.column;
		}
		// Example with 6 by 6 cells and a footprint of 2 rows by 3 columns: index 31 is row 6,
		// past maxRow 5, so it moves up one row to 25. Its column is 2, below 3, so it shifts
		// right to 26 (row 5, column 3).
		int maxRow = MyData.shopItemRow - occupiedRows + 1;
		if (maxRow < gridRow)
		{
			gridIndex -= (gridRow - maxRow) * MyData.shopItemColumn;
		}
		int gridColumn = gridIndex % MyData.shopItemColumn + 1;
		int occupiedColumns = ornament.column;
		if (local_X == -1)
		{
			occupiedColumns = ornament.row;
		}
		int minColumn = occupiedColumns;
		if (minColumn > gridColumn)
		{
			gridIndex += minColumn - gridColumn;
		}
		lastGrid = gridIndex;
		lastTrans = transParent.GetChild(lastGrid);
		ChangPoint();
	}

	/// <summary>
	/// Applies the same clamp as the Transform overload, but the cell comes from matching the
	/// screen point against the border regions.
	/// </summary>
	private void BelongGrid(Vector2 v2)
	{
		int index = 0;
		bool found = false;
		// The first Scope whose test matches wins, so the dictionary order decides between
		// overlapping regions. If nothing matches, the item stays on lastGrid.
		foreach (int key in myScope.Keys)
		{
			if (myScope[key].IsThis(v2, out index))
			{
				found = true;
				break;
			}
		}
		if (!found || index == lastGrid)
		{
			return;
		}
		int gridRow = index / MyData.shopItemColumn + 1;
		int occupiedRows = ornament.row;
		if (local_X == -1)
		{
			occupiedRows = ornament.column;
		}
		int maxRow = MyData.shopItemRow - occupiedRows + 1;
		if (maxRow < gridRow)
		{
			index -= (gridRow - maxRow) * MyData.shopItemColumn;
		}
		int gridColumn = index % MyData.shopItemColumn + 1;
		int occupiedColumns = ornament.column;
		if (local_X == -1)
		{
			occupiedColumns = ornament.row;
		}
		int minColumn = occupiedColumns;
		if (minColumn > gridColumn)
		{
			index += minColumn - gridColumn;
		}
		lastGrid = index;
		lastTrans = transParent.GetChild(index);
		ChangPoint();
	}

	/// <summary>
	/// Re-fits the current cell using the present local_X, so a footprint that changed orientation
	/// is pushed back inside the grid.
	/// </summary>
	public void RotationGrid()
	{
		int gridIndex = lastTrans.GetSiblingIndex();
		int gridRow = gridIndex / MyData.shopItemColumn + 1;
		int occupiedRows = ornament.row;
		if (local_X == -1)
		{
			occupiedRows = ornament.column;
		}
		int maxRow = MyData.shopItemRow - occupiedRows + 1;
		if (maxRow < gridRow)
		{
			gridIndex -= (gridRow - maxRow) * MyData.shopItemColumn;
		}
		int gridColumn = gridIndex % MyData.shopItemColumn + 1;
		int occupiedColumns = ornament.column;
		if (local_X == -1)
		{
			occupiedColumns = ornament.row;
		}
		int minColumn = occupiedColumns;
		if (minColumn > gridColumn)
		{
			gridIndex += minColumn - gridColumn;
		}
		lastGrid = gridIndex;
		lastTrans = transParent.GetChild(lastGrid);
		ChangPoint();
	}

	public void ChangPoint()
	{
		// Places the object on the cell with a z offset of -10. The listener then receives the
		// one-based cell number before EditChangShow runs.
		move.localPosition = lastTrans.localPosition + new Vector3(0f, 0f, -10f);
		MyEditActivity.gameObj = move.gameObject;
		int siblingIndex = lastTrans.GetSiblingIndex();
		linsten.point = siblingIndex + 1;
		linsten.EditChangShow();
	}

	/// <summary>
	/// Steps along from the current cell by the footprint's width: ornament.column cells when
	/// local_X is 1, ornament.row otherwise. If that passes the last cell it steps back instead,
	/// then the usual clamp runs.
	/// </summary>
	public void AddNextOrnament()
	{
		int index = 0;
		index = lastGrid;
		if (local_X == 1)
		{
			// With 36 cells and a column count of 2, lastGrid 10 goes to 12. lastGrid 35 would
			// exceed index 35, so it goes to 34.
			if (lastGrid + ornament.column > transParent.childCount - 1)
			{
				index--;
			}
			else
			{
				index += ornament.column;
			}
		}
		else if (lastGrid + ornament.row > transParent.childCount - 1)
		{
			index -= ornament.row;
		}
		else
		{
			index += ornament.row;
		}
		int gridRow = index / MyData.shopItemColumn + 1;
		int occupiedRows = ornament.row;
		if (local_X == -1)
		{
			occupiedRows = ornament.column;
		}
		int maxRow = MyData.shopItemRow - occupiedRows + 1;
		if (maxRow < gridRow)
		{
			index -= (gridRow - maxRow) * MyData.shopItemColumn;
		}
		int gridColumn = index % MyData.shopItemColumn + 1;
		int occupiedColumns = ornament.column;
		if (local_X == -1)
		{
			occupiedColumns = ornament.row;
		}
		int minColumn = occupiedColumns;
		if (minColumn > gridColumn)
		{
			index += minColumn - gridColumn;
		}
		lastGrid = index;
		lastTrans = transParent.GetChild(lastGrid);
		ChangPoint();
	}
}
