/*
 * Recycles a fixed pool of NGUI grid children so that a long data list can scroll while only about
 * three view-heights of rows exist. Start sizes the pool from the panel's view and the grid's cell
 * size, and binds each child through the ChangeState callback. Update then watches the panel
 * position: each cell-length of scroll moves one row of children from one end of the grid to the
 * other, shifts this transform by one cell to hide the jump, and rebinds those children.
 * listIndex, childIndex, curUpdateRowCount and canUpdateRowCount are shared by the scroll, insert
 * and remove paths, and each path must keep them consistent. Data set by SetListData becomes
 * children only through Start or ReInitGridBuffer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GridBuffer : MonoBehaviour {

	/// <summary>
	/// Backing copy of the bound items; every data index in this class refers to a position in this
	/// list.
	/// </summary>
	private ArrayList _listData = new ArrayList();
	/// <summary>
	/// Receives an item and the child transform that should show it, each time a child is created
	/// or recycled; the grid never fills children itself.
	/// </summary>
	public delegate void ChangeState(object data, Transform trans);
	private ChangeState changeStateHandle;
	/// <summary>
	/// Instantiated once per pooled child; it is required whenever the list is not empty.
	/// </summary>
	public GameObject prefabGo;

	private UIPanel panel;
	private UIScrollView scrollView;
	private UIGrid grid;

	/// <summary>
	/// Layout recorded by the first Start and restored by later runs, so ReInitGridBuffer starts
	/// again from the recorded positions.
	/// </summary>
	private Vector3 gridInitPos;
	private Vector2 initOffset;
	private Vector3 initPos;

	/// <summary>
	/// Each row shift moves this value by exactly one gridInterval, so a fast scroll is handled one
	/// row per frame.
	/// </summary>
	private float upPos = 0;			//滑动的参考点
	private float gridInterval = 0;		//网格间距

	private int gridCountLimit = 0;    //每列的个数
	private int viewRowCount = 0;      //可视区显示的行数
	/// <summary>
	/// Data index bound to the last grid child; together with GetBeginListIndex it defines the
	/// window of items the children hold. A value of -1 means no child has been bound yet.
	/// </summary>
	private int listIndex = -1;			//与配置表数据对应的索引
	/// <summary>
	/// Once recycling starts this stays at viewRowCount; it rises above that only when a forward
	/// step finds no row left to recycle.
	/// </summary>
	private int childIndex = 0;			//与当前可视区中的索引

	/// <summary>
	/// Total rows minus the pool's rows: 50 items at 2 per line with 4 visible rows gives 25 − 12 =
	/// 13. Short lists make it negative.
	/// </summary>
	private int canUpdateRowCount = 0;    //可更新的总行数
	private int curUpdateRowCount = 0;    //当前已更新的总行数

	/// <summary>
	/// True until the first Start has stored the initial layout.
	/// </summary>
	private bool notIint = true;
	/// <summary>
	/// When false, child i shows item i and Update does nothing.
	/// </summary>
	private bool isValid = false;
	private bool isVertival = true;
	/// <summary>
	/// Set by Init; until then the public mutators change only the data list.
	/// </summary>
	private bool initFlag = false;

	/// <summary>
	/// Finds the panel and scroll view above and the grid below; Start, GetGameGoByIndex and Find
	/// call it lazily.
	/// </summary>
	private void Init()
	{
		initFlag = true;

		panel = GetComponentInParent<UIPanel>();
		scrollView = GetComponentInParent<UIScrollView>();
		grid = GetComponentInChildren<UIGrid>();        
	}
    /// <summary>
    /// ReInitGridBuffer also calls this after emptying the pool. Order matters: gridInterval and
    /// isVertival must be set before GetViewRowCount, and viewRowCount before the pool is built and
    /// before isValid and canUpdateRowCount are derived.
    /// </summary>
    private void Start()
    {
		if (!initFlag)
		{
			Init();
		}

		// Later runs move the panel, the grid and the clip offset back to the values recorded by
		// the first run.
		if (!notIint)
		{
            panel.transform.localPosition = initPos;
			grid.transform.localPosition = gridInitPos;
            panel.clipOffset = initOffset;
        }
		else
		{
			notIint = false;
			gridInitPos = grid.transform.localPosition;
			initOffset = panel.clipOffset;
			initPos = panel.transform.localPosition;
		}

		gridCountLimit = grid.maxPerLine;
		if (gridCountLimit == 0)
			gridCountLimit = 1;

		
		// upPos starts at the panel's coordinate on the scroll axis, so row shifts are measured
		// from the restored start.
		if(scrollView.movement == UIScrollView.Movement.Vertical)	//当前网格缓冲是垂直的
		{
			isVertival = true;
			isValid = true;
			gridInterval = grid.cellHeight;
			upPos = panel.transform.localPosition.y;
		}
		else if (scrollView.movement == UIScrollView.Movement.Horizontal)	//当前网格缓冲是水平的
		{
			isVertival = false;
			isValid = true;
			gridInterval = grid.cellWidth;
			upPos = panel.transform.localPosition.x;
        }

		viewRowCount = GetViewRowCount();	//可视区行数
        ReScrollDragState();				

        // The pool is built before JudgeValid, and both use the same viewRowCount, so their sizes
        // agree.
        InitInstantiaGameObj();
        isValid = JudgeValid();             //根据数据判断是否会缓冲
		canUpdateRowCount = GetCanUpdateRowCount();
    }

	public ArrayList GetListData() { return _listData; }

	/// <summary>
	/// DestroyImmediate, walked from the last child down, empties the grid at once. Because of
	/// that, only the children Start creates are counted later by GetBeginListIndex and
	/// ExcessObjCount; Destroy would leave the old children counted until the frame ends.
	/// </summary>
	public void ReInitGridBuffer()
	{
        if (!initFlag)
		{
			return;
		}
            
		int childCount = grid.transform.childCount;
		for (int i = childCount - 1; i >= 0; i--)
			DestroyImmediate(grid.GetChild(i).gameObject);

		grid.repositionNow = true;
		// Reset so that InitInstantiaGameObj counts listIndex up from -1 again.
		listIndex = -1;
		childIndex = 0;
		curUpdateRowCount = 0;

		Start();
	}

	/// <summary>
	/// Rebinds the existing children in place without creating or destroying any. Binding starts at
	/// the first child's data index and stops when the data runs out.
	/// </summary>
	public void FlushGridBuffer()
	{
		if (!initFlag)
		{
			return;
		}

		viewRowCount = GetViewRowCount();	//可视区行数
		ReScrollDragState();

		isValid = JudgeValid();
		canUpdateRowCount = GetCanUpdateRowCount();

		int index = GetBeginListIndex();
		if (index < 0)
		{
			index = 0;
		}

		for (int i = 0; i < grid.transform.childCount; i++)
		{
			Transform child = grid.GetChild(i);
			if (_listData.Count <= index)
				return;
			SetObjInfo(_listData[index++], child.gameObject);
		}
	}

    private void ReScrollDragState()
    {
        // Example: 4 visible rows at 3 per line hold 12 items, so 11 items lock scrolling and 12
        // allow it.
        if (_listData.Count < (viewRowCount * gridCountLimit))    //数据少于可视区能放下的数据时不允许滑动
            scrollView.enabled = false;
        else
            scrollView.enabled = true;
    }

    private int GetViewRowCount()
    {
        Vector2 size = panel.GetViewSize();
        float size2;
        if (isVertival)
            size2 = size.y;
        else
            size2 = size.x;
        // Partly visible rows count as whole rows: a 500-unit view with 120-unit cells gives 5.
        int count = Mathf.CeilToInt(size2 / gridInterval);
        return count;
    }

    private int GetCanUpdateRowCount()
    {
        return Mathf.CeilToInt((float)_listData.Count / (float)gridCountLimit) - viewRowCount * 3;
    }

    private int GetBeginListIndex()
    {
        // Data index of the first child: listIndex 29 with 24 children gives 6. Children passed to
        // Destroy still count here until the frame ends, and the insert path compensates for that.
        return listIndex - (grid.transform.childCount - 1);
    }

    private bool JudgeValid()
    {
        if (gridCountLimit == 0)
            gridCountLimit = 1;
        int tempNum = _listData.Count % gridCountLimit;
        // Recycling applies only when the items exceed three view-heights of whole rows plus the
        // leftover partial row. With 4 rows at 2 per line, 25 items (leftover 1) give 25 > 25,
        // false, while 26 items give 26 > 24, true.
        return _listData.Count > viewRowCount * gridCountLimit * 3 + tempNum;
    }

    private void InitInstantiaGameObj()
    {
        // Without a prefab nothing is built; an empty list needs no prefab.
        if (!prefabGo && _listData.Count > 0)
        {
            Debug.LogError("GridBuffer.PrefabGo没有被赋值!!!");
            return;
        }

        if (gridCountLimit == 0)
            gridCountLimit = 1;
        int tempNum = _listData.Count % gridCountLimit;
        int lastCount = viewRowCount * gridCountLimit * 3 + tempNum;
        // Creates one child per item, up to the limit JudgeValid uses, binding item i to child i.
        // For example, 50 items with 4 rows at 2 per line create 24 children and leave listIndex
        // at 23.
        int count = _listData.Count > lastCount ? lastCount : _listData.Count;
        for (int i = 0; i < count; i++)
        {
            listIndex++;
            GameObject temp = NGUITools.AddChild(grid.gameObject, prefabGo);
            SetObjInfo(_listData[i], temp);
        }

        grid.Reposition();
    }

    private void SetObjInfo(object data, GameObject go)
    {
        // Without a callback, children are created or moved but never filled.
        if (changeStateHandle != null)
            changeStateHandle(data, go.transform);
    }

    private void Update()
    {
        if (!isValid)
            return;

        if (isVertival)
        {
            VerticalUpdata();
        }
        else
        {
            HorizontalUpdata();
        }
    }

	/// <summary>
	/// 拖动时缓冲更新
	/// </summary>
	/// <param name="dragForwardDire"></param>
    private void DragUpdate(bool dragForwardDire)
    {        
        // The pool keeps viewRowCount rows ahead of the visible area, so a forward row is recycled
        // only when childIndex passes viewRowCount; childIndex then steps back to it. With 4
        // visible rows, steps 1 to 4 recycle nothing and step 5 shifts one row. After
        // canUpdateRowCount shifts, childIndex keeps growing.
        if (dragForwardDire)
        {
            childIndex++;
            if (childIndex > viewRowCount)
            {
                if (curUpdateRowCount < canUpdateRowCount)
                {
                    curUpdateRowCount++;
                    childIndex--;
                    // Position comes first: both calls check the remaining data against listIndex,
                    // and BeginObjMuxToEnd advances listIndex, so the guards agree only in this
                    // order.
                    BeginPosResetToEnd();
                    BeginObjMuxToEnd(false);
                    grid.Reposition();
                }                
            }
        }
        else
        {
            // Backward is the mirror case: the last row moves to the front while childIndex is
            // below viewRowCount and a forward shift remains to undo.
            childIndex--;
            if (childIndex >= viewRowCount)
                return;
            if (curUpdateRowCount > 0)
            {
                curUpdateRowCount--;
                childIndex++;
                EndPosResetToBegin();
                EndObjMuxToBegin(false);
                grid.Reposition();
            }                
        }
    }

    private void VerticalUpdata()
    {
		// A rise of one cell height in panel y from upPos counts as one forward row; the if/else
		// handles at most one row per frame.
		if (panel.transform.localPosition.y >= upPos + gridInterval)
        {
			upPos = upPos + gridInterval;
			DragUpdate(true);
        }
		else if (panel.transform.localPosition.y < upPos - gridInterval)
        {
			upPos = upPos - gridInterval;
			DragUpdate(false);
        }
    }

    private void HorizontalUpdata()
    {
		// Here forward means the panel moving toward negative x.
		if (panel.transform.localPosition.x < upPos - gridInterval)
        {
			upPos = upPos - gridInterval;
			DragUpdate(true);
        }
		else if (panel.transform.localPosition.x >= upPos + gridInterval)
        {
			upPos = upPos + gridInterval;
			DragUpdate(false);
        }
    }

	/// <summary>
    /// 拖放时网格最尾的位置调整（将网格缓冲中第一列网格移动为最后一列）
	/// </summary>
    private void BeginPosResetToEnd()
    {
        int curCount = _listData.Count - 1 - listIndex;
        // Skipped when fewer than a full row of items lies after listIndex. After the first row
        // goes to the end and the grid repositions, every remaining row sits one cell earlier.
        // Moving this transform one cell down (vertical) or right (horizontal) keeps those rows
        // where they were on screen.
        if (curCount < gridCountLimit)
            return;
        if (isVertival)
        {
            float tempY = transform.localPosition.y - gridInterval;
            transform.localPosition = new Vector3(transform.localPosition.x, tempY, 0);
        }
        else
        {
            float tempX = transform.localPosition.x + gridInterval;
            transform.localPosition = new Vector3(tempX, transform.localPosition.y, 0);
        }

        scrollView.UpdateScrollbars(true);
    }

	/// <summary>
	/// 拖放时网格最前的位置调整（将网格缓冲中最末一列网格移动为第一列）
	/// </summary>
    private void EndPosResetToBegin()
    {
        int beginIndex = GetBeginListIndex();
        // Skipped unless at least gridCountLimit − 1 items lie before the first child. The move is
        // the reverse of BeginPosResetToEnd, since the rows sit one cell later once the last row
        // comes to the front.
        if (beginIndex + 1 < gridCountLimit)
            return;
        if (isVertival)
        {
            float tempY = transform.localPosition.y + gridInterval;
            transform.localPosition = new Vector3(transform.localPosition.x, tempY, 0);
        }
        else
        {
            float tempX = transform.localPosition.x - gridInterval;
            transform.localPosition = new Vector3(tempX, transform.localPosition.y, 0);
        }

        scrollView.UpdateScrollbars(true);
    }

	/// <summary>
	/// 拖放时网格末端的数据调整（将网格缓冲中第一列网格移动为最后一列）
	/// </summary>
	/// <param name="isAddData">Is add data.</param>
    private void BeginObjMuxToEnd(bool isAddData = false)
    {
        // isAddData moves a single child instead of a whole row; every call in this class uses the
        // whole-row form.
        int count = isAddData ? 1 : gridCountLimit;
        int curCount = _listData.Count - 1 - listIndex;
        if (curCount < gridCountLimit)
            return;

        for (int i = 0; i < count; i++)
        {
            if (_listData.Count <= listIndex)
                return;

            listIndex++;
            // Child 0 holds the item just before the window, so it is rebound to the item after
            // listIndex.
            Transform tempTrans = grid.transform.GetChild(0);
            tempTrans.SetAsLastSibling();
			if(changeStateHandle != null)
            	changeStateHandle(_listData[listIndex], tempTrans);
        }
    }

    /// <summary>
	/// 拖放时网格前端的数据调整（将网格缓冲中最末一列网格移动为第一列）
    /// </summary>
    private void EndObjMuxToBegin(bool isAddData = false)
    {
        int count = isAddData ? 1 : gridCountLimit;
        int beginIndex = GetBeginListIndex();
        if (beginIndex + 1 < gridCountLimit)
            return;

        for (int i = 0; i < count; i++)
        {
            // Each step moves the last child to the front, binds it to the item before the window
            // and lowers listIndex. The loop stops once item 0 is bound: with 2 per line and the
            // first child at item 1, only one child moves.
            Transform tempTrans = grid.transform.GetChild(grid.transform.childCount - 1);
            tempTrans.SetAsFirstSibling();
			if(changeStateHandle != null)
            	changeStateHandle(_listData[--beginIndex], tempTrans);

            listIndex--;
            if (beginIndex == 0)
                return;
        }
    }

    /// <summary>
    /// 设置缓冲网格的数据
    /// </summary>
    /// <param name="listData">数据列表</param>
    /// <param name="handle">执行数据的回调</param>
    public void SetListData(IList listData, ChangeState handle)
    {
        // Stores only the callback and a copy of the items.
        changeStateHandle = handle;

        _listData.Clear();
        _listData.AddRange(listData);
    }

    /// <summary>
    /// 增加列数据
    /// </summary>
    /// <param name="data">数据</param>
    public void AddData(object data)
    {
        // Appending passes index = Count, which is past listIndex, so once recycling is active
        // Insert takes its after-the-window path.
        int index = _listData.Count;
        Insert(data, index);
    }

    /// <summary>
    /// 获取数据的数目
    /// </summary>
    /// <returns>The list count.</returns>
    public int GetListCount()
    {
        return _listData.Count;
    }

    /// <summary>
    /// 获取数据
    /// </summary>
    /// <returns>The data by index.</returns>
    /// <param name="index">Index.</param>
    public object GetDataByIndex(int index)
    {
        return _listData[index];
    }

    /// <summary>
    /// 插入数据
    /// </summary>
    /// <param name="data">数据</param>
    /// <param name="index">数据插入的位置</param>
    public void Insert(object data, int index)
    {
        // The data changes first; before Init nothing else happens, and Start later builds from
        // the new list.
        _listData.Insert(index, data);
        if(!initFlag)
        {
            return;
        }
            
        // Tells InsertComputeUpdateInfo that gridCountLimit − 1 children were passed to Destroy
        // and are still counted by childCount.
        bool isDynDestroy = false;
        canUpdateRowCount = GetCanUpdateRowCount();

        isValid = JudgeValid();
        if (!isValid)   //数据不足以支撑缓冲
        {
            // Without recycling, child i mirrors item i, so the new child goes to the item's
            // sibling index.
            GameObject temp = NGUITools.AddChild(grid.gameObject, prefabGo);
            temp.transform.SetSiblingIndex(index);
            SetObjInfo(_listData[index], temp);
                        
            listIndex++;
        }
        else            //数据可以支撑缓冲
        {
            // An insertion inside or before the window shifts the items it shows by one, so the
            // children must be rearranged to keep showing consecutive items.
            if (index <= listIndex)      //新数据添加在最尾之前
            {
                int beginIndex = GetBeginListIndex();
                if (index >= beginIndex)        //新数据添加可视区中
                {
                    if (gridCountLimit > 1)     //网格缓冲是两列及以上
                    {
                        int excessObjCount = ExcessObjCount();
                        // The pool is one child short of a new row beyond its whole rows. Instead
                        // of adding a child, the trailing partial row is destroyed and its last
                        // surviving child is reused for the new item.
                        if (excessObjCount == gridCountLimit - 1)   //满足动态销毁条件
                        {
                            int lastIndex = DynDestory();
                            isDynDestroy = true;
                            Transform trans = grid.GetChild(lastIndex);
                            beginIndex = GetBeginListIndex();
                            int temp = (index - beginIndex);
                            // DynDestory lowered listIndex by gridCountLimit − 1 while the
                            // destroyed children still count, so beginIndex came out that much
                            // lower; subtracting it again gives the item's offset in the window.
                            trans.SetSiblingIndex((temp - (gridCountLimit - 1)));
                            SetObjInfo(_listData[index], trans.gameObject);
                        }
                        else                        //值创建对象
                        {
                            beginIndex = GetBeginListIndex();
                            GameObject tempGo = NGUITools.AddChild(grid.gameObject, prefabGo);
                            beginIndex = GetBeginListIndex();
                            int temp = (index - beginIndex);
                            // AddChild has already raised childCount but listIndex is raised only
                            // afterwards, so beginIndex is one lower and temp − 1 is the item's
                            // offset.
                            tempGo.transform.SetSiblingIndex(temp - 1);
                            SetObjInfo(_listData[index], tempGo);

                            listIndex++;
                        }
                    }
                    else            //网格缓冲是一列
                    {                        
                        // With one item per line, the last child is reused for the new item; the
                        // item it showed now lies past listIndex, so listIndex and the child count
                        // stay unchanged.
                        Transform temp = grid.GetChild(grid.transform.childCount - 1);
                        int tempInt = (index - beginIndex);
                        temp.SetSiblingIndex(tempInt);
                        SetObjInfo(_listData[index], temp.gameObject);
                    }
                }
                else                            //新数据添加在可视区的上侧
                {
                    // Inserted before the window: each shown item's index grew by one, so the
                    // window gains the item just before it at the front.
                    if (gridCountLimit > 1)
                    {
                        int excessObjCount = ExcessObjCount();
                        if (excessObjCount == gridCountLimit - 1)   //满足动态销毁条件
                        {
                            int lastIndex = DynDestory();
                            isDynDestroy = true;
                            Transform trans = grid.GetChild(lastIndex);
                            trans.SetAsFirstSibling();
                            // GetBeginListIndex is low by gridCountLimit − 1 for the same reason
                            // as above, so adding that back names the item just before the first
                            // child.
                            SetObjInfo(_listData[GetBeginListIndex() + (gridCountLimit - 1)], trans.gameObject);
                        }
                        else                        //值创建对象
                        {
                            beginIndex = GetBeginListIndex();
                            GameObject tempGo = NGUITools.AddChild(grid.gameObject, prefabGo);
                            tempGo.transform.SetAsFirstSibling();
                            // beginIndex was read before AddChild, so it is the old first index,
                            // which now belongs to the item just before the window.
                            SetObjInfo(_listData[beginIndex], tempGo);

                            listIndex++;
                        }
                    }
                    else                        //网格缓冲是一列
                    {
                        // The last child's item now lies past listIndex, so that child moves to
                        // the front for the item before the window.
                        Transform temp = grid.GetChild(grid.transform.childCount - 1);
                        temp.SetAsFirstSibling();
                        SetObjInfo(_listData[GetBeginListIndex()], temp.gameObject);
                    }
                }
            }
            else                              //新数据添加在最末
            {
                // After the window only the trailing partial row changes. It is trimmed when a
                // full extra row would form, or extended by one child bound to the next item; with
                // one item per line nothing changes.
                if (gridCountLimit > 1)
                {
                    int excessObjCount = ExcessObjCount();
                    if (excessObjCount == gridCountLimit - 1)   //满足动态销毁条件
                    {
                        DynDestory();
                        isDynDestroy = true;
                    }
                    else                        //值创建对象
                    {
                        GameObject tempGo = NGUITools.AddChild(grid.gameObject, prefabGo);
                        tempGo.transform.SetAsLastSibling();
                        SetObjInfo(_listData[++listIndex], tempGo);
                    }
                }
            }
        }

        InsertComputeUpdateInfo(isDynDestroy);        
        Invoke("DelayReposition", 0f);
    }

    private void InsertComputeUpdateInfo(bool isDynDestroy)
    {
        // Applies a forward row shift that DragUpdate could not make, since childIndex above
        // viewRowCount means scrolling went past the pool with no row left. Children pending
        // destruction are subtracted first, and the shift happens only when the pool holds whole
        // rows.
        int lastIndex = 0;
        int temp = grid.transform.childCount;
        if (isDynDestroy)
            temp = temp - (gridCountLimit - 1);
        if (temp > viewRowCount * 3 * gridCountLimit)
            lastIndex = temp % gridCountLimit;

        if (lastIndex == 0 && childIndex > viewRowCount)
        {
            BeginPosResetToEnd();
            BeginObjMuxToEnd();

            childIndex--;
            curUpdateRowCount++;
        }
    }

    //动态销毁对象
    private int DynDestory()
    {
        // Lowers listIndex once per destroyed child and returns the index of the last survivor.
        // Destroy takes effect only at the end of the frame, so with 26 children and 3 per line it
        // destroys children 25 and 24 and returns 23 while childCount is still 26.
        int lastIndex = grid.transform.childCount - 1;
        for (int i = 0; i < (gridCountLimit - 1); i++)
        {
            Destroy(grid.GetChild(lastIndex--).gameObject);

            listIndex--;
        }

        return lastIndex;
    }

    /// <summary>
    /// 获取指定索引的gameObject
    /// </summary>
    /// <returns>The game go by index.</returns>
    /// <param name="index">Index.</param>
    public GameObject GetGameGoByIndex(int index)
    {
        // index is a data index. Without recycling it is also the child index; with recycling it
        // is mapped through the window, so with the first child at item 6, item 10 is child 4.
        // Items outside the window give null.
        if (!initFlag)
            Init();
        if (!isValid)
        {
            Transform childTrans = grid.GetChild(index);
            if (childTrans)
                return childTrans.gameObject;
            else
                return null;
        }
        if (index <= listIndex)
        {
            int beginIndex = GetBeginListIndex();
            if (index >= beginIndex)
            {
                int temp = index - beginIndex;
                Transform childTrans = grid.GetChild(temp);
                return childTrans.gameObject;
            }
        }

        return null;
    }

    /// <summary>
    /// 获取指定索引的component
    /// </summary>
    /// <returns>The game go by index.</returns>
    /// <param name="index">Index.</param>
    public T GetGameGoByIndex<T>(int index) where T : Component
    {
        var go = GetGameGoByIndex(index);
        if (go)
            return go.GetComponent<T>();
        else
            return default(T);
    }

    public GameObject GetGameGoByData(object data)
    {
        // IndexOf finds the first equal item, so with duplicates only that item's child is looked
        // up.
        int index = _listData.IndexOf(data);
        if (index >= 0)
            return GetGameGoByIndex(index);
        else
            return null;
    }

    public T GetGameGoByData<T>(object data) where T : Component
    {
        var go = GetGameGoByData(data);
        if (go)
            return go.GetComponent<T>();
        else
            return default(T);
    }

    public T Find<T>(Predicate<T> match)
    {
        // Each item is cast to T, so the list must hold only items compatible with T. The first
        // match is returned, or default(T) when nothing matches.
        if (!initFlag)
            Init();
        T temp = default(T);
        for (int i = 0; i < _listData.Count; i++)
        {
            T item = (T)_listData[i];
            if (match(item))
                return (T)_listData[i];
        }
        return temp;
    }

    /// <summary>
    /// 移除缓冲中最后一个数据
    /// </summary>
    public bool Remove()
    {
        // Returns false on an empty list.
        if (_listData.Count > 0)
            return RemoveAt(_listData.Count - 1);
        else
            return false;
    }

    /// <summary>
    /// 移除指定数据
    /// </summary>
    public bool Remove(object data)
    {
        int index = _listData.IndexOf(data);
        if (index >= 0)
            return RemoveAt(index);
        else
            return false;
    }

    /// <summary>
    /// 移除最后一个指定数据
    /// </summary>
    public bool RemoveLast(object data)
    {
        int index = _listData.LastIndexOf(data);
        if (index >= 0)
            return RemoveAt(index);
        else
            return false;
    }

    /// <summary>
    /// 移除指定索引位置数据
    /// </summary>
    public bool RemoveAt(int index)
    {
        // The item is removed first when the index is in range; before Init only the data list
        // changes.
        bool isRemove = false;
        if (_listData.Count > index)
        {
            _listData.RemoveAt(index);
            isRemove = true;
        }

        if (!initFlag)
            return isRemove;

        canUpdateRowCount = GetCanUpdateRowCount();

        // isValid still reflects the count before the removal; it is recomputed at the end.
        if (!isValid)       //数据不足以支撑缓冲
        {
            // Without recycling, child i shows item i, so that child is destroyed.
            Transform tempTrans = grid.GetChild(index);
            if (tempTrans)
            {
                Destroy(tempTrans.gameObject);
                listIndex--;
            }
            else
                return false;
        }
        else                //数据可以支撑缓冲
        {
            // Inside the window the freed child is reused at one end instead of being destroyed.
            if (index <= listIndex)
            {
                int beginIndex = GetBeginListIndex();
                if (index >= beginIndex)
                {
                    if (gridCountLimit > 1)     //网格缓冲是两列及以上
                    {
                        int tempInt = index - beginIndex;
                        Transform temp = grid.GetChild(tempInt);
                        // After the removal, the item that followed the window now has index
                        // listIndex. If that item exists, the child moves to the end to show it.
                        // Otherwise the window already ends at the last item, and the child moves
                        // to the front for the item before it.
                        if (listIndex <= _listData.Count - 1)
                        {
                            temp.SetAsLastSibling();
                            SetObjInfo(_listData[listIndex], temp.gameObject);
                        }
                        else
                        {
                            listIndex--;
                            temp.SetAsFirstSibling();
                            SetObjInfo(_listData[--beginIndex], temp.gameObject);                            
                        }
                        // The partial row is then corrected toward the end when more data follows.
                        // When the window already ends at the last item it is corrected at the
                        // front instead, with one shifted row fewer if the pool holds whole rows.
                        if (listIndex < _listData.Count - 1)
                        {                                                        //尾数据索引小于数据长度
                            ForwardDynCreateOrDestory();    //往前动态销毁创建对象
                        }
                        else                    //当前为尾数据
                        {
                            if (ExcessObjCount() == 0)
                                curUpdateRowCount--;
                            EndDynCreateOrDestory();    //往后动态销毁创建对象
                        }
                    }
                    else                        //网格缓冲是一列
                    {
                        int tempInt = index - beginIndex;
                        Transform temp = grid.GetChild(tempInt);
                        if (listIndex <= _listData.Count - 1)
                        {
                            temp.SetAsLastSibling();
                            SetObjInfo(_listData[listIndex], temp.gameObject);
                        }
                        else
                        {
                            temp.SetAsFirstSibling();
                            SetObjInfo(_listData[beginIndex - 1], temp.gameObject);

                            // With one item per line, pulling in the item before the window undoes
                            // one row shift.
                            curUpdateRowCount--;
                            listIndex--;
                        }
                    }
                }
                else
                {
                    // Removed before the window: every shown item's index dropped by one, so
                    // listIndex follows.
                    listIndex--;
                    if (gridCountLimit > 1)     //数量在一个圈及以上
                    {
                        if (listIndex < _listData.Count - 1)
                        {                                                        //尾数据索引小于数据长度
                            // The first child is recycled for the item after the window.
                            Transform trans = grid.GetChild(0);
                            trans.SetAsLastSibling();
                            SetObjInfo(_listData[++listIndex], trans.gameObject);
                            ForwardDynCreateOrDestory();    //往前动态销毁创建对象
                        }
                        else                    //当前为尾数据
                        {
                            if (ExcessObjCount() == 0)
                                curUpdateRowCount--;
                            EndDynCreateOrDestory();    //往后动态销毁创建对象
                        }
                    }
                    else
                    {
                        // With one item per line, the window counts one row shift fewer.
                        curUpdateRowCount--;
                    }
                }
            }
            else
            {
                //如果是超过一圈数量，就动态创建和销毁
                if (gridCountLimit > 1)
                    ForwardDynCreateOrDestory();          //往前动态销毁创建对象
            }
        }

        isValid = JudgeValid();
        Invoke("DelayReposition", 0f);

        return true;
    }

    private void ForwardDynCreateOrDestory()
    {
        // Corrects the trailing partial row after a removal. With 4 rows at 3 per line the pool
        // holds 36 whole-row children. At 36 or fewer, up to 2 children are appended for the items
        // after listIndex, stopping at the last item; above 36, the last child is destroyed and
        // listIndex is lowered.
        int excessObjCount = ExcessObjCount();
        if (excessObjCount == 0)                            //动态创建对象
        {
            for (int i = 0; i < gridCountLimit - 1; i++)
            {
                if (listIndex == _listData.Count - 1)
                {                                           //最后一个数据索引是最后一个数据的索引
                    break;
                }
                GameObject tempGo = NGUITools.AddChild(grid.gameObject, prefabGo);
                SetObjInfo(_listData[++listIndex], tempGo);
            }
        }
        else                                                //动态销毁对象
        {
            Destroy(grid.GetChild(grid.transform.childCount - 1).gameObject);
            listIndex--;
        }
    }

    private void EndDynCreateOrDestory()
    {
        // Makes the same correction at the front, adding children for the items before the first
        // child (stopping at item 0) or destroying the first child. listIndex is untouched because
        // only the start of the window moves.
        int excessObjCount = ExcessObjCount();
        if (excessObjCount == 0)                            //动态创建对象
        {
            int beginIndex = GetBeginListIndex();
            for (int i = 0; i < gridCountLimit - 1; i++)
            {
                if (beginIndex < 1)
                {                                           //最前的数据索引已经是第一个数据的索引
                    break;
                }
                GameObject tempGo = NGUITools.AddChild(grid.gameObject, prefabGo);
                tempGo.transform.SetAsFirstSibling();
                SetObjInfo(_listData[--beginIndex], tempGo);
            }
        }
        else                                                //动态销毁对象
        {
            Destroy(grid.GetChild(0).gameObject);
        }
    }

    private int ExcessObjCount()                            //超出可见区域的对象数目
    {
        // Children in a partial row beyond the pool's whole rows: with 4 rows at 3 per line, 38
        // children give 2 and 36 or fewer give 0.
        int tempNum = grid.transform.childCount;
        if (tempNum > viewRowCount * 3 * gridCountLimit)
            return tempNum % gridCountLimit;
        else
            return 0;
    }

    private void DelayReposition()
    {
        // Re-enables the scroll view and releases any press, so ReScrollDragState can lock it
        // again for the new count before the grid lays out the children.
        scrollView.enabled = true;
        scrollView.Press(false);
        ReScrollDragState();
        grid.Reposition();
    }
}
