/*
 * Shows the bet screen for one king war match and sends the chosen bet. The Response setter fills
 * eleven labels from a BetMsgResponse and sets a default choice: the first bet amount, on the
 * player side. OnBetOperation changes the amount or the side. On key 9 it sends request type 7
 * with against_id, bet_user_id and bet_money, then closes the view.
 */
using UnityEngine;
using System;
using com.think.messages;
public class KingWarBetViewScript : SceneViewer
{
    public UILabel[] labelInfos;
    private BetMsgResponse response;
    private int against_id;
    private int bet_user_id;
    private int bet_money;
    /// <summary>
    /// Each template holds _key once, and the setter passes it to Utils.replace together with the
    /// value, so a level of 30 fills the place of the &amp; in tip_lv.
    /// </summary>
    string tip_lv = "等级  &";
    string tip_fight = "战力  &";
    string tip_money = "身价  &";
    string _key = "&";
    public BetMsgResponse Response
    {
        set
        {
            response = value;
            labelInfos[0].text = response.User_name;
            labelInfos[1].text = Utils.replace(tip_lv,_key,Convert.ToString(response.User_level));
            labelInfos[2].text = Utils.replace(tip_fight,_key,Convert.ToString(response.User_fighting_capacity));
            labelInfos[3].text = Utils.replace(tip_money, _key, Utils.dataConversion(response.Body_price));

            labelInfos[4].text = response.Target_name;
            labelInfos[5].text = Utils.replace(tip_lv, _key, Convert.ToString(response.Target_level));
            labelInfos[6].text = Utils.replace(tip_fight, _key, Convert.ToString(response.Target_fighting_capacity));
            labelInfos[7].text = Utils.replace(tip_money, _key, Utils.dataConversion(response.Target_body_price));
            labelInfos[8].text = Utils.convertData(response.Bet_money_one);
            labelInfos[9].text = Utils.convertData(response.Bet_money_two);
            labelInfos[10].text = Utils.convertData(response.Bet_money_three);
            // Because of these defaults, pressing key 9 without choosing anything bets
            // Bet_money_one on response.User_id.
            against_id = response.Against_id;
            bet_money = response.Bet_money_one;
            bet_user_id = response.User_id;
        }
    }
    /// <summary>
    /// Sends request type 6 with a zero amount for the given match and user. The parameters shadow
    /// the fields, which stay unchanged until Response is set.
    /// </summary>
    public void SendKingsFightRequest(int against_id, int bet_user_id)
    {
        RequestFactory.SendKingsFightRequest(6, against_id, bet_user_id, 0);
    }
    /// <summary>
    /// Does nothing until Response has been set. Keys 1 to 3 and keys 4 and 5 only change the
    /// pending choice, so they can be pressed in any order before key 9.
    /// </summary>
    void OnBetOperation(int keyEvent)
    {
        if (response != null)
        {
            switch (keyEvent)
            {
                case 1:
                    bet_money = response.Bet_money_one;
                    break;
                case 2:
                    bet_money = response.Bet_money_two;
                    break;
                case 3:
                    bet_money = response.Bet_money_three;
                    break;
                case 4://玩家
                    bet_user_id = response.User_id;
                    break;
                case 5://打手
                    bet_user_id = response.Target_user_id;
                    break;
                case 9:
                    RequestFactory.SendKingsFightRequest(7, against_id, bet_user_id, bet_money);
                    OnBack();
                    break;
            }
        }
    }
}
