/*
 * Shows a guide story step: an optional image and a text box anchored at a side chosen by the
 * step's position. The text is typed out one character at a time unless IsStepBy is turned off,
 * and NGUI colour markup and newline escapes are kept whole. The first tap during typing completes
 * the text; a later tap either advances through the base class or hands the step back to
 * GuideManager. The image material is created for each view and destroyed with it.
 */
using UnityEngine;
using System.Text;

public class GuideStoryView : GuideComponentView
{
    public float duration = 0.3f;
    public UIAnchor anchorText;//用于对齐文字对话框
    public UIAnchor anchorImage;//用于对齐图片头像
    public UILabel label;
    public UILabel labelTemp;
    public UnityEngine.Transform offset;

    public bool IsStepBy
    {
        set
        {
            isStepBy = value;
        }
    }


    /// <summary>
    /// True by default. The scene turns it off for some step types so that the whole message
    /// appears at once.
    /// </summary>
    private bool isStepBy = true;
    /// <summary>
    /// Affects only positions 0 and 1 and unknown values, choosing a true centre over the shifted
    /// top-left layout.
    /// </summary>
    private bool mIsCenter = false;

    public bool IsCenter
    {
        set
        {
            mIsCenter = value;
        }
    }

    protected override void InitGuide()
    {
        // An Icon of 0 means the step has no image.
        if (response.Icon != 0)
        {
            Utils.SetActive(anchorImage.gameObject, true);
            setImageId(response.Icon);
        }
        else if (anchorImage)
        {
            Utils.SetActive(anchorImage.gameObject, false);
        }
        if (response.Message != null)
        {
            Utils.SetActive(anchorText.gameObject, true);
            Pivot = response.Postion;
            Message = response.Message;
        }
        else if (anchorText)
        {
            Utils.SetActive(anchorText.gameObject, false);
        }
    }

    public byte Pivot
    {
        set
        {
            setPivot(value);
        }
    }

    /// <summary>
    /// 类型
    /// </summary>
    /// <param name="type">0、1：中心  2：上 3：下   4：左 5：右  6：左上  7：右上  8：左下  9：右下</param>
    void setPivot(byte type)
    {
        UIWidget.Pivot pivot;
        UIAnchor.Side side;
        switch (type)
        {
            case 0:
            case 1:
            default:
                if (mIsCenter)
                {
                    pivot = UIWidget.Pivot.Center;
                    side = UIAnchor.Side.Center;
                }
                else
                {
                    // Moving the top-left-pivoted label left by half the text width centres the
                    // text on its anchor.
                    changePositionX();
                    pivot = UIWidget.Pivot.TopLeft;
                    side = UIAnchor.Side.Center;
                }
                break;
            case 2:
                // The top and bottom positions move the box 30 units inward before the same
                // centring shift.
                setOffset(0, -30);
                changePositionX();
                pivot = UIWidget.Pivot.TopLeft;
                side = UIAnchor.Side.Top;
                break;
            case 3:
                setOffset(0, 30);
                changePositionX();
                pivot = UIWidget.Pivot.BottomLeft;
                side = UIAnchor.Side.Bottom;
                break;
            case 4:
                pivot = UIWidget.Pivot.Left;
                side = UIAnchor.Side.Left;
                break;
            case 5:
                pivot = UIWidget.Pivot.Right;
                side = UIAnchor.Side.Right;
                break;
            case 6:
                pivot = UIWidget.Pivot.TopLeft;
                side = UIAnchor.Side.TopLeft;
                break;
            case 7:
                //设置偏移
                pivot = UIWidget.Pivot.TopRight;
                side = UIAnchor.Side.TopRight;
                setOffset(-30, 0);
                label.lineWidth = 20;
                break;
            case 8:
                pivot = UIWidget.Pivot.BottomLeft;
                side = UIAnchor.Side.BottomLeft;
                break;
            case 9:
                pivot = UIWidget.Pivot.BottomRight;
                side = UIAnchor.Side.BottomRight;
                break;
        }
        label.pivot = pivot;
        anchorText.side = side;
    }

    void setOffset(float x, float y)
    {
        // Both x and y are overwritten; only z is kept.
        Vector3 v3 = offset.localPosition;
        v3.x = x;
        v3.y = y;
        offset.localPosition = v3;
    }

