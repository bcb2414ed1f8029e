// Stand-in for the Unity engine's UI: a label, printed by the example as the screen.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color;
	}
}
