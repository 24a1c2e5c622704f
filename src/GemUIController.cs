using UnityEngine;
using UnityEngine.UI;
using static AudioManager;

public class GemUIController : MonoBehaviour
{
    public int collectedNumber;
    public Text collectedNumberText;
    public static GemUIController instance;
    private void Awake()
    {
        // Set in Awake so it exists before any Start runs; the last instance awoken wins.
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GemPlusOne()
    {
        collectedNumber++;
        collectedNumberText.text = collectedNumber.ToString();
    }
}
