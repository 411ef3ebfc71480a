/*
 * Moves four background layers with a scrolling grid for a parallax effect, and raises the frame
 * rate only while scrolling. Each scroll event sets the frame rate to 60 and restarts a short
 * timer. Update then repositions the layers every frame until 0.2 seconds pass without a new
 * event, and restores 30. Disabling the object also restores 30, so stopping mid-scroll does not
 * leave it at 60.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ScrollMainBackground : MonoBehaviour
{
    private ScrollRect scrollRect;
    private RectTransform grid;

    private RectTransform Comp_fourTier;
    private RectTransform Comp_firstTier;
    private RectTransform Comp_secondTier;
    private RectTransform Comp_threeTier;

    private bool isUpdate;
    private float delayCloseTime;
    void Awake()
    {
        scrollRect = gameObject.GetComponent<ScrollRect>();
        scrollRect.onValueChanged.AddListener(OnValueChanged);
        grid = transform.Find("grid").GetComponent<RectTransform>();

        Comp_fourTier = transform.Find("Comp_root/Comp_fourTier").GetComponent<RectTransform>();
        Comp_firstTier = transform.Find("Comp_root/Comp_firstTier").GetComponent<RectTransform>();
        Comp_secondTier = transform.Find("Comp_root/Comp_secondTier").GetComponent<RectTransform>();
        Comp_threeTier = transform.Find("Comp_root/Comp_threeTier").GetComponent<RectTransform>();
    }

    private void OnDisable()
    {
        if (Application.targetFrameRate != 30)
            Application.targetFrameRate = 30;
    }

    private void Start()
    {
        SetAnchoredPosition();
    }

    private void SetAnchoredPosition()
    {
        Comp_fourTier.anchoredPosition = grid.anchoredPosition;
        Comp_secondTier.anchoredPosition = grid.anchoredPosition;

        // The fourth and second layers track the grid exactly, the first moves 10 percent farther
        // and the third 10 percent less. For example, a grid at (-200, 0) puts them at (-220, 0)
        // and (-180, 0).
        Comp_firstTier.anchoredPosition = (grid.anchoredPosition * 0.1f) + grid.anchoredPosition;
        Comp_threeTier.anchoredPosition = grid.anchoredPosition - grid.anchoredPosition * 0.1f;
    }

    void Update()
    {
        if (isUpdate)
        {
            SetAnchoredPosition();
            delayCloseTime += Time.deltaTime;
            if (delayCloseTime > 0.2f)
            {
                isUpdate = false;
                if (Application.targetFrameRate != 30)
                    Application.targetFrameRate = 30;
            }
        }
    }

    void OnValueChanged(Vector2 arg0)
    {
        if (Application.targetFrameRate != 60)
            Application.targetFrameRate = 60;

        // Resetting the timer on every event keeps the layers updating through a continuous drag.
        delayCloseTime = 0;
        isUpdate = true;
    }
    
}
