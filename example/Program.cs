// The start: does the host's part through the stand-in in stubs/, as Unity and Vuforia would. It
// shows the loading screen, then builds one card fight as its scene file would, moves the black card
// toward the dragon as tracking would, and runs frames until Escape quits the game.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const float FrameTime = 0.1f;

    public static int Main()
    {
        Loading();
        PlayerLoop.Clear();
        return Fight() ? 0 : 1;
    }

    /// <summary>
    /// The loading screen at speed 50, until it loads the main menu.
    /// </summary>
    static void Loading()
    {
        Console.WriteLine("Loading screen:");
        GameObject bar = new GameObject("LoadingBar");
        Image image = bar.AddComponent<Image>();
        loading screen = new GameObject("Loading").AddComponent<loading>();
        screen.LoadingBar = bar.transform;
        typeof(loading).GetField("speed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(screen, 50f);
        while (Application.loadedLevel == null)
        {
            PlayerLoop.RunFrame(FrameTime);
        }
        Console.WriteLine($"Loaded level: {Application.loadedLevel} (bar {image.fillAmount:0%})");
    }

    /// <summary>
    /// The dragon against the black card, until a bar is empty and Escape is pressed.
    /// </summary>
    static bool Fight()
    {
        Console.WriteLine("Fight: the black card is brought toward the dragon.");
        Slider dragonBar = Bar("dragon bar");
        Slider blackBar = Bar("black bar");
        GameObject dragon = Card("dragon", 0f);
        GameObject black = Card("black", 8f);
        GameObject dragonSword = Sword("dragonsword");
        GameObject blackSword = Sword("blacksword");

        attack_of_dragon dragonAttack = dragon.AddComponent<attack_of_dragon>();
        dragonAttack.HPLegend = dragonBar;
        dragonAttack.HPFuture = blackBar;
        dragonAttack.black = black.transform;
        LayOffTable(dragonAttack);
        HealthDragon dragonHealth = dragon.AddComponent<HealthDragon>();
        dragonHealth.HPLegend = dragonBar;
        dragonHealth.HPFuture = blackBar;
        dragon.AddComponent<Hp_Dragon_Black>().HPFuture = dragonBar;
        dragon.AddComponent<dragonVSblackAudio>().black = black.transform;

        attack_of_black blackAttack = black.AddComponent<attack_of_black>();
        blackAttack.HPFuture = blackBar;
        blackAttack.HPLegend = dragonBar;
        blackAttack.dragon = dragon.transform;
        LayOffTable(blackAttack);
        HealthBlack health = black.AddComponent<HealthBlack>();
        health.HPFuture = blackBar;
        health.HPLegend = dragonBar;
        black.AddComponent<HP_Black_Dragon>().HPLegend = blackBar;

        new GameObject("Exit").AddComponent<exit>();

        string shown = null;
        int frame = 0;
        int framesAfterEnd = -1;
        while (!Application.quitRequested && frame < 1000)
        {
            frame++;
            if (InPlay(black) && black.transform.position.x > 2.5f)
            {
                black.transform.position = black.transform.position - new Vector3(0.5f, 0f, 0f);
            }
            // The swings are the part of the attack animation: the dragon's are quicker.
            Swing(dragonSword, dragon, black, frame % 2 == 0);
            Swing(blackSword, black, dragon, frame % 3 == 0);
            Input.SetKey(KeyCode.Escape, framesAfterEnd == 3);
            PlayerLoop.RunFrame(FrameTime);

            AudioSource music = dragonAttack.soundTarget;
            string line = $"dragon {State(dragon)} {dragonBar.value,3} | black {State(black)} {blackBar.value,3}"
                + $" | dragon music {music.clip?.name} at volume {music.volume}";
            if (line != shown)
            {
                Console.WriteLine($"frame {frame,3}: {line}");
                shown = line;
            }
            if (framesAfterEnd >= 0)
            {
                framesAfterEnd++;
            }
            else if (dragonBar.value <= 0f || blackBar.value <= 0f)
            {
                framesAfterEnd = 0;
            }
        }
        if (!Application.quitRequested)
        {
            return false;
        }
        GameObject winner = InPlay(dragon) ? dragon : black;
        Console.WriteLine($"Escape pressed, the game quit. The {winner.name} card won ({State(winner)}).");
        return true;
    }

    static bool InPlay(GameObject card)
    {
        return PlayerLoop.gameObjects.Contains(card);
    }

    static string State(GameObject card)
    {
        return InPlay(card) ? card.GetComponent<Animator>().state ?? "-" : "gone";
    }

    /// <summary>
    /// While its card plays the attack state, the sword strikes into the other card on a strike
    /// frame and is back beside its card on the others; a card that is gone leaves its sword.
    /// </summary>
    static void Swing(GameObject sword, GameObject card, GameObject enemy, bool strike)
    {
        if (!InPlay(card))
        {
            return;
        }
        bool attacking = State(card).StartsWith("atc");
        sword.transform.position = attacking && strike
            ? enemy.transform.position
            : card.transform.position + new Vector3(0f, 0f, 1.5f);
    }

    static GameObject Card(string name, float x)
    {
        GameObject card = new GameObject(name);
        card.transform.position = new Vector3(x, 0f, 0f);
        card.AddComponent<Animator>();
        card.AddComponent<Collider>();
        return card;
    }

    static GameObject Sword(string tag)
    {
        GameObject sword = new GameObject(tag);
        sword.tag = tag;
        sword.AddComponent<Collider>().radius = 0.25f;
        return sword;
    }

    static Slider Bar(string name)
    {
        Slider bar = new GameObject(name).AddComponent<Slider>();
        bar.maxValue = 100f;
        bar.value = 100f;
        return bar;
    }

    /// <summary>
    /// The cards of the deck that are not in play lie far off the table.
    /// </summary>
    static void LayOffTable(Component script)
    {
        foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.FieldType == typeof(Transform)))
        {
            if (field.GetValue(script) == null)
            {
                field.SetValue(script, Card(field.Name, 1000f).transform);
            }
        }
    }
}
