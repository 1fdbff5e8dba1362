/*
 * Base for scroll-view item prefabs. It tracks a show or hide state and a selection flag, and the
 * IsSelect setter calls the checked or unchecked hook only while the item is shown. Init, OnClick
 * and the display hooks are empty virtuals for subclasses.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;

/// <summary>
/// itemprefab基类
/// </summary>
public class ScrollView_ItemBase : ButtonOnClickAnimBase
{
    /// <summary>
    /// 责任链模式实现类型区分
    /// </summary>
    public int itemType;

    /// <summary>
    /// 自动赋值的id
    /// </summary>
    public int itemID;

    /// <summary>
    /// 是否被选择 更改请走属性
    /// </summary>
    private bool isSelect;
    public bool IsSelect {
        get
        {
            return isSelect;
        }
        // Setting the same value again re-runs the hook. While hidden, only the value is stored,
        // and Show does not redraw it later.
        set
        {
            isSelect = value;

            if (state.Equals(ScrollView_ItemState.show))
            {
                if (!isSelect)
                {
                    UncheckedThisItemShow ();
                }
                else
                {
                    CheckedThisItemShow ();
                }
            }

        }
    }

    /// <summary>
    /// 当生成的物体被选中时进行的操作
    /// </summary>
    public virtual void CheckedThisItemShow()
    {

    }

    /// <summary>
    /// 当生成的物体被取消选中时进行的操作
    /// </summary>
    public virtual void UncheckedThisItemShow()
    {
        
    }

    /// <summary>
    /// 当生成的物体被生成时可进行的初始化操作
    /// </summary>
    public virtual void Init()
    {

    }

    /// <summary>
    /// 物体显示
    /// </summary>
    public ScrollView_ItemState state = ScrollView_ItemState.hide;
    public virtual void Show()
    {
        state = ScrollView_ItemState.show;
    }

    public virtual void Hide()
    {
        state = ScrollView_ItemState.hide;
    }

    public virtual void OnClick ()
    {
        
    }
}
