/*
 * Snaps a ScrollRect's content to whole pages, with one page per child of the content. Start sizes
 * the content to the page size times the child count and records a content position for each page.
 * JumpTo moves to a page at once, while LerpTo sets a target that Update eases toward frame by
 * frame. A short, fast drag turns one page, and any other drag settles on the nearest page. The
 * optional buttons, page dots, label and slider all follow currentPage, which Update mirrors every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections.Generic;

// Attach this script as a parent of a RectTransform with child panels which you want to scroll
[RequireComponent(typeof(Image))]
[RequireComponent(typeof(Mask))]
[RequireComponent(typeof(ScrollRect))]
public class PageScroller : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler {

    [Tooltip("Threshold time for fast swipe in seconds")]
    public float SwipeTimeThreshold = 0.3f;
    [Tooltip("Threshold time for fast swipe in (unscaled) pixels")]
    public int SwipeDistanceThreshold = 100;
    [Tooltip("How fast will page lerp to target position")]
    public float LerpSpeed = 10f;
    [Tooltip("Set starting page index - starting from 0")]
    public int StartPage;
    [Tooltip("Button to go to the previous page (optional)")]
    public GameObject PrevButton;
    [Tooltip("Button to go to the next page (optional)")]
    public GameObject NextButton;
    [Tooltip("Sprite for unselected page (optional)")]
    public Sprite UnselectedSprite;
    [Tooltip("Sprite for selected page (optional)")]
    public Sprite SelectedSprite;
    [Tooltip("Container with page images (optional)")]
    public Transform PageImagesContainer;

    // Vars
    int pageSize;
    /// <summary>
    /// lerping stays true while Update moves the content toward lerpTarget. dragging marks that
    /// OnDrag has already recorded the swipe start.
    /// </summary>
    bool isHorizontal, lerping, dragging;
    /// <summary>
    /// previousPageSelectionIndex stays -1 until a dot is highlighted, which tells SelectPageDot
    /// that no dot needs clearing.
    /// </summary>
    int pageCount, currentPage, previousPageSelectionIndex;
    float dragStartTime;
    ScrollRect scrollRect;
    RectTransform scrollRectTransform, container;
    Vector2 lerpTarget, dragStartPosition;
    /// <summary>
    /// Holds one content position per page, indexed by page, and is filled by SetPagePositions.
    /// </summary>
    List<Vector2> pagePositions = new List<Vector2>();
    bool showPageSelection;
    List<Image> pageSelectionImages;

    public Text PageLabel;
    /// <summary>
    /// A 1-based copy of currentPage that Update rewrites every frame.
    /// </summary>
    public int PageNumber;
    public Slider PageSlider;

    /// <summary>
    /// The order matters. SetPagePositions needs isHorizontal and pageCount, JumpTo needs
    /// pagePositions filled, and SelectPageDot needs the image list that SetupPageDots builds.
    /// </summary>
    void Start() {
        // Cache components
        scrollRect = GetComponent<ScrollRect>();
        scrollRectTransform = GetComponent<RectTransform>();
        container = scrollRect.content;
        // Each direct child of the content counts as one page.
        pageCount = container.childCount;

        // Determine whether scrolling is horizontal or vertical
        if (scrollRect.horizontal && !scrollRect.vertical) {
            isHorizontal = true;
        } else if (!scrollRect.horizontal && scrollRect.vertical) {
            isHorizontal = false;
        } else {
            // With both axes or neither axis enabled, paging falls back to horizontal.
            Debug.LogWarning(LiteralText.bkb(""));
            isHorizontal = true;
        }

        lerping = false;

        // Setup initial conditions
        SetPagePositions();
        JumpTo(StartPage);
        SetupPageDots();
        if (showPageSelection) {
            SelectPageDot(currentPage);
        }

        // Setup buttons (optional)
        if (NextButton) {
            NextButton.GetComponent<Button>().onClick.AddListener(PageRight);
        }
        if (PrevButton) {
            PrevButton.GetComponent<Button>().onClick.AddListener(PageLeft);
        }

        // Setup text
        if (PageLabel) {
            // Update replaces this label text on the first frame.
            PageLabel.text = LiteralText.bkb("oyAtIA==") + pageCount.ToString();

        }
    }

    void Update() {
        // Lerp to target position
        if (lerping) {
            // Moves a fixed fraction of the remaining gap each frame, so the motion slows near the
            // target, and the cap at 1 stops a long frame from overshooting. With LerpSpeed 10 and
            // a 0.016 s frame, about 16% of the gap closes.
            float percentage = Mathf.Min(LerpSpeed * Time.deltaTime, 1f);
            container.anchoredPosition = Vector2.Lerp(container.anchoredPosition, lerpTarget, percentage);
            // A squared distance under 0.25 means the content is within half a unit. Clearing the
            // velocity stops ScrollRect inertia from pulling the content off the page after the
            // snap.
            if (Vector2.SqrMagnitude(container.anchoredPosition - lerpTarget) < 0.25f) {
                // Snap to target
                container.anchoredPosition = lerpTarget;
                lerping = false;
                scrollRect.velocity = Vector2.zero;
            }
            if (showPageSelection) {
                SelectPageDot(CalculateClosestPage());
            }
        }


        // This runs every frame, not only while lerping, so the UI follows currentPage whichever
        // method changed it.
        PageNumber = currentPage + 1;
        if (PageLabel) {
            PageLabel.text = PageNumber.ToString() + LiteralText.bkc("Ti0g") + pageCount.ToString();
        }
        if (NextButton) {
            // Next is disabled on the last page and Prev on the first.
            NextButton.GetComponent<Button>().interactable = currentPage != pageCount - 1;
        }
        if (PrevButton) {
            PrevButton.GetComponent<Button>().interactable = currentPage > 0;
        }
        if (PageSlider) {
            // Slider values here are 0-based page indices, the same as in OnSliderChanged.
            PageSlider.value = currentPage;
        }
    }

    /// <summary>
    /// Lays the pages end to end, each the size of the viewport, in a content box centred on zero.
    /// For example, with a width of 400 and three pages the content is 1200 wide, the children sit
    /// at -400, 0 and 400, and the stored positions are 400, 0 and -400.
    /// </summary>
    void SetPagePositions() {
        int width = 0;
        int height = 0;
        int offsetX = 0;
        int offsetY = 0;
        int containerWidth = 0;
        int containerHeight = 0;

        if (isHorizontal) {
            // Calculate page width
            width = (int)scrollRectTransform.rect.width;
            // Calculate offset
            offsetX = width / 2;
            // Calculate container width
            containerWidth = width * pageCount;
            // Save page size
            pageSize = width;
        } else {
            // Calculate page height
            height = (int)scrollRectTransform.rect.height;
            // Calculate offset
            offsetY = height / 2;
            // Calculate container height
            containerHeight = height * pageCount;
            // Save page size
            pageSize = height;
        }

        Vector2 newSize = new Vector2(containerWidth, containerHeight);
        container.sizeDelta = newSize;
        Vector2 newPosition = new Vector2(containerWidth / 2, containerHeight / 2);
        container.anchoredPosition = newPosition;

        pagePositions.Clear();
        for (int i = 0; i < pageCount; i++) {
            RectTransform rt = container.GetChild(i).GetComponent<RectTransform>();
            Vector2 newVec;
            if (isHorizontal) {
                newVec = new Vector2(i * width - containerWidth / 2 + offsetX, 0f);
            } else {
                // The y value is negated so that higher indices go downward, which puts page 0 at
                // the top.
                newVec = new Vector2(0f, -(i * height - containerHeight / 2 + offsetY));
            }

            rt.anchoredPosition = newVec;
            // Each entry is the content offset that cancels that child's offset, so the child
            // lands where an unshifted child at zero would be.
            pagePositions.Add(-newVec);
        }
    }

    /// <summary>
    /// An out-of-range page is clamped, so a StartPage past the end shows the last page.
    /// </summary>
    void JumpTo(int page) {
        page = Mathf.Clamp(page, 0, pageCount - 1);
        container.anchoredPosition = pagePositions[page];

        currentPage = page;
    }

    /// <summary>
    /// currentPage changes at once, before the motion ends, so the buttons and label update
    /// immediately.
    /// </summary>
    void LerpTo(int page) {
        page = Mathf.Clamp(page, 0, pageCount - 1);
        lerpTarget = pagePositions[page];
        lerping = true;
        currentPage = page;
    }

    /// <summary>
    /// Dots appear only when both sprites are set and the container has exactly one child per page;
    /// otherwise a warning is logged and the dots stay off. A child without an Image is still added
    /// as null after a warning, so the indices stay aligned with the pages.
    /// </summary>
    void SetupPageDots() {
        // Exit if not enough info
        showPageSelection = UnselectedSprite != null && SelectedSprite != null;
        if (showPageSelection) {
            if (PageImagesContainer == null || PageImagesContainer.childCount != pageCount) {
                Debug.LogWarning(LiteralText.bkd(""));
                showPageSelection = false;
            } else {
                // Cache page sprites
                previousPageSelectionIndex = -1;
                pageSelectionImages = new List<Image>();
                for (int i = 0; i < PageImagesContainer.childCount; i++) {
                    Image im = PageImagesContainer.GetChild(i).GetComponent<Image>();
                    if (im == null) {
                        Debug.LogWarning(LiteralText.bkd("") + i + LiteralText.bkd(""));
                    }

                    pageSelectionImages.Add(im);
                }
            }
        }
    }

    /// <summary>
    /// Returns early when the page is already selected, so the per-frame calls from Update and
    /// OnDrag only swap sprites when the nearest page changes. SetNativeSize resizes each dot to
    /// its new sprite.
    /// </summary>
    void SelectPageDot(int page) {
        if (previousPageSelectionIndex == page) {
            return;
        }
        if (previousPageSelectionIndex >= 0) {
            pageSelectionImages[previousPageSelectionIndex].sprite = UnselectedSprite;
            pageSelectionImages[previousPageSelectionIndex].SetNativeSize();
        }

        pageSelectionImages[page].sprite = SelectedSprite;
        pageSelectionImages[page].SetNativeSize();

        previousPageSelectionIndex = page;
    }

    /// <summary>
    /// A negative page passes this check and LerpTo clamps it to 0.
    /// </summary>
    public void GoToPage(int page) {
        if (page < pageCount) {
            LerpSpeed = 10;
            LerpTo(page);
        }
    }

    /// <summary>
    /// The cast truncates, so 2.7 goes to page 2, but the range check uses the raw value.
    /// </summary>
    public void OnSliderChanged(float value) {
        int page = (int)value;
        if (value < pageCount) {
            LerpSpeed = 10;
            LerpTo(page);
        }
    }

    void PageRight() {
        LerpSpeed = 10;
        LerpTo(currentPage + 1);
    }

    void PageLeft() {
        LerpTo(currentPage - 1);
    }

    /// <summary>
    /// Scans every stored position for the smallest squared distance to the content. A tie keeps
    /// the lower index, and an empty list returns currentPage.
    /// </summary>
    int CalculateClosestPage() {
        Vector2 curPos = container.anchoredPosition;
        float closestDistance = float.MaxValue;
        int closestIndex = currentPage;
        for (int i = 0; i < pagePositions.Count; i++) {
            float distance = Vector2.SqrMagnitude(curPos - pagePositions[i]);
            if (distance < closestDistance) {
                closestDistance = distance;
                closestIndex = i;
            }
        }
        return closestIndex;
    }

    /// <summary>
    /// Stops any running lerp so it does not fight the drag, and resets dragging so the first
    /// OnDrag records the start.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData) {
        lerping = false;
        dragging = false;
    }

    public void OnEndDrag(PointerEventData eventData) {
        // Fast swipe
        float delta;
        if (isHorizontal) {
            // A positive delta means the content moved left, or up in vertical mode, which is
            // toward later pages.
            delta = dragStartPosition.x - container.anchoredPosition.x;
        } else {
            delta = -(dragStartPosition.y - container.anchoredPosition.y);
        }
        // A swipe counts only if it ends within SwipeTimeThreshold seconds of the first OnDrag and
        // travels more than SwipeDistanceThreshold but less than a page. For example, 150 pixels
        // in 0.2 s on a 400-pixel page turns one page, while longer drags settle on the nearest
        // page.
        if (Time.unscaledTime - dragStartTime < SwipeTimeThreshold && Mathf.Abs(delta) > SwipeDistanceThreshold && Mathf.Abs(delta) < pageSize) {
            if (delta > 0) {
                PageRight();
            } else {
                PageLeft();
            }
        } else {
            LerpTo(CalculateClosestPage());
        }
        dragging = false;
    }

    /// <summary>
    /// The start time and position are taken on the first OnDrag rather than in OnBeginDrag.
    /// </summary>
    public void OnDrag(PointerEventData eventData) {
        if (!dragging) {
            // Start time for fast swipe
            dragging = true;
            dragStartTime = Time.unscaledTime;
            dragStartPosition = container.anchoredPosition;
        } else {
            if (showPageSelection) {
                SelectPageDot(CalculateClosestPage());
            }
        }
    }

    /// <summary>
    /// Each PageLeft steps one page back from the updated currentPage and LerpTo clamps at 0, so
    /// after pageCount calls the lerp targets page 0.
    /// </summary>
    public void GoToFirstPage() {
        for (int i = 0; i < pageCount; i++) {
            PageLeft();
        }
    }

	private void pageR() {
		PageRight();
	}

    private void pageL() {
        PageLeft();
    }
}
