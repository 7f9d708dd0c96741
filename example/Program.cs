// Unity エンジンの役をするプログラム
using static System.Console;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using static GameScene;

// Click sends OnClick to a new button object and returns the scene name the stub recorded.
WriteLine($"Title -> {Click<Title>()}");
Game game = Load(1);
WriteLine($"Start: {Show(game)}");
Bar bar = game.GetComponentInChildren<Bar>();
// At x 2000 the tests expect the bar to stop at local x 320.
foreach (float x in new[] { 100f, 2000f })
{
    bar.OnTouch(new PointerEventData { position = new Vector2(x, 0) });
    WriteLine($"Drag to {x}: bar at {bar.transform.position.x}");
}
Hit(game, bar.gameObject);
WriteLine($"Hit the bar: {Show(game)}");
// Each pass hits the first Block left in the tree, and the 25 passes cover the 25 blocks Load
// creates.
for (int i = 0; i < 25; i++)
{
    Hit(game, game.GetComponentInChildren<Block>().gameObject);
}
// Update runs only when broadcast, and GameClear is expected only after this call, once no block
// remains.
game.gameObject.BroadcastMessage("Update");
WriteLine($"Hit the blocks: any left {game.GetComponentInChildren<Block>() != null}, {Show(game)} -> {SceneManager.requestedScene}");
WriteLine($"GameClear -> {Click<GameClear>()}, Title -> {Click<Title>()}");
// requestedScene is static and keeps its last value across this new Load.
game = Load(1);
for (int i = 1; i <= 3; i++)
{
    game.GetComponentInChildren<Ball>().transform.localPosition = new Vector3(0, -700, 0);
    Miss(game);
    WriteLine($"Miss {i}: {Show(game)} -> {SceneManager.requestedScene}");
}
WriteLine($"GameOver -> {Click<GameOver>()}");

public static class GameScene
{
    public static Game Load(float scale)
    {
        Canvas canvas = new GameObject().AddComponent<Canvas>();
        // The tests expect the launch velocity to follow the scale: (452.5, 452.5) at 1 and
        // (905.1, 905.1) at 2.
        canvas.transform.localScale = new Vector3(scale, scale, scale);
        Game game = new GameObject(canvas.transform).AddComponent<Game>();
        new GameObject(game.transform).AddComponent<Field>();
        new GameObject(game.transform).AddComponent<Rigidbody2D>().gameObject.AddComponent<Ball>();
        new GameObject(game.transform).AddComponent<Bar>();
        for (int i = 0; i < 25; i++)
        {
            new GameObject(game.transform) { tag = "block" }.AddComponent<Block>();
        }
        // Start goes out once, parents before children, after the whole tree exists, so each Start
        // can find its siblings.
        canvas.gameObject.BroadcastMessage("Start");
        return game;
    }

    public static string Click<T>() where T : Component, new()
    {
        new GameObject().AddComponent<T>().gameObject.SendMessage("OnClick");
        return SceneManager.requestedScene;
    }

    // 衝突は両方に伝える
    public static void Hit(Game game, GameObject other)
    {
        // The ball hears of the collision before the other object does.
        GameObject ball = game.GetComponentInChildren<Ball>().gameObject;
        ball.SendMessage("OnCollisionEnter2D", new Collision2D(other));
        other.SendMessage("OnCollisionEnter2D", new Collision2D(ball));
    }

    public static void Miss(Game game) => game.GetComponentInChildren<Field>().gameObject.SendMessage("OnTriggerExit2D");

    public static string Show(Game game)
    {
        Ball ball = game.GetComponentInChildren<Ball>();
        // The cast drops z, and vectors print with one decimal.
        return $"ball at {(Vector2)ball.transform.localPosition}, velocity {ball.GetComponent<Rigidbody2D>().velocity}, blockCt {ball.blockCt}";
    }
}
