// A plain stand-in for Unity's UI, not Unity itself: a Text only holds its string.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
