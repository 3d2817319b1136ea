/*
 * Loads the scene named "level 1" as soon as the pointer is pressed on this object, without
 * waiting for release.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class clickButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public void OnPointerDown(PointerEventData eventData)
    {
        SceneManager.LoadScene("level 1");
    }
    public void OnPointerUp(PointerEventData eventData)
    {
    }
}