    void changePositionX()
    {
        // labelTemp is filled only to measure the message and is hidden again afterwards. The
        // shift is taken from the label's current position. For example, a 300-unit-wide text at
        // scale 1 moves the label 150 units left.
        labelTemp.text = response.Message;
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(labelTemp.transform);
        Utils.SetActive(labelTemp.gameObject, false);

        Vector3 v3 = label.transform.localPosition;
        v3.x -= bounds.size.x * label.transform.localScale.x * 0.5f;
        label.transform.localPosition = v3;
    }

    public string Message
    {
        set
        {
            message = value;
            setMessage();
        }
    }

    private string message;

    void setMessage()
    {

        if (!isStepBy)
        {
            label.text = message;
            isShowAllWord = true;
        }
        else
        {

            // The first character appears at once, then one more step is added every duration
            // seconds (0.3 by default) until appendChar cancels the repeat.
            chars = message.ToCharArray();
            sb = new StringBuilder();
            charIndex = 0;
            isShowAllWord = false;
            appendChar();
            InvokeRepeating("appendChar", duration, duration);
        }

    }

    private bool isShowAllWord = false;

    private char[] chars;
    private int charIndex;
    private StringBuilder sb;


    void appendChar()
    {
        if (charIndex < chars.Length)
        {
            char c = chars[charIndex];
            sb.Append(c);
            // An opening bracket copies everything up to the next ']' in a single step, so NGUI
            // markup such as [ff0000] never shows half-typed. For "[ff0000]Hi" at index 0, end is
            // 8, so chars 1 to 7 are appended and typing resumes at index 8. With no closing
            // bracket, IndexOf gives -1, end becomes the index plus 1 and only the bracket is
            // added.
            if (c == '[')
            {
                int end = (message.IndexOf(']', charIndex)) + 1;
                if (end == 0)
                {
                    end = charIndex + 1;
                }
                for (int i = charIndex + 1; i < end; i++)
                {
                    sb.Append(chars[i]);
                }
                charIndex = end - 1;
            }
            else if (c == '\\')
            {
                if (chars.Length > charIndex + 1)
                {
                    if (chars[charIndex + 1] == 'n')
                    {
                        sb.Append(chars[charIndex + 1]);
                        charIndex++;
                    }
                }
            }
            label.text = sb.ToString();
            charIndex++;
        }
        else
        {
            isShowAllWord = true;
            CancelInvoke("appendChar");
        }
    }

    public UITexture texture;
    private Material mMaterial;

    void setImageId(int imageId)
    {
        Texture t = Utils.LoadTextureAsResource("guide/" + imageId);
        mMaterial = new Material(Shader.Find("Unlit/Transparent"));
        mMaterial.mainTexture = t;
        texture.material = mMaterial;
        // A texture 1024 wide is scaled to 1280x800, and any other size to 770x540.
        if (t.width == 1024)
        {
            texture.transform.localScale = new Vector3(1280, 800, 1);
        }
        else
        {
            texture.transform.localScale = new Vector3(770, 540, 1);
        }
    }

    /// <summary>
    /// Lets the next tap advance instead of completing the text.
    /// </summary>
    protected override void prepareNext()
    {
        isShowAllWord = true;
    }

    void OnDestroy()
    {
        if (mMaterial != null)
        {
            Destroy(mMaterial);
        }
    }

    protected override void OnNext()
    {
        Logger.Log("GuideTextView::::OnNext::::isShowAllWord:" + isShowAllWord + " / " + Time.time);
        // A tap while the text is still typing stops the repeat and shows the whole message; taps
        // after that advance.
        if (isShowAllWord)
        {
            // A FinishOperationid of 0 advances through the base class. Otherwise the text is
            // hidden and GuideManager decides what follows, while this view stays.
            if (response.FinishOperationid == 0)
            {
                base.OnNext();
            }
            else
            {
                Utils.SetActive(anchorText.gameObject, false);
                com.think.manager.guide.GuideManager.instance.handleGuide(response);
            }
        }
        else
        {
            CancelInvoke("appendChar");
            label.text = message;
            isShowAllWord = true;
        }
    }
}
