using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Level1 as the scripts expect it, built in a cleared scene; the sprites are blank placeholders.
/// </summary>
public class Level1
{
    public GameObject bunny, bunnySprite, snake, owl;

    public Level1()
    {
        Engine.Clear();
        var manager = Place("GameManager", "GameController", 0, 0);
        manager.AddComponent<GameManagerScript>();
        manager.AddComponent<LevelScript>();

        bunnySprite = new GameObject("BunnySprite");
        bunnySprite.AddComponent<SpriteRenderer>();
        var spriteScript = bunnySprite.AddComponent<PlayerSpriteScript>();
        spriteScript.spritesIdle = Sprites("idle0", "idle1", "idle2", "idle3");
        spriteScript.spritesBoom = Sprites("boom0", "boom1", "boom2");
        bunnySprite.AddComponent<PlayerSpriteSheetScript>();
        var sonar = new GameObject("Sonar");
        sonar.AddComponent<ParticleSystem>();
        var sonarMask = new GameObject("SonarMask");

        bunny = Place("Bunny", "Player", -2, 1);
        bunny.AddComponent<Rigidbody2D>().gravityScale = 0.01f;
        bunny.AddComponent<BoxCollider2D>();
        var fly = bunny.AddComponent<PlayerFlyScript>();
        fly.batSpeed = 10;
        fly.spriteManager = bunnySprite;
        var sonarScript = bunny.AddComponent<PlayerSonarScript>();
        sonarScript.sonarParticle = sonar;
        sonarScript.sonarMask = sonarMask;
        bunny.AddComponent<Respawn_Player>();
        bunny.AddComponent<PlayerMasterScript>();

        snake = Place("Snake", "Hazard", 10, 1);
        snake.AddComponent<Rigidbody2D>().gravityScale = 0;
        snake.AddComponent<BoxCollider2D>();
        snake.AddComponent<Enemy_SnakeScript>();
        snake.AddComponent<RespawnGeneric>();

        var killBox = new GameObject("OwlKillBox") { tag = "Hazard" };
        Engine.scene.Remove(killBox);
        killBox.AddComponent<BoxCollider2D>();
        killBox.AddComponent<KillBoxScript>();

        owl = Place("Owl", "OwlTag", -10, 6);
        owl.AddComponent<SpriteRenderer>();
        owl.AddComponent<BoxCollider2D>();
        var owlScript = owl.AddComponent<Enemy_OwlScript>();
        owlScript.spritesIdle = Sprites("owl0", "owl1");
        owlScript.owlKillBox = killBox;

        Place("Star", "Untagged", -2, 6).AddComponent<BoxCollider2D>().isTrigger = true;
    }

    static GameObject Place(string name, string tag, float x, float y)
    {
        var placed = new GameObject(name) { tag = tag };
        placed.transform.position = new Vector3(x, y, 0);
        return placed;
    }

    static List<Sprite> Sprites(params string[] names) => names.Select(n => new Sprite { name = n }).ToList();

    /// <summary>
    /// Holds the keys given, and no other, for the number of frames.
    /// </summary>
    public void Play(int frames, params KeyCode[] keys)
    {
        Input.held.Clear();
        Input.held.UnionWith(keys);
        for (int i = 0; i < frames; i++)
            Engine.Frame();
    }

    public string Status()
    {
        var body = bunny.GetComponent<Rigidbody2D>();
        var owlScript = owl.GetComponent<Enemy_OwlScript>();
        return $"t {Time.time:0.00}"
            + $" | bunny {Show(bunny.transform.position)} v {Show(body.velocity)} {(bunny.GetComponent<PlayerFlyScript>().SendDeathVar() ? "dead" : "alive")}"
            + $" facing {System.Math.Sign(bunnySprite.transform.localScale.x)} {bunnySprite.GetComponent<SpriteRenderer>().sprite?.name}"
            + $" | snake {Show(snake.transform.position)} {snake.GetComponent<Rigidbody2D>().bodyType}"
            + $" | owl {owlScript.owlTimer:0.00} {owl.GetComponent<SpriteRenderer>().sprite?.name}"
            + $" | kill boxes {Engine.scene.Count(o => o.GetComponent<KillBoxScript>() != null)}";
    }

    static string Show(Vector2 v) => $"({v.x:0.00}, {v.y:0.00})";
}
