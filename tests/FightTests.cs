using System;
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

    [Fact]
    public void VsMusicIsFullOnlyBetweenThreeAndThreeAndAHalfUnits()
    {
        dragonVSblackAudio audio = new GameObject("dragon").AddComponent<dragonVSblackAudio>();
        GameObject blackCard = Card("black", 3.2f);
        audio.black = blackCard.transform;

        Frame();
        Assert.Equal("fight", audio.soundTarget.clip.name);
        Assert.True(audio.soundTarget.loop && audio.soundTarget.isPlaying);
        Assert.Equal(1f, audio.soundTarget.volume);

        Place(blackCard, 4f);
        Frame();
        Assert.Equal(0f, audio.soundTarget.volume);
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

        Place(music.alice.gameObject, 5.2f);
        Place(music.zhask.gameObject, 6f);
        Frame();
        Assert.Equal(0f, music.soundTarget.volume);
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
