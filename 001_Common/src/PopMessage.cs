/*
 * Shows short messages one after another as a growing column. The ins property lazily instantiates
 * one PopMessage from a Resources prefab, and AddText queues strings. A single CreateItem
 * coroutine clones the template text for each string and shifts the group by one line. Once the
 * queue empties, the object destroys itself after DestroyTime, and the next ins call builds a new
 * one.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class PopMessage : MonoBehaviour
{
    const string path = "Components/MessageBox/PopMessage";

    Transform Group;

    Transform Text;

    private static PopMessage message;
    public static PopMessage ins
    {
        get
        {
            // Unity's == treats a destroyed instance as null, so an instance removed by
            // waitforDestroy is rebuilt here.
            if (message == null)
            {
                return ShowMessage();
            }

            return message;
        }
    }
    
    private static PopMessage ShowMessage()
    {
        GameObject asset = Resources.Load(path) as GameObject;
        if (asset == null)
        {
            Debug.LogError(path);
            return null;
        }
        var go = Instantiate(Resources.Load(path)) as GameObject;
        // AddComponent runs Awake at once, which stores the new instance in message.
        var component = go.AddComponent<PopMessage>();
        return component;
    }

    float cellLen;
    float startPos;

    int index = 0;

    Coroutine destroyRoutine;

    public List<string> messageList = new List<string>();

    float createTime = 0.5f;
    float moveTime = 0.2f;
    public  float DestroyTime = 0.5f;


    void Awake()
    {
        message = this;
        Group = transform.Find("Panel/Group");
        Text = transform.Find("Panel/Group/Text");
        startPos = Group.localPosition.y;
        float height = Text.GetComponent<ILayoutElement>().preferredHeight;
        // One line's step, e.g. a preferred height of 40 plus spacing of 10 gives 50.
        cellLen = height + Group.GetComponent<VerticalLayoutGroup>().spacing;
    }

    // Use this for initialization
    void Start()
    {
    

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void AddText(string text)
    {
       
        // An empty list means no CreateItem loop is running, so any pending destroy is cancelled
        // and a new loop starts; otherwise the running loop picks up the text, since each item is
        // removed only after its wait.
        if (messageList.Count == 0)
        {
            if (destroyRoutine != null)
            {
                StopCoroutine(destroyRoutine);
                destroyRoutine = null;
            }
            messageList.Add(text);
            StartCoroutine(CreateItem());
        }
        else
        {
            messageList.Add(text);
        }

    }

    IEnumerator CreateItem()
    {
        while (messageList.Count > 0)
        {
            yield return new WaitForSeconds(createTime);

            Transform go = Instantiate(Text).SetText(messageList[0]);
            go.SetParent(Group);
            go.localScale = Vector3.one;
            // With startPos 0 and cellLen 50, the first three lines move the group to 0, 50 and
            // 100; index is never reset, so a batch started before the destroy continues from
            // there.
            Group.transform.DOLocalMoveY(startPos + cellLen*index, moveTime, true);
            index++;
            messageList.RemoveAt(0);

        }
        destroyRoutine = StartCoroutine(waitforDestroy());
    }

    IEnumerator waitforDestroy()
    {
        yield return new WaitForSeconds(DestroyTime);

        Destroy(gameObject);

    }



}
