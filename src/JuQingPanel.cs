/*
 * Plays story segments. mStart shows segment 0, and each PlaySynopsisNFinsh hides one segment and
 * shows the next. The third finish and the separate fourth, get-soul clip both close the container
 * and raise finishSignal. Skip hides all four segments and raises the signal at once.
 */
using UnityEngine;

public class JuQingPanel : MonoBehaviour
{
    public GameObject goSyn;
    public GameObject[] goSynopsis;

    public UIButton btnSkip;
    public System.Action<JuQingPanel> finishSignal;

    void Start()
    {
        UIEventListener.Get(btnSkip.gameObject).onClick += OnBtnSkip;
    }


    public void mStart()
    {
        // Only entry 0 is null-checked. The later steps and skip index entries up to 3, so the
        // array needs at least four entries.
        if (goSynopsis[0] != null)
        {
            goSyn.SetActive(true);
            goSynopsis[0].SetActive(true);
        }
    }

    public void PlaySynopsis1Finsh()
    {
        goSynopsis[0].SetActive(false);
        goSynopsis[1].SetActive(true);
    }

    public void PlaySynopsis2Finsh()
    {
        goSynopsis[1].SetActive(false);
        goSynopsis[2].SetActive(true);
    }

    public void PlaySynopsis3Finsh()
    {
        goSynopsis[2].SetActive(false);
        goSyn.SetActive(false);

        if (finishSignal!=null)
            finishSignal(this);
    }

    public void showGetSoulAnimation()
    {
        goSyn.SetActive(true);
        goSynopsis[3].SetActive(true);//添加过场动画
    }

    public void PlaySynopsis4Finsh()
    {
        goSynopsis[3].SetActive(false);
        goSyn.SetActive(false);

        if (finishSignal != null)
            finishSignal(this);
    }

    public void OnBtnSkip(GameObject btn)
    {
        for (int i = 0; i < 4; i++)
        {
            goSynopsis[i].SetActive(false);
        }
        goSyn.SetActive(false);
        if (finishSignal != null)
            finishSignal(this);
    }
}
