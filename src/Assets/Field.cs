using UnityEngine;

// フィールドを制御するクラス
public class Field : MonoBehaviour
{
    // 当たり判定が途切れたら、ミス
    public void OnTriggerExit2D()
    {
        // With no collider argument, any object leaving the trigger costs a life.
        Game game = GetComponentInParent<Game>();
        game.Miss();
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
