/*
 * Drives the ball: Start and Reset launch it diagonally from its parent's origin, Rotate turns its
 * velocity by an angle, and each collision with a "block"-tagged object lowers blockCt until
 * Update loads the GameClear scene at zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// ボールの挙動を制御するクラス
public class Ball : MonoBehaviour
{
    public int blockCt=25;
    // 開始時の処理
    private void Start()
    {
        Reset();
    }

    // アングルに合わせ、Ballの進行方向を変えるメソッド
    public void Rotate(float angle)
    {
        // 物体に付属しているRigidbody2Dのコンポーネントを取得する
        Rigidbody2D r_body = gameObject.GetComponent<Rigidbody2D>();
        Canvas canvas = GetComponentInParent<Canvas>();

        // 現在の進行方向の角度を変える
        var velo = r_body.velocity;
        velo = Quaternion.Euler(0, 0, angle) * velo;
        // Normalising keeps the speed fixed at 640 times the canvas x scale, so a scale of 0.5
        // gives 320.
        r_body.velocity = velo.normalized * 640 * canvas.transform.localScale.x;
    }

    // リセット（ボールを再発射）
    public void Reset()
    {
        Rigidbody2D r_body = gameObject.GetComponent<Rigidbody2D>();

        // キャンバスのコンポーネントを取得する
        Canvas canvas = GetComponentInParent<Canvas>();

        // (1, 1) normalised is a 45-degree launch up and to the right.
        r_body.velocity = new Vector2(1, 1).normalized * 640 * canvas.transform.localScale.x;

        transform.localPosition = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        //if...(ブロックが全て壊されたら)
        if (blockCt == 0)
        {
            SceneManager.LoadScene("GameClear");
        }
    }
    private void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject.tag == "block")
        {
            blockCt--;
        }
    }
}
