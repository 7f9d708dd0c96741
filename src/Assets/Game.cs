/*
 * Tracks three lives: each Miss, which Field calls when the ball leaves it, uses one life, loading
 * GameOver at zero and otherwise relaunching the child Ball.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// ゲームを制御するクラス
public class Game : MonoBehaviour
{
    [SerializeField] private RectTransform blocks_;
    [SerializeField] private GameObject blockPrefab_;

    private int life_;

    // Start is called before the first frame update
    void Start()
    {
        life_ = 3;
    }

    // 残機を減らす。0以下になったらゲームを終了させる。
    public void Miss()
    {
        life_--;
        if (life_ <= 0)
        {
            SceneManager.LoadScene("GameOver");
        }
        else
        {
            Ball ball = GetComponentInChildren<Ball>();
            ball.Reset();
        }
    }

}
