/*
 * Checks the health scripts in several ways: tagged weapons lower a bar once per entry into the
 * card, and TakeDamage lowers int health together with its bar. An empty bar brings a death or win
 * Animator state, a reset of the card, or the removal of an object. Each test builds its cards and
 * bars, advances frames, and reads the bar value, the health field or the Animator state and
 * triggers. Bars start at 100, as the first test's expected 100 - damage shows.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HealthTests : Stage
{
    [Theory]
    [InlineData(typeof(HP_Black_Dragon), "HPLegend", "dragonsword", 2f)]
    [InlineData(typeof(Health_hero), "HPLegend", "legend", 5f)]
    public void AWeaponHitsOncePerEntryAndAnotherTagNotAtAll(Type hp, string barField, string tag, float damage)
    {
        GameObject card = Card("card", 0f);
        Slider bar = Bar("bar");
        Set(Add(card, hp), barField, bar);
        // The weapon starts 5 units away and moves to 0.5 to enter; the two frames it then spends
        // inside still count as one hit.
        GameObject weapon = Card("weapon", 5f);
        weapon.tag = tag;
        GameObject other = Card("other", -5f);
        other.tag = "blacksword";

        Frame();
        Place(weapon, 0.5f);
        Frame();
        Frame();
        Assert.Equal(100f - damage, bar.value);

        Place(weapon, 5f);
        Frame();
        Place(weapon, 0.5f);
        Frame();
        Assert.Equal(100f - 2 * damage, bar.value);

        // A card tagged blacksword does no harm to these scripts.
        Place(other, -0.5f);
        Frame();
        Assert.Equal(100f - 2 * damage, bar.value);

        // With 1 left, a hit of 2 or 5 leaves the bar at 0, not below.
        bar.value = 1f;
        Place(weapon, 5f);
        Frame();
        Place(weapon, 0.5f);
        Frame();
        Assert.Equal(0f, bar.value);
    }

    [Fact]
    public void HpBlueBlackPlaysTheDeathWhenFiftyHitsEmptyItsBar()
    {
        GameObject card = Card("black", 0f);
        card.tag = "blacksword";
        HP_Blue_Black hp = card.AddComponent<HP_Blue_Black>();
        hp.HPFuture = Bar("bar");
        GameObject sword = Card("sword", 5f);
        sword.tag = "blacksword";
        Frame();

        // The state stays null until the fiftieth hit, so each entry takes 2 from the bar of 100.
        for (int hit = 1; hit <= 50; hit++)
        {
            Assert.Null(card.GetComponent<Animator>().state);
            Place(sword, 0.5f);
            Frame();
            Place(sword, 5f);
            Frame();
        }
        Assert.Equal(0f, hp.HPFuture.value);
        Assert.Equal("deadblack", card.GetComponent<Animator>().state);
    }

    [Fact]
    public void BlueHealthDropsWithItsBarAndDiesOnceAtZero()
    {
        GameObject card = Card("blue", 0f);
        AudioSource voice = card.AddComponent<AudioSource>();
        BlueHealth health = card.AddComponent<BlueHealth>();
        health.HPLegend = Bar("bar");
        health.deathClip = new AudioClip { name = "death" };
        Frame();
        Animator animator = card.GetComponent<Animator>();

        health.TakeDamage(60);
        Assert.Equal(40, health.currentHPLegend);
        Assert.Equal(40f, health.HPLegend.value);
        Assert.Empty(animator.triggers);

        health.TakeDamage(40);
        Assert.Equal(new[] { "deadblue" }, animator.triggers);
        Assert.Same(health.deathClip, voice.clip);
        Assert.True(voice.isPlaying);

        // Past zero the int health keeps falling, here to -10, while the bar stays at 0 and the
        // death trigger fires only once.
        health.TakeDamage(10);
        Assert.Equal(-10, health.currentHPLegend);
        Assert.Equal(0f, health.HPLegend.value);
        Assert.Single(animator.triggers);
    }

    [Fact]
    public void BlackHealthDiesOnceAtZero()
    {
        GameObject card = Card("black", 0f);
        card.AddComponent<AudioSource>();
        blackHealth health = card.AddComponent<blackHealth>();
        health.HPFuture = Bar("bar");
        Frame();

        health.TakeDamage(100);
        health.TakeDamage(1);
        Assert.Equal(-1, health.currentHPFuture);
        Assert.Equal(new[] { "deadblack" }, card.GetComponent<Animator>().triggers);
    }

    [Theory]
    [InlineData(typeof(HealthDragon), "HPLegend", "deaddragon")]
    [InlineData(typeof(HealthBlack), "HPLegend", "winblack")]
    [InlineData(typeof(HealthBluelight), "HPFuture", "deadbluelight")]
    public void AnEmptyBarPlaysTheStateThatItNames(Type health, string emptyBar, string state)
    {
        GameObject card = Card("card", 0f);
        Component script = Add(card, health);
        Slider bar = Bar(emptyBar);
        Set(script, "HPFuture", Bar("future"));
        Set(script, "HPLegend", Bar("legend"));
        // The field under test then gets its own slider, so only that bar is emptied while the
        // other stays full.
        Set(script, emptyBar, bar);

        Frame();
        Assert.Null(card.GetComponent<Animator>().state);

        bar.value = 0f;
        Frame();
        Assert.Equal(state, card.GetComponent<Animator>().state);
    }

    [Fact]
    public void BlackResetsBelowZeroButNotAtZero()
    {
        GameObject card = new GameObject("black");
        Place(card, 1f, 2f, 3f);
        black script = card.AddComponent<black>();
        Frame();
        // The start position (1, 2, 3) is the one held when the first frame ran; the move to 9 and
        // the half turn about y come after it.
        Place(card, 9f);
        card.transform.rotation = new Quaternion(0f, 1f, 0f, 0f);

        script.TryDamage(100f);
        Assert.Equal(0f, script.HPFuture);
        Assert.Equal(9f, card.transform.position.x);

        // Exactly 0 leaves the card where it is; going below 0 refills to 100 and restores the
        // start position and the identity rotation.
        script.TryDamage(1f);
        Assert.Equal(100f, script.HPFuture);
        Assert.Equal((1f, 2f, 3f), (card.transform.position.x, card.transform.position.y, card.transform.position.z));
        Assert.Equal(Quaternion.identity, card.transform.rotation);
    }

    [Fact]
    public void DestroyRemovesItsObjectOnceTheBarIsEmpty()
    {
        GameObject target = Card("card", 0f);
        destroy remover = new GameObject("remover").AddComponent<destroy>();
        remover.objToDestroy = target;
        remover.HPLegend = Bar("bar");

        // At 2 the target stays; at 0 it is removed.
        remover.HPLegend.value = 2f;
        Frame();
        Assert.Contains(target, PlayerLoop.gameObjects);

        remover.HPLegend.value = 0f;
        Frame();
        Assert.DoesNotContain(target, PlayerLoop.gameObjects);
    }
}
