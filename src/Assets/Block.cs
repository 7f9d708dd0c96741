using UnityEngine;

// Blockを制御するクラス
public class Block : MonoBehaviour
{
    //　当たり判定
    private void OnCollisionEnter2D(Collision2D col)
    {
        // ゲームオブジェクトを削除
        Destroy(gameObject);
    }
}
