/*
 * Back page of stage select. It builds 20 more panels, numbered 21 to 40, from separate saved
 * progress. The grid sits 7.4 units to the right of the front grid. A static swipe position,
 * written by SelectMgr, restores the page's horizontal place when the scene loads. SelectMgr reads
 * panel state and objects through the two getters.
 */
using UnityEngine;

public class SelectUra : MonoBehaviour
{
    public int Stage;
    public PanelIS[] PNL;
    public UnityEngine.UI.Text ScrName;
    public UnityEngine.UI.Text ScrMes;

    /// <summary>
    /// Static, so it outlives scene loads. The default 7.4 places the page at its right bound;
    /// SelectMgr keeps it between 0 and 7.4.
    /// </summary>
    public static float SwipedUra = 7.4f;

    // Use this for initialization
    void Start()
    {
        // Progress for the back page, stored separately from the front page's ClearPt.
        Stage = PlayerPrefs.GetInt("ClearPt2", 0);
        PNL = new PanelIS[20];

        float start_x = 5.2f;
        float start_y = 3.5f;

        float space_x = 1.5f;
        float space_y = -1.7f;

        GameObject parent = GameObject.Find("Canvas");
        Transform ctrans = parent.transform;
        Transform otrans = ctrans.Find("SelectUra");
        // Offsets the panel numbers, so i = 0 becomes panel 21.
        int _offset = 20;

        for (int i = 0; i < 20; i++)
        {
            int x = i % 4;
            int y = i / 4;

            if (i < Stage)
            {
                PNL[i] = PanelIS.Add(space_x * x + start_x, space_y * y + start_y, 0f, i + 1 + _offset, 2, otrans, 1.5f);
            }
            else if (i == Stage)
            {
                PNL[i] = PanelIS.Add(space_x * x + start_x, space_y * y + start_y, 0f, i + 1 + _offset, 0, otrans, 1.5f);
            }
            else
            {
                PNL[i] = PanelIS.Add(space_x * x + start_x, space_y * y + start_y, 0f, i + 1 + _offset, 1, otrans, 1.5f);
            }


            PNL[i].Mode = 1;

        }

        ScrName.text = "クリア数 " + Stage + "/" + 20;

        Stage = -1;

        Vector3 _pos = otrans.position;
        // Restores the page to the last swipe position SelectMgr recorded.
        _pos.x = SwipedUra;
        otrans.position = _pos;

    }

    // Update is called once per frame
    void Update()
    {

    }

    //パネルの状態
    public int GetPNLActive(int i)
    {
        return PNL[i].Active;
    }

    //パネルのオブジェクト
    public PanelIS GetPNL(int i)
    {
        return PNL[i];
    }

    public void SetSwipedUra(float sw)
    {
        SwipedUra = sw;
    }
}
