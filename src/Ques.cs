/*
 * Plays a five-line typewriter dialogue the first time an object tagged Player enters this trigger
 * while codi is false. 启动 calls Ofo on the player's PlayerController, clears the counters, shows
 * TextDown with a font size of 32 and starts at Sent 4. 开始, called from Update each frame, reveals
 * the line chosen by Sent one character per interval. Each left click moves down one line, from
 * Te4 to Te0. A click after Te0 closes the panel, calls Ono on the player and sets codi.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Cainos.PixelArtPlatformer_VillageProps;

public class Ques : MonoBehaviour
{
    public GameObject TextDown;
    public GameObject MC;
    bool Kaiguan;
    public GameObject player;
    /// <summary>
    /// Start here leaves codi unchanged, unlike in Que2 and Que3, so its inspector value decides
    /// whether the trigger responds at all.
    /// </summary>
    public bool codi;
    public float 打字间隔时间 = 0.1f;
    float 计时器时间;
    public Text 文字组件;
    int 文字内容数量4 = 0;
    int 文字内容数量3 = 0;
    int 文字内容数量2 = 0;
    int 文字内容数量1 = 0;
    int 文字内容数量0 = 0;
    string Te4 = "傍晚，白玉楼。";
    string Te3 = "啊啊啊我的剑怎么找不到了！";
    string Te2 = "趁着天还没黑赶紧溜出去找一下吧，记得上午刚路过魔法森林。";
    string Te1 = "快去看看吧！";
    string Te0 = "（路上会很危险，遇见标有“CP”的牌子记得按”C“存档，记得收集残机哦,如果有兴趣可以多收集一点”p“，祝你好运，Good Luck!）wsmp点是蓝的是因为我忘了改了（）";
    /// <summary>
    /// True while the current line is still being typed, and set again by each click for the next
    /// line.
    /// </summary>
    bool 是否打字 = true;
    public int Sent;

    // Start is called before the first frame update
    void Start()
    {
        Kaiguan = false;
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player" && !codi)
        {
            启动();
        }
    }

        public void 启动()
    {
        player.gameObject.GetComponent<PlayerController>().Ofo();
        // Each line keeps its own counter, so every one is zeroed here to make each line type from
        // its first character.
        文字内容数量4 = 0;
        文字内容数量3 = 0;
        文字内容数量2 = 0;
        文字内容数量1 = 0; 
        文字内容数量0 = 0;
        文字组件.fontSize = 32;
        TextDown.SetActive(true);
        Sent=4;
        Kaiguan = true;
    }

    
    private void Update()
    {
        if (Kaiguan)
        {
            开始();
            if (Input.GetMouseButtonDown(0))
            {
                Sent--;
                是否打字 = true;
                计时器时间 = 0f;
            }
        }
    }


    public void 开始()
    {
        // Sent has one value per frame, so only one of these five blocks acts. The blocks differ
        // only in their string and counter.
        if (Sent == 4 && 是否打字)
        {
            计时器时间 += Time.deltaTime;
            if (计时器时间 >= 打字间隔时间)
            {
                计时器时间 = 0f;
                文字内容数量4++; // 显示下一个字符
                // Substring(0, n) shows the first n characters. n never passes the string length,
                // because typing stops once n reaches it.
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
                文字内容数量3++; // 显示下一个字符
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
                文字内容数量2++; // 显示下一个字符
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
                文字内容数量1++; // 显示下一个字符
                文字组件.text = Te1.Substring(0, 文字内容数量1);
                if (文字内容数量1 >= Te1.Length)
                {
                    是否打字 = false;
                    计时器时间 = 0f;
                }
            }
        }

        

        if (Sent == 0 &&是否打字)
        {
            计时器时间 += Time.deltaTime;
            if (计时器时间 >= 打字间隔时间)
            {
                计时器时间 = 0f;
                文字内容数量0++; // 显示下一个字符
                文字组件.text = Te0.Substring(0, 文字内容数量0);
                if (文字内容数量0 >= Te0.Length)
                {
                    是否打字 = false;
                    计时器时间 = 0f;
                }
            }
        }

        // Clearing Kaiguan here ends Update's calls to 开始, so this closing step runs once.
        if (Sent<0)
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
