/*
 * Fills the fight banner from a fight response: each side's two banner slots become sprites named
 * after the slot value, and the first character of each side's name fills a label. A slot value of
 * 0 leaves that sprite as it is. The player's label is set whenever Attacker_banner is present,
 * but the enemy label appears only if at least one target slot is non-zero. The setter only turns
 * elements on and never hides ones shown before.
 */
using UnityEngine;
using com.think.messages;

public class FightBannerScript : MonoBehaviour
{

    public UILabel labelBannerPlayer;
    public UILabel labelBannerEnemy;

    public UISprite[] spritePlayer;
    public UISprite[] spriteEnemy;

    public PlayerFightResponse Response
    {
        set
        {
            PlayerFightResponse pr = value;
            if (pr.Attacker_banner != null)
            {
                Utils.SetActive(labelBannerPlayer.gameObject, true);
                // Substring(0, 1) needs a non-empty AttackerName.
                labelBannerPlayer.text = pr.AttackerName.Substring(0, 1);

                if (pr.Attacker_banner[0] != 0)
                {
                    Utils.SetActive(spritePlayer[0].gameObject, true);
                    spritePlayer[0].spriteName = System.Convert.ToString(pr.Attacker_banner[0]);
                }
                if (pr.Attacker_banner[1] != 0)
                {
                    Utils.SetActive(spritePlayer[1].gameObject, true);
                    spritePlayer[1].spriteName = System.Convert.ToString(pr.Attacker_banner[1]);
                }
            }
            if (pr.Target_banner != null)
            {
                bool show = false;
                if (pr.Target_banner[0] != 0)
                {
                    Utils.SetActive(spriteEnemy[0].gameObject, true);
                    spriteEnemy[0].spriteName = System.Convert.ToString(pr.Target_banner[0]);
                    show = true;
                }
                if (pr.Target_banner[1] != 0)
                {
                    Utils.SetActive(spriteEnemy[1].gameObject, true);
                    spriteEnemy[1].spriteName = System.Convert.ToString(pr.Target_banner[1]);
                    show = true;
                }
                if (show)
                {
                    Utils.SetActive(labelBannerEnemy.gameObject, true);
                    labelBannerEnemy.text = pr.TargetName.Substring(0, 1);
                }

            }



        }
    }

}
