using UnityEngine;
using UnityEngine.EventSystems;

// Barの挙動を制御するクラス
public class Bar : MonoBehaviour
{
    // ドラッグした際の処理
    public void OnTouch(BaseEventData arg)
    {
        // ドラッグのイベントのデータを代入
        PointerEventData pointer = arg as PointerEventData;

        // Barにアタッチされている RectTransformのコンポーネントを取得（返り値はRectTransform） 
        RectTransform rt = GetComponent<RectTransform>();

        // Barの座標を取得
        Vector3 position = rt.position;

        // Barのx座標をドラッグのx座標に更新
        position.x = pointer.position.x;

        // Barの座標を更新
        rt.position = position;

        // Setting position first moves the bar to the pointer in screen space; reading
        // anchoredPosition back gives parent-local units, where the ±320 clamp applies.
        Vector2 anchoredPosition = rt.anchoredPosition;

        // Barのx座標を -320 <= x <= 320 に制限
        anchoredPosition.x = Mathf.Clamp(anchoredPosition.x, -320f, 320f);

        // Barの座標を更新
        rt.anchoredPosition = anchoredPosition;

    }

    // 衝突が途切れたとき
    private void OnCollisionExit2D(Collision2D collision)
    {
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
