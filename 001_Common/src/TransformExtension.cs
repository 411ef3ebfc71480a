/*
 * Extension helpers that let UI and scene code act on a Transform or GameObject in short chained
 * calls. Most setters check that the Transform is alive and change a component if one is found.
 * They return the same Transform, so several calls can be strung together. Other helpers find or
 * create children and convert between screen and world positions for a Canvas. They also walk a
 * hierarchy and forward pointer and drag events from one object to another through a copied
 * PointerEventData.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public static class TransformExtension
{   public static T GetOrAdd<T>(this Transform trans) where T : Component {
        var component = trans.GetComponent<T>();
        if (component == null && trans) {
            component = trans.gameObject.AddComponent<T>();
        }
        return component;
    }
    /// <summary>
    /// Looks only below trans through Find, so childName may be a name or a slash path; returns
    /// null when trans, the child or the component is missing.
    /// </summary>
    public static T GetChildComponent<T>(this Transform trans,string childName) where T : Component {
        if (trans) {
            Transform child=trans.Find(childName);
            if (child) {
                return child.GetComponent<T>();
            }
        }   
        return null;
    }
    #region UIText
    public static Transform SetText(this Transform trans, string text) {
        if (trans) {
            var t = trans.GetComponent<Text>();
            if(t)
                t.text=text;
        }
        return trans;
    }
    /// <summary>
    /// The text parameter is the fallback returned when trans is null or destroyed; otherwise it is
    /// replaced by the Text component's value.
    /// </summary>
    public static String GetText(this Transform trans, string text=null)
    {
        if (trans)
        {
            var t = trans.GetComponent<Text>();
            text = t.text;
        }
        return text;
    }
    /// <summary>
    /// Same fallback rule as GetText, but reads the InputField's text.
    /// </summary>
    public static String GetInputText(this Transform trans, string text)
    {
        if (trans)
        {
            var t = trans.GetComponent<InputField>();
            text = t.text;
        }
        return text;
    }
    public static Transform SetTextColor(this Transform trans,Color32 color) {
        if (trans) {
            var t = trans.GetComponent<Text>();
            if (t) {
                t.color=color;
            }
        }
        return trans;
    }
    #endregion
    #region UISlider
    public static Transform SetSliderMinMax(this Transform trans,float min,float max)
    {
        if (trans)
        {
            var t = trans.GetComponent<Slider>();
            if (t)
            {
                t.minValue = min;
                t.maxValue = max;
            }
        }
        return trans;
    }
    public static Transform SetSliderValue(this Transform trans,float v)
    {
        if (trans)
        {
            var t = trans.GetComponent<Slider>();
            if (t)
            {
                t.value = v;
            }
        }
        return trans;
    }
    #endregion
    #region ActiveAndEnable
    public static Transform SetActive(this Transform trans, bool active) {
        if (trans) {
            trans.gameObject.SetActive(active);
        }
        return trans;
    }
    /// <summary>
    /// Acts on direct children only, through the SetActive extension above; trans itself keeps its
    /// own active state.
    /// </summary>
    public static Transform SetChildrenActive(this Transform trans, bool active) {
        if (trans) {
            for (int i = 0; i < trans.childCount; i++)
            {
                trans.GetChild(i).SetActive (active);
            }
        }
        return trans;
    }
    /// <summary>
    /// GetComponentsInChildren includes trans itself and, called without arguments, skips inactive
    /// objects, so components under inactive branches keep their state.
    /// </summary>
    public static Transform SetEnable<T>(this Transform trans, bool enabled) where T:Behaviour {
        if (trans) {
            var array=trans.GetComponentsInChildren<T>();
            for(int i=0;i<array.Length;i++) {
                array[i].enabled=enabled;
            }
        }
        return trans;
    }
    public static Transform SetSprite(this Transform trans, Sprite sprite) {
        if (trans) {
            trans.GetComponent<UnityEngine.UI.Image>().sprite=sprite;
        }
        
        return trans;
    }
    
    /// <summary>
    /// The sprite is looked up by name through AtlasCollection.FindSprite before it is assigned.
    /// </summary>
    public static Transform SetSprite(this Transform trans,string spriteName) {
        if (trans)
        {
            trans.GetComponent<UnityEngine.UI.Image>().sprite = AtlasCollection.FindSprite(spriteName);
        }
        
        return trans;
    }
    #endregion
    /// <summary>
    /// Finds a child by name or path and creates an empty one when none exists; when trans is null,
    /// the new object gets no parent and sits at the scene root.
    /// </summary>
    public static Transform GetOrAddChild(this Transform trans, string childName) {
        if (trans) {
            var child=trans.Find(childName);
            if(child==null) {
                child=AddChild(trans, childName);
            }
            return child;
        }
        return AddChild(trans, childName);
    }
    public static Transform AddChild(this Transform trans, string childName) {
        var obj = new GameObject(childName);
        obj.transform.SetParent(trans,false);
        return obj.transform;
    }
    /// <summary>
    /// SetParent with false keeps the copy's local position, rotation and scale rather than its
    /// world ones.
    /// </summary>
    public static Transform AddChild(this Transform trans, GameObject prefab) {
        var obj = UnityEngine.Object.Instantiate (prefab)as GameObject;
        obj.transform.SetParent(trans,false);
        return obj.transform;
    }
    /// <summary>
    /// On a canvas with a camera that is not overlay mode, the world position is projected through
    /// that camera. On an overlay canvas the position is returned unchanged, as overlay elements
    /// already sit in screen pixels. Outside any canvas, Camera.main does the projection.
    /// </summary>
    public static Vector3 GetScreenPoint(this Transform trans) {
        var canvas=trans.GetComponentInParent<Canvas>();
        if (canvas) {
            var camera=canvas.worldCamera;
            if(camera&&canvas.renderMode!=RenderMode.ScreenSpaceOverlay) {
                return camera.WorldToScreenPoint(trans.position);
            }
            return trans.position;
        }
        return Camera.main.WorldToScreenPoint(trans.position);
    }
    /// <summary>
    /// Inverse of GetScreenPoint: overlay canvases pass a null camera to RectTransformUtility,
    /// other modes pass worldCamera; a null canvas gives Vector3.zero.
    /// </summary>
    public static Vector3 GetWorldPositionFromScreenPoint(this Canvas canvas,Vector3 screenPos) {
        if (canvas) {
            if (canvas.renderMode == RenderMode.ScreenSpaceOverlay) {
                Vector3 pos = Vector3.zero;
                RectTransformUtility.ScreenPointToWorldPointInRectangle(canvas.GetComponent<RectTransform>(),new Vector2(screenPos.x,screenPos.y),null, out pos);
                return pos;
            }
            Vector3 pos2 = Vector3.zero;
            RectTransformUtility.ScreenPointToWorldPointInRectangle(canvas.GetComponent<RectTransform>(),new Vector2(screenPos.x,screenPos.y),canvas.worldCamera, out pos2);
            return pos2;
        }
        return Vector3.zero;
    }
    /// <summary>
    /// Destroy only takes effect at the end of the frame, so DetachChildren unparents the children
    /// at once and childCount drops to zero right away.
    /// </summary>
    public static void DestroyChildren(this Transform trans) {
        if (trans) {
            for (int i = 0; i < trans.childCount; i++) {
                UnityEngine.Object.Destroy(trans.GetChild(i).gameObject);
            }
            trans.DetachChildren();
        }
    }
    /// <summary>
    /// Each of the five pointer events on from is re-sent to target with ExecuteHierarchy, which
    /// also tries target's parents until one handles it; Reset is called on the listener before
    /// subscribing.
    /// </summary>
    public static GameObject ConnectObjectClickEvent(this GameObject from,GameObject target) {
        var listener=from.GetOrAdd<uEventListener>();
        listener.Reset();
        listener.PointerClicked+=delegate(PointerEventData arg) {
            ExecuteEvents.ExecuteHierarchy(target,CloneEventData(arg,target),ExecuteEvents.pointerClickHandler);
        };
        listener.PointerDown+=delegate(PointerEventData arg) {
            ExecuteEvents.ExecuteHierarchy(target,CloneEventData(arg,target),ExecuteEvents.pointerDownHandler);
        };
        listener.PointerUp+=delegate(PointerEventData arg) {
            ExecuteEvents.ExecuteHierarchy(target,CloneEventData(arg,target),ExecuteEvents.pointerUpHandler);
        };
        listener.PointerEntered+=delegate(PointerEventData arg) {
            ExecuteEvents.ExecuteHierarchy(target,CloneEventData(arg,target),ExecuteEvents.pointerEnterHandler);
        };
        listener.PointerExited+=delegate(PointerEventData arg) {
            ExecuteEvents.ExecuteHierarchy(target,CloneEventData(arg,target),ExecuteEvents.pointerExitHandler);
        };
        return from;
    }
    /// <summary>
    /// Same forwarding for begin-drag, drag and end-drag; each delegate returns true to the
    /// listener.
    /// </summary>
    public static GameObject ConnectDragEvent(this GameObject from,GameObject target) {
        var listener=from.GetOrAdd<uDragEventListener>();
        listener.Reset();
        listener.BeginDrag+=delegate(PointerEventData arg) {
            ExecuteEvents.ExecuteHierarchy(target,CloneEventData(arg,target),ExecuteEvents.beginDragHandler);
            return true;
        };
        listener.EndDrag+=delegate(PointerEventData arg) {
            ExecuteEvents.ExecuteHierarchy(target,CloneEventData(arg,target),ExecuteEvents.endDragHandler);
            return true;
        };
        listener.Drag+=delegate(PointerEventData arg) {
            ExecuteEvents.ExecuteHierarchy(target,CloneEventData(arg,target),ExecuteEvents.dragHandler);
            return true;
        };
        return from;
    }
    /// <summary>
    /// Copies the pointer state but points drag, enter, press, raw press and selected object at
    /// target, so target's handlers see themselves as the pressed and dragged object.
    /// </summary>
    static PointerEventData CloneEventData(PointerEventData arg,GameObject target) {
        return new PointerEventData(EventSystem.current){
            button=arg.button,
            clickCount=arg.clickCount,
            clickTime=arg.clickTime,
            delta=arg.delta,
            dragging=arg.dragging,
            eligibleForClick=arg.eligibleForClick,
            hovered=arg.hovered,
            pointerCurrentRaycast=arg.pointerCurrentRaycast,
            pointerDrag=target,
            pointerEnter=target,
            pointerId=arg.pointerId,
            pointerPress=target,
            pointerPressRaycast=arg.pointerPressRaycast,
            position=arg.position,
            pressPosition=arg.pressPosition,
            rawPointerPress=target,
            scrollDelta=arg.scrollDelta,
            selectedObject=target,
            useDragThreshold=arg.useDragThreshold
        };
    }
    /// <summary>
    /// Does nothing when no Animation is found below the object or it has no state named animation;
    /// otherwise that state is set to loop and played.
    /// </summary>
    public static GameObject PlayAnimationLoop(this GameObject gameObject,string animation) {
        var anim = gameObject.transform.GetComponentInChildren<Animation>();
        if (anim != null && animation != null && anim[animation] != null) {
            anim[animation].wrapMode = WrapMode.Loop;
            anim.Play(animation);
        }
        return gameObject;
    }
    /// <summary>
    /// Checks trans first, then each child depth first in index order, and returns the first match.
    /// Inactive objects are included. The recursive call passes true so it keeps using this
    /// overload.
    /// </summary>
    public static T GetComponentInChildren<T>(this Transform obj,bool includeActive) where T:Component{
        if (obj) {
            T t = obj.GetComponent<T>();
            if (t) {
                return t;
            }
            for (int i = 0; i < obj.childCount; i++) {
                t = obj.GetChild(i).GetComponentInChildren<T>(true);
                if (t != null) {
                    return t;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Calls operate on root, then on its children from last to first, passing the remaining depth.
    /// With the default -1 the depth only goes more negative and never reaches 0, so the whole tree
    /// is visited. A limit of 1 calls operate on root with 1 and on each direct child with 0, then
    /// stops.
    /// </summary>
    public static void TraverseHierarchy(this Transform root,Action<Transform,int> operate,int depthLimit=-1) {
        if(operate!=null) {
            operate(root,depthLimit);
            if(depthLimit==0) {
                return;
            }
            for (int i = root.childCount-1; i>=0; --i) {
                TraverseHierarchy(root.GetChild(i),operate,depthLimit-1);
            }
        }
    }
    /// <summary>
    /// T may be any Collider type, not only BoxCollider; trans itself and its active descendants
    /// are included.
    /// </summary>
    public static Transform SetBoxColliderEnable<T>(this Transform trans, bool enabled) where T:Collider {
        if (trans) {
            var array=trans.GetComponentsInChildren<T>();
            for(int i=0;i<array.Length;i++) {
                array[i].enabled=enabled;
            }
        }
        return trans;
    }
    /// <summary>
    /// Walks up from trans's parent and returns true as soon as one equals target. A null target
    /// always yields true, because the walk ends on a null parent.
    /// </summary>
    public static bool FindInParents(this Transform trans,Transform target) {
        var parent = trans.transform.parent;
        if (target != parent) {
            while (parent != null) {
                parent=parent.transform.parent;
                if(target==parent) {
                    return true;
                }
            }
            return false;
        }
        return true;
    }
}
