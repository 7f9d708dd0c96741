/*
 * Checks the game through the GameScene helpers, comparing the scene name left in
 * SceneManager.requestedScene and the ball line that Show builds. Each test builds its own
 * hierarchy with Load, but requestedScene is static and carries over between tests.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;
using static GameScene;

public class GameTests
{
    [Fact]
    public void ButtonsAskForTheirScenes()
    {
        Assert.Equal("Title", Click<GameOver>());
        Assert.Equal("Game", Click<Title>());
        Assert.Equal("Title", Click<GameClear>());
    }

    [Fact]
    public void BallLaunchesUpAndRight()
    {
        // Scale 2 doubles the speed: the expected vector has a length of about 1280, against 640
        // at scale 1.
        Assert.Equal("ball at (0.0, 0.0), velocity (905.1, 905.1), blockCt 25", Show(Load(2)));
    }

    [Fact]
    public void RotateTurnsCounterClockwise()
    {
        Game game = Load(1);
        game.GetComponentInChildren<Ball>().Rotate(90);
        // Turning (452.5, 452.5) by 90 degrees counterclockwise maps (x, y) to (-y, x).
        Assert.Equal("ball at (0.0, 0.0), velocity (-452.5, 452.5), blockCt 25", Show(game));
    }

    [Fact]
    public void BarFollowsThePointer()
    {
        Bar bar = Load(1).GetComponentInChildren<Bar>();
        bar.OnTouch(new PointerEventData { position = new Vector2(100, 0) });
        Assert.Equal(100, bar.transform.position.x);
        bar.OnTouch(new PointerEventData { position = new Vector2(2000, 0) });
        Assert.Equal(320, bar.transform.localPosition.x);
    }

    [Fact]
    public void LastBlockClearsTheGame()
    {
        Game game = Load(1);
        Hit(game, game.GetComponentInChildren<Bar>().gameObject);
        for (int i = 0; i < 25; i++)
        {
            // An Update before each hit must not request GameClear while any block remains.
            game.gameObject.BroadcastMessage("Update");
            Assert.NotEqual("GameClear", SceneManager.requestedScene);
            Hit(game, game.GetComponentInChildren<Block>().gameObject);
        }
        Assert.Null(game.GetComponentInChildren<Block>());
        game.gameObject.BroadcastMessage("Update");
        Assert.Equal("GameClear", SceneManager.requestedScene);
    }

    [Fact]
    public void ThirdMissEndsTheGame()
    {
        Game game = Load(1);
        Ball ball = game.GetComponentInChildren<Ball>();
        for (int i = 0; i < 2; i++)
        {
            ball.transform.localPosition = new Vector3(0, -700, 0);
            ball.Rotate(90);
            Miss(game);
            // After a miss the ball is expected back at the origin with the launch velocity, so
            // the rotation does not carry over.
            Assert.Equal("ball at (0.0, 0.0), velocity (452.5, 452.5), blockCt 25", Show(game));
            Assert.NotEqual("GameOver", SceneManager.requestedScene);
        }
        Miss(game);
        Assert.Equal("GameOver", SceneManager.requestedScene);
    }
}
