/*
 * Builds one level's scene from the game's behaviours, setting their references and private
 * Inspector fields, and gives the host ways to step frames, click, aim the mouse and deliver
 * physics messages. The constructor first empties the engine, then creates objects. A behaviour
 * added to an active object has its Awake run at once, so the instance singletons are set during
 * construction, while Start waits for the first Engine.Step. Touch, Leave and Collide send each of
 * the two objects a message that carries the other one's collider.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity's part for one level: the scene's objects, made from the game's classes with their
/// Inspector fields set as Unity's scene loader would, and the host's frames, clicks and contacts.
/// </summary>
public class Level
{
    public const float Frame = 1f / 60f;

    public readonly Camera mainCamera;
    public readonly GameObject ground, player, hpointer, ghost, pointer, meter;
    public readonly GameObject textDown, dialogue, gem, gemCount, sound, health, manager;
    public readonly Text dialogueText;

    public Level()
    {
        // This must come before any Make, since each new GameObject joins the engine's scene list.
        // It also drops earlier coroutines, input and time scale.
        Engine.Reset();
        ground = Make("Ground", 0f, -1f, "Ground");
        ground.layer = LayerMask.NameToLayer("Ground");
        ground.AddComponent<BoxCollider2D>().size = new Vector2(40f, 1f);
        mainCamera = Make("Main Camera", 0f, 0f).AddComponent<Camera>();

        player = Make("Player", 0f, 0f, "Player");
        PlayerController playerController = player.AddComponent<PlayerController>();
        // It sits on the player itself, so Touch(player, ground) reaches its OnTriggerEnter2D.
        player.AddComponent<GroundCheck>();
        hpointer = Make("Hpointer", 0.5f, 0f);
        hpointer.transform.parent = player.transform;
        hpointer.AddComponent<Hpointer>();

        ghost = Make("Ghost", 0f, 0f);
        BallMouse ballMouse = ghost.AddComponent<BallMouse>();
        ballMouse.ply = player.transform;
        // Engine.SetField reaches private fields too.
        Engine.SetField(ballMouse, "mainCamera", mainCamera);
        Engine.SetField(ballMouse, "lerpspeed", 10f);
        pointer = Make("Pointer", 0f, 0f, "Pointer");
        Pointer pointerScript = pointer.AddComponent<Pointer>();
        Engine.SetField(pointerScript, "mainCamera", mainCamera);
        pointerScript.ball = ghost;
        ballMouse.pointer = pointer;

        meter = Make("Meter", -7f, 4f);
        meter.AddComponent<SpriteRenderer>();
        meter.AddComponent<Animator>();
        meter.AddComponent<TiaoUi>().player = player;
        playerController.ball = ghost;
        playerController.tiao = meter;
        playerController.hpointer = hpointer;
        playerController.moveSpeed = 5f;

        textDown = Make("TextDown", 0f, -4f);
        dialogueText = Make("Text", 0f, -4f).AddComponent<Text>();
        dialogueText.transform.parent = textDown.transform;
        textDown.SetActive(false);
        dialogue = Make("Que1", 3f, 0f);
        Que1 que1 = dialogue.AddComponent<Que1>();
        que1.TextDown = textDown;
        que1.player = player;
        que1.文字组件 = dialogueText;

        gem = Make("Gem", 8f, 3f);
        // Gem's Awake runs inside the first AddComponent, before anim is assigned, so only Start
        // and later see the Animator.
        gem.AddComponent<Gem>().anim = gem.AddComponent<Animator>();
        gemCount = Make("GemCount", 7f, 4f);
        gemCount.AddComponent<GemUIController>().collectedNumberText = gemCount.AddComponent<Text>();
        sound = Make("AudioManager", 0f, 0f);
        AudioManager audioManager = sound.AddComponent<AudioManager>();
        audioManager.audioSource = sound.AddComponent<AudioSource>();
        audioManager.pickupGemClip = new AudioClip { name = "Pickup_Gem" };
        audioManager.pickupHealthClip = new AudioClip { name = "Pickup_Health" };

        health = Make("Hearts", -7f, 4.5f);
        PlayerHealthController playerHealth = health.AddComponent<PlayerHealthController>();
        // Three hearts of 2 points each give 6 points in all.
        playerHealth.healthPointPerHeart = 2;
        playerHealth.hearts = new List<Heart>();
        for (int i = 0; i < 3; i++)
        {
            playerHealth.hearts.Add(new Heart(Make("Heart" + i, -7f + i, 4.5f).AddComponent<Image>(), 2));
        }
        manager = Make("LevelManager", 0f, 0f);
        // Start, on the first Step, records the player's position as the respawn point, so the
        // player must be in place before stepping.
        manager.AddComponent<LevelManager>().player = player;
    }

    public static GameObject Make(string name, float x, float y, string tag = "Untagged")
    {
        GameObject made = new GameObject(name) { tag = tag };
        made.transform.position = new Vector3(x, y);
        return made;
    }

    public static void Run(float seconds)
    {
        // The loop stops half a frame short so float drift adds no extra frame: Run(0.5f) steps 30
        // times and Run(Frame) once.
        for (float t = 0f; t < seconds - Frame / 2f; t += Frame)
        {
            Engine.Step(Frame);
        }
    }

    /// <summary>
    /// A click of the left mouse button: pressed for one frame, released on the next.
    /// </summary>
    public static void Click()
    {
        // GetMouseButtonDown sees the press only during the next Step's Updates, since each Step
        // ends by clearing presses and releases.
        Input.Press(0);
        Engine.Step(Frame);
        Input.Release(0);
        Engine.Step(Frame);
    }

    /// <summary>
    /// Puts the mouse over the world point (x, y).
    /// </summary>
    public void PointAt(float x, float y)
    {
        // This is the inverse of Camera.ScreenToWorldPoint. With size 5 and 1080 pixels high there
        // are 108 pixels per unit, so the gem at (8, 3), with the camera at the origin, gives
        // (1824, 864).
        float pixelsPerUnit = mainCamera.pixelHeight / (2f * mainCamera.orthographicSize);
        Vector3 fromCamera = new Vector3(x, y) - mainCamera.transform.position;
        Input.mousePosition = new Vector3(mainCamera.pixelWidth / 2f + fromCamera.x * pixelsPerUnit,
            mainCamera.pixelHeight / 2f + fromCamera.y * pixelsPerUnit);
    }

    // The contacts that Unity's physics reports to both objects.
    public static void Touch(GameObject a, GameObject b) => Contact("OnTriggerEnter2D", a, b);
    /// <summary>
    /// Leave(player, ground) lets GroundCheck clear isGrounded, so a click then launches only while
    /// the hpointer is stuck.
    /// </summary>
    public static void Leave(GameObject a, GameObject b) => Contact("OnTriggerExit2D", a, b);

    public static void Collide(GameObject a, GameObject b)
    {
        Collision2D withA = new Collision2D(ColliderOf(a)), withB = new Collision2D(ColliderOf(b));
        a.SendMessage("OnCollisionEnter2D", withB);
        b.SendMessage("OnCollisionEnter2D", withA);
    }

    static void Contact(string message, GameObject a, GameObject b)
    {
        Collider2D colliderOfA = ColliderOf(a), colliderOfB = ColliderOf(b);
        a.SendMessage(message, colliderOfB);
        b.SendMessage(message, colliderOfA);
    }

    /// <summary>
    /// An object without a collider gets a BoxCollider2D on its first contact, and keeps it.
    /// </summary>
    static Collider2D ColliderOf(GameObject o) => o.GetComponent<Collider2D>() ?? o.AddComponent<BoxCollider2D>();
}
