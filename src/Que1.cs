/*
 * Runs a one-time typed dialogue when the Player enters this trigger. 启动 freezes the player
 * through Ofo, shows TextDown and sets Sent to 4, and Update then calls 开始 each frame to reveal
 * the line for the current Sent one character at a time into 文字组件. A left click lowers Sent and
 * restarts typing, so the lines Te4 down to Te0 appear in turn. After the click that follows Te0,
 * the text is cleared, TextDown is hidden, Ono is called and codi blocks any replay.
 */
using UnityEngine;
using UnityEngine.UI;

public class Que1 : MonoBehaviour
{
    public GameObject TextDown;
    public GameObject MC;
    /// <summary>
    /// True from 启动 until the last line is dismissed; Update does nothing while it is false.
    /// </summary>
    bool Kaiguan;
    public GameObject player;
    public bool codi;

    /// <summary>
    /// Index of the shown line, counting down from 4; any value below 0 ends the dialogue.
    /// </summary>
    public int Sent;
    public float 打字间隔时间 = 0.1f; // 控制打字速度
    private string Te4 = "傍晚，魔法森林。";
    private string Te3 = "前面有个洞穴，进去看看吧";
    private string Te2 = "（妖精出没！黄妖精会冲撞，绿妖精会发射弹幕。）";
    private string Te1 = "（只有踩在她们头上才能击败这些妖精）";
    private string Te0 = "（紫色方块只有半灵能穿过，半灵仅可以在本体脚接触地面的时候才能往空中传送，在半空中只有贴着墙才能二次传送，记得小心岩浆！）p.s.无敌时间有点长，尽量别恶意使用，道中完成度不高，见谅";
    private bool 是否打字 = true;

    private float 计时器时间;
    public Text 文字组件;
    /// <summary>
    /// Each line keeps its own revealed length, and 启动 resets all five so a restart begins empty.
    /// </summary>
    private int 文字内容数量4 = 0;
    private int 文字内容数量3 = 0;
    private int 文字内容数量2 = 0;
    private int 文字内容数量1 = 0;
    private int 文字内容数量0 = 0;

    void Start()
    {
        Kaiguan = false;
        codi = false;


    }

    void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.tag == "Player" && codi == false)
        {
            启动();
        }


    }

    public void 启动()
    {
        player.gameObject.GetComponent<PlayerController>().Ofo();
        文字内容数量4 = 0;
        文字内容数量3 = 0;
        文字内容数量2 = 0;
        文字内容数量1 = 0;
        文字内容数量0 = 0;
        文字组件.fontSize = 32;
        TextDown.SetActive(true);
        Sent = 4;

        Kaiguan = true;
    }

    void Update()
    {


        if (Kaiguan)
        {
            开始();

            // A click lowers Sent even mid-line, so the rest of that line is skipped.
            if (Input.GetMouseButtonDown(0))
            {
                Sent = Sent - 1;
                是否打字 = true;

                计时器时间 = 0f;

            }
        }
    }

    public void 开始()
    {
        if (Sent == 4 && 是否打字)
        {
            计时器时间 += Time.deltaTime;

            if (计时器时间 >= 打字间隔时间)
            {
                // Resetting to 0 drops leftover time: at 60 fps six frames of about 0.0167 s pass
                // before each character.
                计时器时间 = 0f;

                文字内容数量4++;

                // Typing stops once the count reaches Te4.Length, so Substring never goes past the
                // end.
                文字组件.text = Te4.Substring(0, 文字内容数量4);


                if (文字内容数量4 >= Te4.Length)
                {
                    是否打字 = false;
                    计时器时间 = 0f;
                }


            }
        }
        if (Sent == 3 && 是否打字)
        {
            计时器时间 += Time.deltaTime;

            if (计时器时间 >= 打字间隔时间)
            {
                计时器时间 = 0f;

                文字内容数量3++;

                文字组件.text = Te3.Substring(0, 文字内容数量3);


                if (文字内容数量3 >= Te3.Length)
                {
                    是否打字 = false;
                    计时器时间 = 0f;
                }


            }
        }

        if (Sent == 2 && 是否打字)
        {
            计时器时间 += Time.deltaTime;

            if (计时器时间 >= 打字间隔时间)
            {
                计时器时间 = 0f;

                文字内容数量2++;

                文字组件.text = Te2.Substring(0, 文字内容数量2);


                if (文字内容数量2 >= Te2.Length)
                {
                    是否打字 = false;
                    计时器时间 = 0f;
                }


            }
        }

        if (Sent == 1 && 是否打字)
        {
            计时器时间 += Time.deltaTime;

            if (计时器时间 >= 打字间隔时间)
            {
                计时器时间 = 0f;

                文字内容数量1++;

                文字组件.text = Te1.Substring(0, 文字内容数量1);


                if (文字内容数量1 >= Te1.Length)
                {
                    是否打字 = false;
                    计时器时间 = 0f;
                }


            }
        }

        if (Sent == 0 && 是否打字)
        {
            计时器时间 += Time.deltaTime;

            if (计时器时间 >= 打字间隔时间)
            {
                计时器时间 = 0f;

                文字内容数量0++;

                文字组件.text = Te0.Substring(0, 文字内容数量0);


                if (文字内容数量0 >= Te0.Length)
                {
                    是否打字 = false;
                    计时器时间 = 0f;
                }


            }
        }

        // Reached on the click after Te0, when Sent drops to -1.
        if (Sent < 0)
        {
            文字组件.text = "";
            TextDown.SetActive(false);
            Kaiguan = false;
            计时器时间 = 0f;

            player.gameObject.GetComponent<PlayerController>().Ono();


            codi = true;
        }


    }



}
