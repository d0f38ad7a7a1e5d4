/*
 * Component holding a public label array; its Start and Update bodies are empty.
 */
using UnityEngine;

public class BoostShow : MonoBehaviour
{
	public string[] labels;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
