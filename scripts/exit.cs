/*
 * Quits the application on the frame the Escape key is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class exit : MonoBehaviour
{
    public exit()
    {
    }

    public virtual void Update()
    {
        // True only on the press frame, not while the key is held.
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
    }

    public virtual void Main()
    {
    }
}
