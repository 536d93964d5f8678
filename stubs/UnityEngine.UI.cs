// A plain stand-in for the Unity engine's UI: only the type that src/ names.
namespace UnityEngine.UI;

public class Text { }
