using UnityEngine;
using UnityEngine.SceneManagement;

// タイトルを制御するクラス
public class Title : MonoBehaviour
{
    // ボタンを押したときの処理
    public void OnClick()
    {
        // "Game" must match a scene name added to the build.
        SceneManager.LoadScene("Game");
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
