/*
 * Shows a two-line typewriter dialogue the first time an object tagged Player enters this trigger.
 * 启动 calls Ofo on the player's PlayerController, shows the TextDown panel and sets Sent to 1.
 * While Kaiguan is set, Update drives 开始 every frame, and 开始 reveals the line that matches Sent
 * one character per 打字间隔时间 seconds. Each left click lowers Sent and restarts typing, so Te1 plays
 * before Te0. Once Sent drops below zero the panel closes, Ono is called and codi blocks any
 * replay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Cainos.PixelArtPlatformer_VillageProps;

public class Que2 : MonoBehaviour
{
    public GameObject TextDown;
    public GameObject MC;
    /// <summary>
    /// Gates Update, and is true only between 启动 and the closing branch of 开始.
    /// </summary>
    bool Kaiguan;
    public GameObject player;
    public bool codi;
    public float 打字间隔时间 = 0.1f;
    float 计时器时间;
    public Text 文字组件;
    int 文字内容数量1 = 0;
    int 文字内容数量0 = 0;
    string Te1 = "马上太阳落山了";
    string Te0 = "还是赶快回去吧（关底没有做完，体验会很差（）";
    bool 是否打字 = true;
    /// <summary>
    /// Counts down: 1 shows Te1, 0 shows Te0, and any negative value closes the dialogue.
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
        if (collision.tag == "Player" && !codi)
        {
            启动();
        }
    }

        public void 启动()
    {
        player.gameObject.GetComponent<PlayerController>().Ofo();
        文字内容数量1 = 0; 
        文字内容数量0 = 0;
        文字组件.fontSize = 32;
        TextDown.SetActive(true);
        Sent=1;
        Kaiguan = true;
    }

    
    private void Update()
    {
        if (Kaiguan)
        {
            开始();
            // A click also skips whatever is left of a line still being typed, and the next line
            // starts from its own counter on the next frame.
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
