/*
 * Sets the draw order of a UI object and its renderers to one number through SetDepth. Type 0 sets
 * both the Canvas and every active Renderer below it, 1 only the Canvas and 2 only the Renderers.
 * Other type values do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 设置UI深度
/// </summary>
public class UiDepth : MonoBehaviour
{
    public UiDepth()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// 设置UI深度
    /// </summary>
    /// <param name="order">排序</param>
    /// <param name="type">0(设置UILabel),1(UI排序),2(World物体排序)</param>
    /// <param name="addGraphicRaycaster">根据需求 是否添加GraphicRaycaster</param>
    public void SetDepth(int order, int type = 0, bool addGraphicRaycaster = true)
    {
        if (type == 0)
        {
            SetCanvas(order, addGraphicRaycaster);
            SetRender(order);
        }
        else if (type == 1)
        {
            SetCanvas(order, addGraphicRaycaster);
        }
        else if (type == 2)
        {
            SetRender(order);
        }
    }

    /// <summary>
    /// 设置Canvas
    /// </summary>
    /// <param name="order">只需要正确的排序值</param>
    /// <param name="addGraphicRaycaster">根据需求，Canvas可以选择是否添加GraphicRaycaster（射线检测）</param>
    void SetCanvas(int order, bool addGraphicRaycaster)
    {
        var canvas = GetComponent<Canvas>();
        // A GraphicRaycaster is added only together with a new Canvas; an existing Canvas keeps
        // whatever raycaster it had.
        if (canvas == null)
        {
            canvas = gameObject.AddComponent<Canvas>();
            if (addGraphicRaycaster)
            {
                gameObject.AddComponent<GraphicRaycaster>();
            }
        }
        //正确设置ui的渲染顺序
        canvas.overrideSorting = true;
        // sortingOrder takes effect on a nested Canvas only because overrideSorting was turned on
        // just above.
        canvas.sortingOrder = order;
    }

    /// <summary>
    /// 设置2D/3D物体的Renderer
    /// </summary>
    /// <param name="order">只需要正确的排序值</param>
    void SetRender(int order)
    {
        //设置World物体Renderer
        Renderer[] renderers = GetComponentsInChildren<Renderer>();
        // Includes this object's own Renderer; inactive children are skipped, as
        // GetComponentsInChildren excludes them by default.
        foreach (Renderer renderer in renderers)
        {
            renderer.sortingOrder = order;
        }
    }
}
