/*
 * Shows a boss's name and portrait and keeps a task-guide target; on selection it passes that
 * target to the task guide and backs out of view 60220.
 */
using System;
using UnityEngine;

public class DungeonBossTip : MonoBehaviour
{
    public UILabel labelName;
    
    public UITexture textIcon;

    private String targetInfo;  // 任务引导要求

    public void SetViewInfo(String targetInfo, String heroName, int iconId)
    {
        this.targetInfo = targetInfo;
        labelName.text = heroName;
        
        
        // If nothing loads from Look/<iconId>, the icon keeps its current material.
        UnityEngine.Object objHero = Resources.Load("Look/" + iconId);
        if (objHero != null)
        {
            Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
            mat.mainTexture = objHero as Texture;
            textIcon.material = mat;
        }
    }

    #region 响应事件

    private void OnSelection()
    {
        SceneManager.Instance.GetTaskGuide(targetInfo);
        SceneManager.Instance.getSceneViewer(60220).OnBack();
    }
    #endregion
}
