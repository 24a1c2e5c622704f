/*
 * Runs a five-line typewriter dialogue the first time an object tagged Player enters this trigger,
 * then hands control to other components. 启动 calls Ofo on the player's PlayerController, clears
 * the five character counters, shows TextDown and sets Sent to 4. While Kaiguan is set, Update
 * calls 开始 each frame, and each left click lowers Sent and restarts typing, so the lines play Te4,
 * Te3, Te2, Te1, Te0. When Sent goes below zero the panel closes, Ono is called on the player,
 * actOn is called on gr's GridMove and std on uuk's uukController, and codi stops the trigger from
 * firing again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Cainos.PixelArtPlatformer_VillageProps;

public class Que3 : MonoBehaviour
{
    public GameObject uuk;
    public GameObject gr;
    public GameObject TextDown;
    public GameObject MC;
    bool Kaiguan;
    public GameObject player;
    public bool codi;
    /// <summary>
    /// Seconds between characters. At the default 0.1, the seven-character Te4 is complete after
    /// seven ticks, about 0.7 s.
    /// </summary>
    public float 打字间隔时间 = 0.1f;
    float 计时器时间;
    public Text 文字组件;
    int 文字内容数量4 = 0;
    int 文字内容数量3 = 0;
    int 文字内容数量2 = 0;
    int 文字内容数量1 = 0;
    int 文字内容数量0 = 0;
    string Te4 = "夜晚，白玉楼。";
    string Te3 = "你是...幽幽子！";
    string Te2 = "啊啊啊我忘记给您做晚饭了，不要吃了我！";
    string Te1 = "作者：关底完成度可能都没有一半，实在没时间做贴图了，就当大妖精是uuz好了（雾";
    string Te0 = "请坚持60秒直到uuz平息怒火，请不要跨过大妖精以及白色框子的右边，并没有做检测orz，全是bug抱歉啦";
    /// <summary>
    /// Cleared when the current line is complete, so 开始 stops rewriting the text until a click sets
    /// it again.
    /// </summary>
    bool 是否打字 = true;
    /// <summary>
    /// Selects the line on screen: each value from 4 down to 0 picks one string, and a negative
    /// value triggers the close.
    /// </summary>
    public int Sent;

    // Start is called before the first frame update
    void Start()
    {
        Kaiguan = false;
        codi = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // codi makes the dialogue play once. Start clears it and the closing branch sets it.
        if (collision.tag == "Player" && !codi)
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
        Sent=4;
        Kaiguan = true;
    }

    
    private void Update()
    {
        if (Kaiguan)
        {
            // 开始 runs before the click check, so a new Sent value from a click first takes effect
            // on the next frame.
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
        if (Sent == 4 && 是否打字)
        {
            计时器时间 += Time.deltaTime;
            if (计时器时间 >= 打字间隔时间)
            {
                // The timer is reset rather than reduced by the interval, so at most one character
                // appears per frame, however long the frame.
                计时器时间 = 0f;
                文字内容数量4++; // 显示下一个字符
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

        // Kaiguan is cleared last in this branch, so Update stops calling 开始 and the hand-off
        // calls run only once.
        if (Sent<0)
        {
            文字组件.text = "";
            TextDown.SetActive(false);
            计时器时间 = 0f;
            player.gameObject.GetComponent<PlayerController>().Ono();
            codi = true;
            gr.gameObject.GetComponent<GridMove>().actOn();
            uuk.gameObject.GetComponent<uukController>().std();
            Kaiguan = false;
        }
    }
}
