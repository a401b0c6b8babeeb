/*
 * Uses SendMessage to ask the object named PlayBtn to run StopSetting.
 */
using UnityEngine;

public class RemoveSetting : MonoBehaviour
{
	private void Start()
	{
	}

	private void RemoveSettingg()
	{
		GameObject.Find("PlayBtn").SendMessage("StopSetting");
	}

	private void Update()
	{
	}
}
