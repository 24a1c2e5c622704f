/*
 * Copies the timer field of a uukController on sourceObject into this object's Text every frame.
 * Both components are looked up once in Start, and Update skips the write if either is missing.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetScript : MonoBehaviour
{
    public GameObject sourceObject;  // 要读取变量的源物体
    private Text textComponent;       // 接收变量的Text组件
    private uukController sourceScript;       // 要读取的源脚本

    void Start()
    {
        textComponent = GetComponent<Text>();
        sourceScript = sourceObject.GetComponent<uukController>();  // 获取源脚本
    }

    void Update()
    {
        if (sourceScript != null && textComponent != null)
            textComponent.text = sourceScript.timer.ToString();  // 读取源脚本的变量，并更新Text组件的内容
    }
}
