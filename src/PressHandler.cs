/*
 * Raises OnPress, which can be wired up in the Inspector, whenever a pointer presses down on this
 * object.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class PressHandler : MonoBehaviour, IPointerDownHandler {

	[System.Serializable]
	public class ButtonPressEvent : UnityEvent{}

	public ButtonPressEvent OnPress = new ButtonPressEvent();
	

	public void OnPointerDown(PointerEventData eventData) {
		OnPress.Invoke();
	}
}
