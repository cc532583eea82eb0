/*
 * Drives the character-creation screen: it shows selectable portraits, proposes a random name
 * built from a surname list and a given-name file, and sends the chosen name and portrait to the
 * server. Selecting a portrait fades the old one down, highlights the new one and rerolls the
 * name. The dice animation events also reroll the name on each step. selectionIndex is the shared
 * state: it picks the portrait, the given-name file by parity, and the values sent on creation.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.messages;

public class CreatePlayerViewScript : SceneViewer {
    
    public UITexture[] playerIcons;
    public UISprite[] spriteSelection;
    public UISprite spriteSz;
    public GameObject buttonOj;
    public GameObject parentUserCenter;
    
    int selectionIndex = 0;
    int count;
    List<string> firstName;
    public UILabel labelName;
    string FIRST_NAME_PATH = "playerName/firstName";
    string BOY_NAME_PATH = "playerName/boyName";
    string GIRL_NAME_PATH = "playerName/girlName";

    /// <summary>
    /// Each call builds a new material with the unlit transparent shader around the texture
    /// "Login/"+imageId; unselected portraits sit at alpha 0.36.
    /// </summary>
    void AddPlayerTexture (UITexture playerTexture, String imageId, bool isSelection) {
        Material material = new Material (Shader.Find ("Unlit/Transparent Colored"));
        Texture2D texture2D = Utils.LoadTextureAsResource ("Login/" + imageId) as Texture2D;
        material.mainTexture = texture2D;
        playerTexture.material = material;
        playerTexture.alpha = isSelection ? 1f : .36f;
    }

    protected override void _OnAwake() {
        base._OnAwake ();
    }

    protected override void _OnStart () {
        base._OnStart ();
        for (int i=0; i<playerIcons.Length; i++) {
            // Portrait i loads "Player-1150"+(i+2), so icon 0 gets Player-11502 and icon 1 gets
            // Player-11503; only icon 0 starts fully opaque, matching selectionIndex 0.
            AddPlayerTexture (playerIcons[i], "Player-1150" + (i+2), (i==0));
        }

        Utils.SetActive (spriteSelection[0].gameObject, true);
        Utils.SetActive(parentUserCenter,GameInfo.instance.UserCenter);
        
        GetPlayerName();
    }
    
    private void OnCreateName () {
        buttonOj.animation.Play("boss_player_pitch");
    }
    
    private void UpdateShaiZhi () {
        // Cycles count through 1 to 4: from its initial 0 it goes 1, 2, 3, 4, then 4%4+1 gives 1
        // again, picking the sprites TouZi_01 to TouZi_04.
        count = count%4 + 1;
        spriteSz.spriteName = "TouZi_0" + count;
        GetPlayerName();
    }
    
    private void EndUpdateShaiZi () {
        buttonOj.animation.Stop("boss_player_pitch");
        GetPlayerName();
    }
    
    private void GetPlayerName () {
        // The surname list is read once and kept; the given-name list below is read fresh on each
        // call and dropped afterwards.
        if(firstName == null)
            firstName = ReadText(FIRST_NAME_PATH);

        int r = Utils.GetRand(0,firstName.Count-1);
        String forwardName = firstName[r];
        string path = string.Empty;
        
        // An even selectionIndex reads a file from BOY_NAME_PATH with a suffix from GetRand(0,92),
        // an odd one reads from GIRL_NAME_PATH with GetRand(0,74); the chosen file must exist or
        // ReadText fails.
        if (selectionIndex%2 == 0) {
            path = BOY_NAME_PATH + Utils.GetRand(0,92);
        } else {
            path = GIRL_NAME_PATH + Utils.GetRand(0,74);
        }
        
        List<string> name = ReadText (path);
        r = Utils.GetRand(0,name.Count-1);
        labelName.text = forwardName+name[r];
        name.Clear();
        name=null;
        
        
    }
    
    /// <summary>
    /// Any existing TweenAlpha is removed immediately before a new one is added, so only one tween
    /// drives the alpha; it fades from the current value to the target in 0.2 s.
    /// </summary>
    void setTweenAlpha(UITexture t, float to){
        TweenAlpha ta = t.GetComponent<TweenAlpha>();
        if(ta != null){
            UnityEngine.Object.DestroyImmediate(ta);
        }
        ta = t.gameObject.AddComponent<TweenAlpha>();
        ta.from = t.alpha;
        ta.to = to;
        ta.duration = .2f;
    }

    void OnSelectionPlayer (int keyEvent) {
        // keyEvent is 1-based; choosing the portrait that is already selected does nothing.
        if (selectionIndex != keyEvent-1) {
            setTweenAlpha(playerIcons[selectionIndex], .36f);
            Utils.SetActive(spriteSelection[selectionIndex].gameObject, false);
            selectionIndex = keyEvent-1;
            setTweenAlpha(playerIcons[selectionIndex], 1);
            Utils.SetActive (spriteSelection[selectionIndex].gameObject, true);
            GetPlayerName();
        }
    }

    private void OnCreatePlayer () {
        if(GameInfo.instance.StatisticsCreatePlayer){
            AndroidGameSdk.enterUI(201,new string[]{"level"},new object[]{1});
        }
        // The fourth argument is 1 for an even selectionIndex and 0 for an odd one, e.g. index 2
        // sends 1 and 2, while index 1 sends 0 and 1.
        RequestFactory.GetServerRequest (2, GameCache.server_id, labelName.text, (byte)(1-selectionIndex%2), (byte)selectionIndex);
    }
    
    private void OnUserCenter(){
        SceneManager.Instance.UserCenter(1001);
    }
    
    /// <summary>
    /// Splits the resource text on commas and trims each entry, so a trailing comma yields an empty
    /// entry. Resources.Load returns null for a missing path, and textAsset.text then throws.
    /// </summary>
    List<string> ReadText (string path) {
        TextAsset textAsset = Resources.Load (path) as TextAsset;
        string[] str = textAsset.text.Split(',');
        List<string> name = new List<string>();
        for (int i=0; i<str.Length; i++) {
            name.Add(str[i].Trim());
        }
        textAsset = null;
        return name;
    }
}
