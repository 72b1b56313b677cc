// Stand-in for Soomla's store demo window, an editor window that is not here, and the Soomla
// namespaces that credits.cs imports.
namespace Soomla.Store.Example {
	public static class ExampleWindow {
		public static bool isOpen;

		public static void OpenWindow() {
			if (isOpen) return;
			isOpen = true;
			UnityEngine.Debug.Log("Store demo window opened");
		}
	}
}

namespace Soomla.Store.BusinessRules { }
namespace Soomla.Highway { }
