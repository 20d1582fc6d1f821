/*
 * Drives the help, credit and other overlay pages from button calls. Each Open method activates
 * its page, slides that page's Home child along X with a one-second DOTween, and hides Beaker and
 * Triangle. The matching Close deactivates the page, puts Home back at its start position so the
 * next Open animates again, and shows Beaker and Triangle. The help image pages through
 * help_sprites using help_num, hiding the Old or Next arrow at either end, while the arrow texts
 * bob in endless yoyo loops until HelpDo(0) kills them. The yaku detail pages sit under
 * yakuitiran_image: opening one hides the list, closing it shows the list again, and ClickHome
 * variants leave both at once.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class HelpAndCredit : MonoBehaviour
{
    public GameObject help_image;
    /// <summary>
    /// Help pages in display order, indexed by help_num; index 0 hides the Old arrow, and the last
    /// index (Length - 1) hides the Next arrow.
    /// </summary>
    public Sprite[] help_sprites = new Sprite[8];
    /// <summary>
    /// Current help page index; it starts at 0 and HelpDo(0) sets it back to 0.
    /// </summary>
    private int help_num;
    [SerializeField]
    private float rotateSpeed = 0.5f;
    public GameObject credit_page;
    public GameObject info_page;
    public GameObject sousa_page;
    public GameObject kouryaku_page;
    public GameObject card_page;
    public GameObject Triangle;
    public GameObject Beaker;
    public GameObject yakuitiran_image;
    public GameObject video_image;
    /// <summary>
    /// One detail page per Yaku{k}Open, Yaku{k}Close and ClickHome{k} method, at index k - 1.
    /// </summary>
    public GameObject[] yaku = new GameObject[5];
    public void HelpOpen()
    {
        help_image.SetActive(true);
        // A loop count of -1 repeats without end, and Yoyo plays each cycle back to the start, so
        // the text keeps bobbing until HelpDo(0) calls DOKill.
        help_image.transform.Find("Old_page/Text").DOLocalMoveX(-20, 0.7f).SetEase(Ease.InExpo).SetLoops(-1, LoopType.Yoyo);
        help_image.transform.Find("Next_page/Text").DOLocalMoveX(20, 0.7f).SetEase(Ease.InExpo).SetLoops(-1, LoopType.Yoyo);
        // Home drops to Y = -580 over 0.5 s; HelpDo(0) puts it back at (-500, -300, 0) so this
        // move replays on the next open.
        help_image.transform.Find("Home").DOLocalMoveY(-580f, 0.5f);
    }
    public void HelpDo(int n)//n==1ならNext,n==-1ならOld,n==0なら終了
    {
        // The index moves before the branch. For n == 0 nothing changes here and the index is
        // zeroed below. Trace with 8 sprites: from 0, Next gives 1, which shows sprite 1 with both
        // arrows; six more Next calls reach 7, which hides Next.
        help_num += n;
        if (n == 0)
        {
            help_image.SetActive(false);
            // Puts back the first sprite and the first-page arrow state (Old hidden, Next shown)
            // so the next HelpOpen starts on page one.
            help_image.GetComponent<Image>().sprite = help_sprites[0];
            help_image.transform.Find("Old_page").gameObject.SetActive(false);
            help_image.transform.Find("Next_page").gameObject.SetActive(true);
            // Stops the endless loops that HelpOpen started, so each open runs only its own
            // tweens.
            help_image.transform.Find("Old_page/Text").DOKill();
            help_image.transform.Find("Next_page/Text").DOKill();
            help_image.transform.Find("Home").localPosition = new Vector3(-500, -300, 0);
            help_num = 0;
        }
        else
        {
            help_image.GetComponent<Image>().sprite = help_sprites[help_num];
            // Both arrows are switched on first, then at most one is switched off at the first or
            // last page; middle pages keep both.
            help_image.transform.Find("Old_page").gameObject.SetActive(true);
            help_image.transform.Find("Next_page").gameObject.SetActive(true);
            if (help_num == 0)
            {
                help_image.transform.Find("Old_page").gameObject.SetActive(false);
            }
            else if (help_num == help_sprites.Length - 1)
            {
                help_image.transform.Find("Next_page").gameObject.SetActive(false);
            }
        }
    }
    public void CreditOpen()
    {
        credit_page.SetActive(true);
        // Home tweens to X = 500 over one second. CreditClose resets it to (1300, -300, 0), so
        // every open replays the slide from the same spot. The other Open/Close pairs below follow
        // the same pattern.
        credit_page.transform.Find("Home").transform.DOLocalMoveX(500, 1);
        // Beaker and Triangle stay hidden while a page is open, and the matching Close shows them
        // again.
        Beaker.SetActive(false);
        Triangle.SetActive(false);
    }
    public void CreditClose()
    {
        credit_page.SetActive(false);
        credit_page.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
    }
    public void InfoOpen()
    {
        info_page.SetActive(true);
        info_page.transform.Find("Home").transform.DOLocalMoveX(500, 1);
        Beaker.SetActive(false);
        Triangle.SetActive(false);
    }
    public void InfoClose()
    {
        info_page.SetActive(false);
        info_page.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
    }

    public void SousaOpen()
    {
        sousa_page.SetActive(true);
        sousa_page.transform.Find("Home").transform.DOLocalMoveX(500, 1);
        Beaker.SetActive(false);
        Triangle.SetActive(false);
    }

    public void SousaClose()
    {
        sousa_page.SetActive(false);
        sousa_page.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
    }

    public void KouryakuOpen()
    {
        kouryaku_page.SetActive(true);
        kouryaku_page.transform.Find("Home").transform.DOLocalMoveX(500, 1);
        Beaker.SetActive(false);
        Triangle.SetActive(false);
    }

    public void KouryakuClose()
    {
        kouryaku_page.SetActive(false);
        kouryaku_page.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
    }
    public void CardOpen()
    {
        card_page.SetActive(true);
        card_page.transform.Find("Home").transform.DOLocalMoveX(500, 1);
        Beaker.SetActive(false);
        Triangle.SetActive(false);
    }

    public void CardClose()
    {
        card_page.SetActive(false);
        card_page.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        // Also moves OneBIGrect on the GensoGameMasterSample component of this same GameObject to
        // (0, 1000, 0), so that component must be present.
        GetComponent<GensoGameMasterSample>().OneBIGrect.transform.localPosition = new Vector3(0, 1000, 0);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
    }
    public void YakuOpen()
    {
        yakuitiran_image.SetActive(true);
        // The list page's Home stops at X = 553 rather than 500, like the detail pages below.
        yakuitiran_image.transform.Find("Home").transform.DOLocalMoveX(553, 1);
        Beaker.SetActive(false);
        Triangle.SetActive(false);
    }
    public void YakuClose()
    {
        yakuitiran_image.SetActive(false);
        yakuitiran_image.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
    }
    public void Yaku1Open()
    {
        yaku[0].SetActive(true);
        // The list is hidden while a detail page shows, and Yaku1Close shows it again; Beaker and
        // Triangle stay hidden because YakuOpen already hid them.
        yakuitiran_image.SetActive(false);
        yaku[0].transform.Find("Home").transform.DOLocalMoveX(553, 1);
        // BACK and Home both slide to X = 553. Close resets them to different starts: BACK to
        // (1300, -176, 0) and Home to (1300, -300, 0).
        yaku[0].transform.Find("BACK").transform.DOLocalMoveX(553, 1);
    }
    public void Yaku1Close()
    {
        yaku[0].SetActive(false);
        yakuitiran_image.SetActive(true);
        yaku[0].transform.Find("BACK").localPosition = new Vector3(1300, -176, 0);
        yaku[0].transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
    }
    public void Yaku2Open()
    {
        yaku[1].SetActive(true);
        yakuitiran_image.SetActive(false);
        yaku[1].transform.Find("Home").transform.DOLocalMoveX(553, 1);
        yaku[1].transform.Find("BACK").transform.DOLocalMoveX(553, 1);
    }
    public void Yaku2Close()
    {
        yaku[1].SetActive(false);
        yakuitiran_image.SetActive(true);
        yaku[1].transform.Find("BACK").localPosition = new Vector3(1300, -176, 0);
        yaku[1].transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
    }
    public void Yaku3Open()
    {
        yaku[2].SetActive(true);
        yakuitiran_image.SetActive(false);
        yaku[2].transform.Find("Home").transform.DOLocalMoveX(553, 1);
        yaku[2].transform.Find("BACK").transform.DOLocalMoveX(553, 1);
    }
    public void Yaku3Close()
    {
        yaku[2].SetActive(false);
        yakuitiran_image.SetActive(true);
        yaku[2].transform.Find("BACK").localPosition = new Vector3(1300, -176, 0);
        yaku[2].transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
    }
    public void Yaku4Open()
    {
        yaku[3].SetActive(true);
        yakuitiran_image.SetActive(false);
        yaku[3].transform.Find("Home").transform.DOLocalMoveX(553, 1);
        yaku[3].transform.Find("BACK").transform.DOLocalMoveX(553, 1);
    }
    public void Yaku4Close()
    {
        yaku[3].SetActive(false);
        yakuitiran_image.SetActive(true);
        yaku[3].transform.Find("BACK").localPosition = new Vector3(1300, -176, 0);
        yaku[3].transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
    }
    public void Yaku5Open()
    {
        yaku[4].SetActive(true);
        yakuitiran_image.SetActive(false);
        yaku[4].transform.Find("Home").transform.DOLocalMoveX(553, 1);
        yaku[4].transform.Find("BACK").transform.DOLocalMoveX(553, 1);
    }
    public void Yaku5Close()
    {
        yaku[4].SetActive(false);
        yakuitiran_image.SetActive(true);
        yaku[4].transform.Find("BACK").localPosition = new Vector3(1300, -176, 0);
        yaku[4].transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
    }

    public void ClickHome1()
    {
        // Leaves the detail page straight for the base screen. It hides both the detail page and
        // the list, shows Beaker and Triangle, and resets the detail page's BACK and Home and the
        // list's Home, so every later open animates again.
        yaku[0].SetActive(false);
        yakuitiran_image.SetActive(false);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
        yaku[0].transform.Find("BACK").localPosition = new Vector3(1300, -176, 0);
        yaku[0].transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        yakuitiran_image.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
    }

    public void ClickHome2()
    {
        yaku[1].SetActive(false);
        yakuitiran_image.SetActive(false);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
        yaku[1].transform.Find("BACK").localPosition = new Vector3(1300, -176, 0);
        yaku[1].transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        yakuitiran_image.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
    }

    public void ClickHome3()
    {
        yaku[2].SetActive(false);
        yakuitiran_image.SetActive(false);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
        yaku[2].transform.Find("BACK").localPosition = new Vector3(1300, -176, 0);
        yaku[2].transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        yakuitiran_image.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
    }
    public void ClickHome4()
    {
        yaku[3].SetActive(false);
        yakuitiran_image.SetActive(false);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
        yaku[3].transform.Find("BACK").localPosition = new Vector3(1300, -176, 0);
        yaku[3].transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        yakuitiran_image.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
    }

    public void ClickHome5()
    {
        yaku[4].SetActive(false);
        yakuitiran_image.SetActive(false);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
        yaku[4].transform.Find("BACK").localPosition = new Vector3(1300, -176, 0);
        yaku[4].transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        yakuitiran_image.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
    }

    public void videoopen()
    {
        video_image.SetActive(true);
        // The video page follows the same open pattern as the credit page, with Home sliding to X
        // = 500.
        video_image.transform.Find("Home").transform.DOLocalMoveX(500, 1);
        Beaker.SetActive(false);
        Triangle.SetActive(false);
    }

    public void videoclose()
    {
        video_image.SetActive(false);
        // Returns Home to the start position that videoopen tweens from.
        video_image.transform.Find("Home").localPosition = new Vector3(1300, -300, 0);
        Beaker.SetActive(true);
        Triangle.SetActive(true);
    }


}
