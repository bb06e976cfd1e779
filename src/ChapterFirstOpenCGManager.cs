/*
 * Builds a chapter's level icons on the panel's level grid one at a time, with a connecting line
 * from the previous icon drawn before each one. Three entry points share the same chain: the
 * chapter first-open sequence uses growing lines, shine effects and auto-scroll; normal spawning
 * places everything at once; and level unlock redraws a single line. Control passes through
 * callbacks: the recursive step draws a line, the line's callback creates the icon, and the icon's
 * callback recurses with that icon as the new previous one, until the ectypes list is empty. Start
 * and end are announced through Messenger broadcasts.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;
using DG.Tweening;
using System;
using System.Linq;
using System.Collections.Generic;

public class ChapterFirstOpenCGManager : UnityNormalSingleton<ChapterFirstOpenCGManager>
{
    public FuBenInitShowPanel curFuBen;
    public EctypeItem curEctypeItem;
    [SerializeField]
    public List<EctypeUnitInfo> ectypes;
    public ChapterIconConfig chapterIconConfig;
    public bool isSpawningLevelSign = false;
    public bool needDealy = true;
    public float timer = 0;
	/// <summary>
	/// shine keeps the line prefab's own color, grey sets a fixed dark color, and shine_to_grey
	/// enables the prefab's TweenColor.
	/// </summary>
	public enum LineColorState{
		shine,
		grey,
		shine_to_grey,
	}
    public void startPlayChapterFirstOpen(FuBenInitShowPanel curFuBen, ChapterIconConfig chapterIconConfig, EctypeChapterInfo chapterInfo)
    {
        this.curFuBen = curFuBen;
		// Scroll position and clip offset are reset together to the panel's stored values, so
		// auto-scrolling starts from a known place.
		this.curFuBen.level_UIScrollView.transform.localPosition = new Vector3(curFuBen.levelScrollX, this.curFuBen.level_UIScrollView.transform.localPosition.y, 0);
		this.curFuBen.level_UIScrollView.panel.clipOffset = new Vector3(curFuBen.levelScrollclipOffsetX, this.curFuBen.level_UIScrollView.panel.clipOffset.y, 0);
		this.chapterIconConfig = chapterIconConfig;
        // A copy is taken because the list is consumed from the front with RemoveAt, which leaves
        // chapterInfo.ectypes untouched.
        this.ectypes = chapterInfo.ectypes.ToList();
        isSpawningLevelSign = true;
        needDealy = true;
        timer = 0;
        // A null previous item means the first level gets no line, because createLine calls back
        // at once with null.
        cg_recursive_spawn_level(null);
		OnCgCreateLevelStart();
    }
    void cg_recursive_spawn_level(EctypeItem preEctype)
    {
        curEctypeItem = preEctype;
        if (ectypes.Count == 0)
        {
            isSpawningLevelSign = false;
            OnCgCreateLevelEnd();
        }
        else
        {
            cg_create_line(preEctype);
        }
    }

    void cg_create_line(EctypeItem preEctype)
    {
        EctypeUnitInfo curEctype = ectypes[0];
		ChapterIconConfig.LevelIconConfig curEctypeConfig = chapterIconConfig.levelConfigs.Find(t => t.ectypeid == curEctype.ectypeId);
		string lineEffectPath = DragItem.prePath + "/" + DragItem.BattleScene_ECTYPE_LinePrefab;
		// Levels that cannot be clicked get a line that fades from shining to grey.
		LineColorState lineColorState = curEctype.canClick ? LineColorState.shine : LineColorState.shine_to_grey;
        createLine(this.curFuBen.levelGrid, preEctype, curEctypeConfig.localPos, lineEffectPath, lineColorState, true, cg_createLevelPrefab);
    }
    void cg_createLevelPrefab(GameObject lineEffect)
    {
        EctypeUnitInfo curEctype = ectypes[0];
        // The head item is removed only after its line is finished, so cg_create_line and this
        // method both read the same entry.
        ectypes.RemoveAt(0);
        ChapterIconConfig.LevelIconConfig curEctypeConfig = chapterIconConfig.levelConfigs.Find(t => t.ectypeid == curEctype.ectypeId);
        createLevelPrefab(this.curFuBen.levelGrid, curEctype.vo.type, curEctypeConfig.localPos, curEctype, lineEffect, true, cg_recursive_spawn_level);
    }

    public void startSpawnNormalLevels(FuBenInitShowPanel curFuBen, ChapterIconConfig chapterIconConfig, EctypeChapterInfo chapterInfo)
    {
        this.curFuBen = curFuBen;
        this.chapterIconConfig = chapterIconConfig;
        this.ectypes = chapterInfo.ectypes.ToList();

        // Kept false so Update does not auto-scroll during normal spawning.
        isSpawningLevelSign = false;
        needDealy = true;
        timer = 0;
		OnCgCreateLevelStart();
        normal_recursive_spawn_level(null);
    }
    void normal_recursive_spawn_level(EctypeItem preEctype)
    {
        curEctypeItem = preEctype;
        if (ectypes.Count == 0)
        {
			OnCgCreateLevelEnd();
        }else{
        	normal_create_line(preEctype);
        }
    }

    void normal_create_line (EctypeItem preEctype)
    {
        EctypeUnitInfo curEctype = ectypes[0];
		ChapterIconConfig.LevelIconConfig curEctypeConfig = chapterIconConfig.levelConfigs.Find(t => t.ectypeid == curEctype.ectypeId);
		string lineEffectPath = DragItem.prePath + "/" + DragItem.BattleScene_ECTYPE_LinePrefab;
		LineColorState lineColorState = curEctype.canClick ? LineColorState.shine : LineColorState.grey;
        // With no tween and no spawn effect, the whole chain runs synchronously inside
        // startSpawnNormalLevels, and the recursion goes one level deep per ectype.
        createLine(this.curFuBen.levelGrid, preEctype, curEctypeConfig.localPos, lineEffectPath, lineColorState, false, normal_createLevelPrefab);
    }

    void normal_createLevelPrefab (GameObject lineEffect)
    {
        EctypeUnitInfo curEctype = ectypes[0];
        ectypes.RemoveAt(0);
        ChapterIconConfig.LevelIconConfig curEctypeConfig = chapterIconConfig.levelConfigs.Find(t => t.ectypeid == curEctype.ectypeId);
        createLevelPrefab(this.curFuBen.levelGrid, curEctype.vo.type, curEctypeConfig.localPos, curEctype, lineEffect, false, normal_recursive_spawn_level);
        
        
    }

    public void startPlayLevelFirstOpen(FuBenInitShowPanel curFuBen, ChapterIconConfig chapterIconConfig, EctypeItem preEctype, EctypeItem curEctype)
    {
        this.curFuBen = curFuBen;
        this.chapterIconConfig = chapterIconConfig;
       

        isSpawningLevelSign = false;

        this.preEctype = preEctype;
        this.curEctype = curEctype;
        // Darkens curEctype's existing first line before a shining line is drawn over the same
        // path, which requires lineEffect to be non-empty.
        this.curEctype.lineEffect[0].GetComponent<UIWidget>().color =  new Color( 49.0f/255,49.0f/255,49.0f/255,255.0f);

		unlock_create_line(preEctype, curEctype);
		OnCgCreateLevelStart();
    }
	void unlock_create_line(EctypeItem preEctype, EctypeItem curEctype)
    {
        string lineEffectPath = DragItem.prePath + "/" + DragItem.BattleScene_ECTYPE_LinePrefab;
		LineColorState lineColorState = LineColorState.shine;
		createLine(this.curFuBen.levelGrid, preEctype, curEctype.transform.localPosition, lineEffectPath, lineColorState, true, unlock_createLevelPrefab);
    }

    void unlock_createLevelPrefab(GameObject lineEffect)
    {
        // The new line is tracked in the item's own list along with its earlier lines.
        curEctype.lineEffect.Add(lineEffect);
		curEctype.shineAnimator.enabled = true;
		// The end broadcast waits pass_level_fx_delay so the shine effect can play first.
		vp_Timer.In(chapterIconConfig.pass_level_fx_delay, ()=> {
			OnCgCreateLevelEnd();
		});
    }



    public EctypeItem preEctype;
    public EctypeItem curEctype;
    /// <summary>
    /// While the first-open sequence runs, this waits chapter_move_delay seconds and then scrolls
    /// left every frame; once needDealy is cleared it stays cleared until a new sequence starts.
    /// </summary>
    void Update()
    {
        if (isSpawningLevelSign)
        {
            //在cg之前需要延时一段时间才开始移动
            timer += Time.deltaTime;
            if (timer >= chapterIconConfig.chapter_move_delay)
            {
                needDealy = false;
                timer = 0;
            }

            if (needDealy)
            {
                return;
            }
            
            // curEctypeItem stays null until the first icon exists, so scrolling begins only after
            // that.
            if (curEctypeItem != null)
            {
				// For example, with chapter_move_speed 100 and a 0.02 s frame, the view moves 2
				// units left, and RestrictWithinBounds clamps it at the content edge.
				curFuBen.level_UIScrollView.MoveAbsolute(Vector3.left * Time.deltaTime * chapterIconConfig.chapter_move_speed);
                curFuBen.level_UIScrollView.RestrictWithinBounds(true);
            }
        }
            
    }

	public void createLine(UIGrid levelGrid, EctypeItem preEctype, Vector3 goalLocalPos, string linePrefabPath, LineColorState colorState, bool needTween, Action<GameObject> finishCallback)
    {
        if (preEctype != null)
        {
			GameObject line = GameTools.AddChildInitialize(levelGrid.gameObject, linePrefabPath);
			line.transform.localPosition = preEctype.transform.localPosition;
			// For a previous icon at (0,0) and a goal at (30,40), the width is 50 and the rotation
			// is about 53.13° around z; the cast truncates fractional widths.
			line.GetComponent<UIWidget>().width = (int)Vector3.Distance(goalLocalPos, preEctype.transform.localPosition);
			line.transform.localRotation = Quaternion.FromToRotation(Vector3.right,(goalLocalPos - preEctype.transform.localPosition).normalized);

			line.GetComponent<TweenColor>().enabled = false;
			switch (colorState)
			{
				case LineColorState.shine:
					break;
				case LineColorState.grey:
					line.GetComponent<UIWidget>().color = new Color(49.0f/255,49.0f/255,49.0f/255,1);
					break;
				case LineColorState.shine_to_grey:
					line.GetComponent<TweenColor>().enabled = true;
					break;
			}

            if (needTween)
            {
				// The line grows along x from its start point. Because the tween is speed-based
				// and the scale covers a distance of 1, it lasts 1/line_move_speed seconds.
				line.transform.localScale = new Vector3(0, 1, 1);
                DOTween.To(()=> (Vector3)line.transform.localScale, arg=> line.transform.localScale = (Vector3)arg, Vector3.one, chapterIconConfig.line_move_speed).SetSpeedBased().OnComplete(()=>{
					if(finishCallback != null){
						finishCallback(line);
					}
				});
            }
			else
			{
				if(finishCallback != null)finishCallback(line);
			}
        }else{
			// With no previous icon no line is made, so the first level's lineEffect list receives
			// null.
			if(finishCallback != null)finishCallback(null);
		}
    }

    public void createLevelPrefab(UIGrid levelGrid, int type, Vector3 spawnPos, EctypeUnitInfo curEctype , GameObject lineEffect, bool needSpawnEffect, Action<EctypeItem> finishCallback)
    {
        // Returning here skips the callback, so the chain stops and no end broadcast is sent.
        if (levelGrid == null) return;
        string path = DragItem.prePath + "/";
        // An unknown type leaves the path as just the prefix folder.
        switch (type)
        {
            case (int)EctypeType.ECT_Type_Normal:
                path += DragItem.BattleScene_ECTYPE_commonPrefab;
                break;
            case (int)EctypeType.ECT_Type_Elite:
                path += DragItem.BattleScene_ECTYPE_elitePrefab;
                break;
            case (int)EctypeType.ECT_Type_Boss:
                path += DragItem.BattleScene_ECTYPE_bossPrefab;
                break;
            default:
                break;
        }
        UnityEngine.GameObject goldPre = HotResources.Load<UnityEngine.GameObject>(path);
        UnityEngine.GameObject gold = NGUITools.AddChild(levelGrid.gameObject, goldPre);
        gold.transform.localPosition = spawnPos;
        // Each icon is named by its ectype id.
        gold.name = curEctype.ectypeId + "";
        EctypeItem ectypeItem = gold.GetComponent<EctypeItem>();
        ectypeItem.InitModel((object)new object[] { curEctype });
        ectypeItem.lineEffect.Add(lineEffect);
        // Registers the panel's click handler and adds the icon to the panel's levels list.
        ectypeItem.selectItemSignal += curFuBen.OnClickLevelHandler;
        curFuBen.levels.Add(ectypeItem);

        //特效展示
        if (needSpawnEffect)
        {
            ectypeItem.shineAnimator.enabled = true;
            vp_Timer.In(chapterIconConfig.chaper_level_fx_delay, ()=>{
                // Unity's overloaded bool check stops the chain if the manager was destroyed
                // during the delay.
                if (!this) return;
                if (finishCallback != null)
                {
                    finishCallback(ectypeItem);
                }
            });
        }
        else
        {
            if (finishCallback != null)
                finishCallback(ectypeItem);
        }
    }

    public void OnCgCreateLevelStart()
    {
        Messenger.Broadcast(NotiConst.chapater_level_start.ToString());
    }

	public void OnCgCreateLevelEnd()
	{
		Messenger.Broadcast(NotiConst.chapater_level_end.ToString());
	}

}
