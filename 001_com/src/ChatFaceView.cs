/*
 * Builds the face picker with one item per id from startId to endId, all grouped as radio buttons
 * under the table and linked back to this view so they can write into Input.
 */
using UnityEngine;

public class ChatFaceView : SceneViewer
{
    public UIInput Input { get; set; }
    public static int startId = 12100;
    public GameObject prefabFaceItem;
    public UITable table;

    /// <summary>
    /// Inclusive upper bound; 12100 to 12134 makes 35 items.
    /// </summary>
    private int endId = 12134;

    protected override void _OnStart()
    {
        base._OnStart();
        Init();
    }

    private void Init()
    {
        for (int i = startId; i <= endId; ++i)
        {
            GameObject inst = Utils.getInst(table.gameObject, prefabFaceItem);
            UICheckbox checkBox = inst.GetComponent<UICheckbox>();
            checkBox.radioButtonRoot = table.transform;
            ChatFaceItemView v = inst.GetComponent<ChatFaceItemView>();
            v.Viewer = this;
            v.IconId = i;
        }

        table.Reposition();
    }
}
