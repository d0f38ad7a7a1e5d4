/*
 * Contract for a component that displays an avatar picture on demand.
 */
using UnityEngine;
using UnityEngine.UI;

public interface IAvatarLoader
{

    void ShowPicture();

}
