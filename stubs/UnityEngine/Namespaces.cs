// Stand-in for Unity's SceneManagement and UI namespaces, which the game's scripts name in using
// lines and call nothing from; each holds one of its types, empty, so that the namespace exists.
namespace UnityEngine.SceneManagement {

	public struct Scene {
	}
}

namespace UnityEngine.UI {

	public class Text {
	}
}
