/*
 * Sizes a UI Image to its sprite: native size when setNativeSize is set, or otherwise scaled down
 * to fit within viewSize. Update reruns the fit only when the sprite changes or, in fit mode, when
 * the rect drifts from the last computed size. When the Image is first looked up, viewSize is
 * taken from the rect's size at that moment.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageSpriteSizeSetter : MonoBehaviour
{
    [SerializeField]
    private Image _view;
    public Image view
    {
        get
        {
            if (_view == null)
            {
                GetTargetComponent();
            }

            return _view;
        }
    }

    public RectTransform rectTransform
    {
        get
        {
            if (view != null)
            {
                return view.rectTransform;
            }
            else
            {
                // Falls back to this object's own RectTransform; this is null if the object has a
                // plain Transform.
                return transform as RectTransform;
            }
        }
    }

    [ReadOnly]
    [SerializeField]
    private Sprite preSprite;

    public Vector2 viewSize = new Vector2(96, 96);
    public bool setNativeSize = true;

    [SerializeField]
    [ReadOnly]
    private Vector2 targetSize = Vector2.one * 100;


    [SerializeField]
    [ReadOnly]
    private Vector3 sizeScale = Vector2.one;
    [SerializeField]
    [ReadOnly]
    private Vector2 sourceSize = Vector2.one * 100;

    void Reset()
    {
        GetTargetComponent();
    }

    void GetTargetComponent()
    {
        _view = GetComponent<Image>();
        UpdateViewSizeize();
    }

    public void OnEnable()
    {
        if (view != null)
        {
            preSprite = view.sprite;
        }
    }

    void Awake()
    {

    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (view != null)
        {
            //不重复计算减轻运算
            if (preSprite != view.sprite || (!setNativeSize && ((int)rectTransform.rect.size.x != (int)targetSize.x || (int)rectTransform.rect.size.y != (int)targetSize.y)))
            {
                CaculateSize();
            }
        }
    }

    public void SetSprite(Sprite targetSprite)
    {
        view.sprite = targetSprite;

        if (enabled)
        {
            CaculateSize();
        }
    }

    //计算合适大小
    [ContextMenu("CaculateSize")]
    public void CaculateSize()
    {
        if (view == null)
        {
            return;
        }

        preSprite = view.sprite;
        // The native size is applied even in fit mode, because the fit below reads the sprite's
        // native dimensions from the rect.
        view.SetNativeSize();

        if (setNativeSize == false)
        {
            sourceSize = view.rectTransform.rect.size;
            sizeScale = new Vector3(viewSize.x / sourceSize.x, viewSize.y / sourceSize.y, 0);
            // Including 1 in the minimum means a sprite is shrunk to fit but never enlarged:
            // viewSize 96x96 with a 48x48 sprite gives scales 2 and 2, so minScale is 1 and the
            // size stays 48x48.
            float minScale = Mathf.Min(1, sizeScale.x, sizeScale.y);

            sizeScale.z = minScale;

            // Scales uniformly by the tighter axis and rounds up, e.g. viewSize 96x96 with a
            // 192x128 sprite gives scales 0.5 and 0.75, so minScale is 0.5 and targetSize is
            // 96x64.
            targetSize = new Vector2(Mathf.CeilToInt(sourceSize.x * minScale), Mathf.CeilToInt(sourceSize.y * minScale));

            view.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, targetSize.x);
            view.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, targetSize.y);
        }
    }

    [ContextMenu("UpdateViewSizeize")]
    public void UpdateViewSizeize()
    {
        if (_view == null)
        {
            return;
        }

        viewSize = view.rectTransform.rect.size;
    }
}
