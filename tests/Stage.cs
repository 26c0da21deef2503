using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene is one static scene: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds scenes as a scene file would: objects, the scripts added, their fields set as the
/// Inspector sets them. Each test starts and ends with an empty scene.
/// </summary>
public abstract class Stage : IDisposable
{
    protected Stage()
    {
        PlayerLoop.Clear();
    }

    public void Dispose()
    {
        PlayerLoop.Clear();
    }

    /// <summary>
    /// A tracked card on the table at x, with its Animator and collider.
    /// </summary>
    protected static GameObject Card(string name, float x)
    {
        GameObject card = new GameObject(name);
        card.transform.position = new Vector3(x, 0f, 0f);
        card.AddComponent<Animator>();
        card.AddComponent<Collider>();
        return card;
    }

    /// <summary>
    /// A health bar from 0 to 100, full.
    /// </summary>
    protected static Slider Bar(string name)
    {
        Slider bar = new GameObject(name).AddComponent<Slider>();
        bar.maxValue = 100f;
        bar.value = 100f;
        return bar;
    }

    protected static Component Add(GameObject obj, Type script)
    {
        return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(obj, null);
    }

    /// <summary>
    /// Sets a field, serialized private ones too.
    /// </summary>
    protected static void Set(Component script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
    }

    /// <summary>
    /// Points every Transform field still empty at a card of the deck lying off the table.
    /// </summary>
    protected static void LayOffTable(Component script)
    {
        float x = 1000f;
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(Transform) && field.GetValue(script) == null)
            {
                field.SetValue(script, Card(field.Name, x += 100f).transform);
            }
        }
    }

    protected static void Place(GameObject obj, float x, float y = 0f, float z = 0f)
    {
        obj.transform.position = new Vector3(x, y, z);
    }

    protected static void Frame()
    {
        PlayerLoop.RunFrame(0.1f);
    }
}
