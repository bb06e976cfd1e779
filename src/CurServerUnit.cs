/*
 * Shows one entry of a server list. InitModel unpacks an index and a server record from an object
 * array, and ShowServerInfo fills the index, name and state labels. A click hands the stored
 * server to the login controller. The state label shows a fixed text for state 1 or 2; any other
 * state falls back to texts built from the record's comma-separated ranking string.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class CurServerUnit : DragItemPanel
{

    public UILabel serverIndexLabel;
    public UILabel serverNameLabel;
    public UILabel serverStateLabel;
    SelectServerData.WsServerUnit curServer;
    public override void InitModel(object curargs)
    {
        // Expects args[0] to be the boxed int index and args[1] the server record; other shapes
        // throw on the casts.
        object[] args = (object[])curargs;
        int serverIndex = (int)args[0];
        curServer = (SelectServerData.WsServerUnit)args[1];
        ShowServerInfo(serverIndex, curServer);

    }


    public string GetServeState(int serverIndex, SelectServerData.WsServerUnit curServer)
    {
        string state = "";

        // Codes are sorted as strings, so single-digit codes add their texts in code order: "3,1"
        // yields the text for 1 followed by the text for 3. "0" and unknown codes add nothing,
        // duplicates repeat their text, and an empty ranking gives an empty string.
        string[] state_arr = curServer.ranking.Split(',');

        List<string> state_list = state_arr.ToList();
        state_list.Sort();

        for (int i = 0; i < state_list.Count; i++)
        {
            string state_temp = state_list[i];

            switch (state_temp)
            {
                case "0":
                    break;
                case "1":
                    state += GameTools.GetErrCodeText(3202);
                    break;
                case "2":
                    state += GameTools.GetErrCodeText(3201);
                    break;
                case "3":
                    state += GameTools.GetErrCodeText(3203);
                    break;
                case "4":
                    state += GameTools.GetErrCodeText(3204);
                    break;
                case "5":
                    state += GameTools.GetErrCodeText(3205);
                    break;
                default:
                    break;
            }

        }


        return state;

    }


    public void ShowServerInfo(int serverIndex, SelectServerData.WsServerUnit curServer)
    {
        serverIndexLabel.text = GameTools.GetErrCodeText(8178, serverIndex.ToString());

        serverStateLabel.text = "";
        // The label is cleared first because the default branch appends rather than assigns. Only
        // states 1 and 2 set a color; other states keep the label's current color.
        switch (curServer.state)
        {
            case 1:
                serverStateLabel.text = GameTools.GetErrCodeText(1044);
                serverStateLabel.color = new Color(1, 1, 1);
                break;
            case 2:
                serverStateLabel.text = GameTools.GetErrCodeText(1040);
                serverStateLabel.color = new Color(165 / 255f, 165 / 255f, 165 / 255f);
                break;

            default:
                serverStateLabel.text += GetServeState(serverIndex, curServer);
                break;
        }



        serverNameLabel.text = curServer.sName;

    }

    public void OnClick()
    {
        // Uses the record saved by InitModel, so a click before InitModel passes null.
        Singleton<LoginCtrl>.Instance.SelectLoginServer(curServer);
    }
}
