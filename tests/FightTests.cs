/*
 * Drives the game's attack, health and music scripts in a staged scene. Each test builds cards,
 * sets the scripts' public fields (by reflection where one test covers several script types),
 * advances whole frames, and then asserts the Animator state and the AudioSource clip, volume and
 * time. Theories find their scripts in the assembly of attack_of_dragon by field or type names, so
 * a new script that matches is tested without being listed. The PlayerLoop scene is shared state,
 * so a test that builds a second scenario calls PlayerLoop.Clear first.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FightTests : Stage
{
    [Theory]
    [InlineData(typeof(attack_of_dragon), "black", 3f, "atcdragon")]
    [InlineData(typeof(alucard_attack), "alice", 5f, "atcblack")]
    public void ACardAttacksAnEnemyCloserThanItsRangeButNotAtIt(Type attack, string enemyField, float range, string state)
    {
        GameObject card = Card("card", 0f);
        Component script = Add(card, attack);
        // The enemy starts exactly at the range, where the first frame must leave the state null;
        // at range - 0.01 the attack state appears, so the range itself is excluded.
        GameObject enemy = Card(enemyField, range);
        Set(script, enemyField, enemy.transform);
        Set(script, "HPFuture", Bar("future"));
        Set(script, "HPLegend", Bar("legend"));
        LayOffTable(script);

        Frame();
        Assert.Null(card.GetComponent<Animator>().state);

        Place(enemy, range - 0.01f);
        Frame();
        Assert.Equal(state, card.GetComponent<Animator>().state);
    }

    /// <summary>
    /// The attack scripts with the two bars: after a card that they fight is gone, an empty enemy
    /// bar still brings the win, and the win music plays on without starting again.
    /// </summary>
    public static TheoryData<Type> Fighters()
    {
        // GetField with no binding flags finds only public fields, so only types that expose both
        // HPFuture and soundTarget publicly are picked.
        return new TheoryData<Type>(typeof(attack_of_dragon).Assembly.GetTypes()
            .Where(t => t.GetField("HPFuture") != null && t.GetField("soundTarget") != null));
    }

    [Theory]
    [MemberData(nameof(Fighters))]
    public void AfterACardIsGoneTheWinStillPlaysAndGoesOn(Type attack)
    {
        (GameObject card, Component script) = Fighter(attack);
        // This first run only finds which bar is the card's own. If emptying HPFuture removes the
        // card, HPFuture is its own, as for the black card in DragonAgainstBlack; otherwise it is
        // the enemy's, as for the dragon.
        Frame();
        Slider future = (Slider)attack.GetField("HPFuture").GetValue(script);
        future.value = 0f;
        Frame();
        bool futureIsOwn = !PlayerLoop.gameObjects.Contains(card);

        PlayerLoop.Clear();
        (card, script) = Fighter(attack);
        Frame();
        // The last public Transform field, in the order reflection returns them, is taken as the
        // card being fought; destroying its object must not stop the script.
        Transform gone = attack.GetFields().Where(f => f.FieldType == typeof(Transform))
            .Select(f => (Transform)f.GetValue(script)).Last();
        UnityEngine.Object.Destroy(gone.gameObject);
        Frame();
        ((Slider)attack.GetField(futureIsOwn ? "HPLegend" : "HPFuture").GetValue(script)).value = 0f;
        for (int i = 0; i < 4; i++)
        {
            Frame();
        }
        AudioSource music = (AudioSource)attack.GetField("soundTarget").GetValue(script);
        // Four frames after the bar empties, a time of 0.4 shows that the win clip started in the
        // first of them and was never restarted, as three frames give 0.3 in
        // FightMusicPlaysOnWithoutStartingAgain. The last argument compares to three decimal
        // places.
        Assert.Matches("^(win|wait)", card.GetComponent<Animator>().state);
        Assert.Equal("win", music.clip.name);
        Assert.True(music.isPlaying && music.volume == 1f);
        Assert.Equal(0.4f, music.time, 3);
    }

    [Fact]
    public void BlueAndBlackFightOnTheirIntHealth()
    {
        GameObject blueCard = Card("blue", 0f);
        blueCard.AddComponent<AudioSource>();
        blueCard.AddComponent<BlueHealth>().HPLegend = Bar("blue bar");
        attack_blue blueAttack = blueCard.AddComponent<attack_blue>();
        GameObject blackCard = Card("black", 2f);
        blackCard.tag = "blacksword";
        blackCard.AddComponent<AudioSource>();
        blackHealth health = blackCard.AddComponent<blackHealth>();
        health.HPFuture = Bar("black bar");
        blackCard.AddComponent<blackattack>().blue = blueCard.transform;
        blueAttack.black = blackCard.transform;

        Frame();
        Assert.Equal("atcbblue", blueCard.GetComponent<Animator>().state);
        Assert.Equal("atcblack", blackCard.GetComponent<Animator>().state);

        // A damage of 100 empties black's int health, which starts at 100
        // (BlackHealthDiesOnceAtZero reaches -1 after 101), so one frame later blue wins and black
        // dies.
        health.TakeDamage(100);
        Frame();
        Assert.Equal("winblue", blueCard.GetComponent<Animator>().state);
        Assert.Equal("deadblack", blackCard.GetComponent<Animator>().state);
    }

    [Fact]
    public void TheCardWhoseBarEmptiesIsGoneAndTheOtherPlaysItsWin()
    {
        (GameObject dragonCard, GameObject blackCard) = DragonAgainstBlack();
        Frame();
        AudioSource blackMusic = blackCard.GetComponent<attack_of_black>().soundTarget;
        // Both scripts hold the same sliders, so emptying the black bar here is the same as
        // emptying the dragon's HPFuture.
        blackCard.GetComponent<attack_of_black>().HPFuture.value = 0f;
        Frame();
        Assert.DoesNotContain(blackCard, PlayerLoop.gameObjects);
        Assert.False(blackMusic.isPlaying);
        AudioSource music = dragonCard.GetComponent<attack_of_dragon>().soundTarget;
        Assert.Equal("win", music.clip.name);
        Assert.True(music.loop && music.isPlaying);
        Assert.Equal(1f, music.volume);
        Assert.Equal("windragon", dragonCard.GetComponent<Animator>().state);

        PlayerLoop.Clear();
        (dragonCard, blackCard) = DragonAgainstBlack();
        attack_of_dragon dragonAttack = dragonCard.GetComponent<attack_of_dragon>();
        Frame();
        dragonAttack.HPLegend.value = 0f;
        Frame();
        Assert.Equal(0f, dragonAttack.soundTarget.volume);
        Assert.DoesNotContain(dragonCard, PlayerLoop.gameObjects);
        Assert.Equal("winblack", blackCard.GetComponent<Animator>().state);
    }

    [Fact]
    public void AttackMusicPlaysWhileTheEnemiesAreFartherThanTheRange()
    {
        (GameObject dragonCard, GameObject blackCard) = DragonAgainstBlack();
        Place(blackCard, 10f);
        Frame();
        AudioSource music = dragonCard.GetComponent<attack_of_dragon>().soundTarget;
        Assert.Equal("fight2", music.clip.name);
        Assert.True(music.loop && music.isPlaying);
        Assert.Equal(1f, music.volume);
    }

    [Theory]
    [InlineData(typeof(dragonVSblackAudio), "black", "fight")]
    [InlineData(typeof(katanaVSgiantAudio), "giant", "fight3")]
    public void VsMusicIsFullOnlyBetweenThreeAndThreeAndAHalfUnits(Type vs, string enemyField, string clip)
    {
        Component audio = Add(new GameObject("card"), vs);
        // 3.2 lies inside the band from 3 to 3.5 and 4 lies outside it; moving back to 3.2 checks
        // that the volume returns to 1 rather than staying muted.
        GameObject enemy = Card(enemyField, 3.2f);
        Set(audio, enemyField, enemy.transform);

        Frame();
        AudioSource music = (AudioSource)vs.GetField("soundTarget").GetValue(audio);
        Assert.Equal(clip, music.clip.name);
        Assert.True(music.loop && music.isPlaying);
        Assert.Equal(1f, music.volume);

        Place(enemy, 4f);
        Frame();
        Assert.Equal(0f, music.volume);

        Place(enemy, 3.2f);
        Frame();
        Assert.Equal(1f, music.volume);
    }

    /// <summary>
    /// The scripts that play fight music by distance, every card off the table: the clip started
    /// in the first frame is not started again in the next ones.
    /// </summary>
    public static TheoryData<Type> MusicScripts()
    {
        // Matches types whose name starts with attack_of_, contains VS anywhere, or starts with
        // sound_. Every match must have a public soundTarget field, or GetField gives null and the
        // GetValue call in the test throws.
        return new TheoryData<Type>(typeof(attack_of_dragon).Assembly.GetTypes()
            .Where(t => t.Name.StartsWith("attack_of_") || t.Name.Contains("VS") || t.Name.StartsWith("sound_")));
    }

    [Theory]
    [MemberData(nameof(MusicScripts))]
    public void FightMusicPlaysOnWithoutStartingAgain(Type script)
    {
        Component music = Fighter(script).Item2;
        for (int i = 0; i < 3; i++)
        {
            Frame();
        }
        AudioSource source = (AudioSource)script.GetField("soundTarget").GetValue(music);
        Assert.True(source.isPlaying);
        // Three frames give a time of 0.3, so the clip started in the first frame and ran on; a
        // restart in a later frame would give less.
        Assert.Equal(0.3f, source.time, 3);
    }

    [Fact]
    public void HeroMusicFollowsTheLastFigureThatItMeasures()
    {
        sound_fight music = new GameObject("hero").AddComponent<sound_fight>();
        LayOffTable(music);
        Place(music.zhask.gameObject, 5.2f);

        Frame();
        Assert.Equal("fight", music.soundTarget.clip.name);
        Assert.Equal(1f, music.soundTarget.volume);

        // alice is now in range and zhask is out of it, yet the volume falls to 0, so zhask, the
        // last figure measured, decides the volume.
        Place(music.alice.gameObject, 5.2f);
        Place(music.zhask.gameObject, 6f);
        Frame();
        Assert.Equal(0f, music.soundTarget.volume);

        UnityEngine.Object.Destroy(music.alice.gameObject);
        Frame();
        Place(music.zhask.gameObject, 5.2f);
        Frame();
        Assert.Equal(1f, music.soundTarget.volume);
    }

    /// <summary>
    /// A card with the script, its two bars full (where it has them) and every card it fights off
    /// the table.
    /// </summary>
    static (GameObject, Component) Fighter(Type script)
    {
        GameObject card = Card("card", 0f);
        Component component = Add(card, script);
        // A bar is set only where the type has that field, and each bar is named after its field.
        foreach (string bar in new[] { "HPFuture", "HPLegend" })
        {
            if (script.GetField(bar) != null)
            {
                Set(component, bar, Bar(bar));
            }
        }
        LayOffTable(component);
        return (card, component);
    }

    /// <summary>
    /// The dragon and the black card 2 units apart, each with its attack script and its bar,
    /// every other card of the deck off the table.
    /// </summary>
    static (GameObject, GameObject) DragonAgainstBlack()
    {
        Slider dragonBar = Bar("dragon bar");
        Slider blackBar = Bar("black bar");
        GameObject dragonCard = Card("dragon", 0f);
        GameObject blackCard = Card("black", 2f);
        attack_of_dragon dragonAttack = dragonCard.AddComponent<attack_of_dragon>();
        // The dragon's own bar is its HPLegend and the black card's own bar is its HPFuture: both
        // scripts hold the same two sliders in opposite fields.
        dragonAttack.HPLegend = dragonBar;
        dragonAttack.HPFuture = blackBar;
        dragonAttack.black = blackCard.transform;
        LayOffTable(dragonAttack);
        attack_of_black blackAttack = blackCard.AddComponent<attack_of_black>();
        blackAttack.HPFuture = blackBar;
        blackAttack.HPLegend = dragonBar;
        blackAttack.dragon = dragonCard.transform;
        LayOffTable(blackAttack);
        return (dragonCard, blackCard);
    }
}
